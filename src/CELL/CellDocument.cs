/*
 * Pairs a raw byte buffer with a CellInc that is created lazily.
 */
using TORRORIX.Base.CELL.Components;
namespace TORRORIX.Base.CELL
{
    public class CellDocument
    {
        private byte[] m_ObjectBuffer=null;
        private CellInc m_CellInc = null;
        #region 属性
        public byte[] ObjectBuffer
        {
            get { return m_ObjectBuffer; }
            set { m_ObjectBuffer = value; }
        }
        public CellInc CellInc
        {
            // A null field, even one just set to null, is replaced by a new empty CellInc on the
            // next read, so this getter never returns null.
            get {
                if (m_CellInc == null) {
                    m_CellInc = new CellInc();
                }
                return m_CellInc; 
            }
            set { m_CellInc = value; }
        }
        #endregion
    }
}
