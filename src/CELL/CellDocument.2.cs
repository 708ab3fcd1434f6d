namespace TORRORIX.Base.CELL
{
    public class CellDocument
    {
        private byte[] m_ObjectBuffer = null;
        public byte[] ObjectBuffer
        {
            get { return m_ObjectBuffer; }
            set { m_ObjectBuffer = value; }
        }
        /// <summary>
        /// Created on first read, so the getter never returns null, even after null is assigned.
        /// </summary>
        private CellInc m_CellInc = null;
        public CellInc CellInc
        {
            get { 
                if (m_CellInc == null)
                {
                    m_CellInc = new CellInc();
                }
                return m_CellInc; 
            }
            set { m_CellInc = value; }
        }
    }
}
