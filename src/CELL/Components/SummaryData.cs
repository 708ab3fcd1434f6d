namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// 统计结果
    /// </summary>
    public class SummaryData
    {
        /// <summary>
        /// 真正引用的个数
        /// </summary>
        private int m_RealCount = 0;
        /// <summary>
        /// 真正引用的个数
        /// </summary>
        public int RealCount
        {
            // Starts at zero, and each element keeps one instance for its whole life.
            get { return m_RealCount; }
            set { m_RealCount = value; }
        }
    }
}
