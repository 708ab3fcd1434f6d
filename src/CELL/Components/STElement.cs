namespace TORRORIX.Base.CELL.Components
{
    public class STElement : AbstractElement
    {
        /// <summary>
        /// This count is separate from SummaryData.RealCount on the base class.
        /// </summary>
        private int m_RealCount;
        public STElement(string[] settings)
            : base(settings)
        {
        }

        public int RealCount
        {
            get { return m_RealCount; }
            set { m_RealCount = value; }
        }
    }
}
