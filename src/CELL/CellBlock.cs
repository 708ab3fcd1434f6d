/*
 * Holds one named area of a sheet as three strings taken from a split settings line. ToString
 * writes them back in the double-angle-bracket form the loader splits, so a block written out and
 * read again through the constructor gets the same Name, TL and BR.
 */
using System.Text;

namespace TORRORIX.Base.CELL
{
    public class CellBlock
    {
        string m_Name = null;
        int m_SheetNO;
        string m_TL = null;
        string m_BR = null;
        /// <summary>
        /// Expects the pieces of a line split on "&lt;&lt;" and "&gt;&gt;": [0] becomes Name, [1]
        /// TL and [2] BR. With fewer than three pieces all three stay null, and SheetNO is never
        /// set here.
        /// </summary>
        public CellBlock(string[] settings){
            if (settings.Length >= 3) {
                m_Name = settings[0]; 
                m_TL = settings[1];
                m_BR = settings[2];
            }
        }
        #region Properties
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public int SheetNO
        {
            get { return m_SheetNO; }
            set { m_SheetNO = value; }
        }
        public string TL
        {
            get { return m_TL; }
            set { m_TL = value; }
        }
        public string BR
        {
            get { return m_BR; }
            set { m_BR = value; }
        }
        #endregion
        /// <summary>
        /// SheetNO is not written, so it comes back as 0 after a save and reload.
        /// </summary>
        public override string ToString(){
            StringBuilder s = new StringBuilder();
            s.Append("<<").Append(Name).Append(">>");
            s.Append("<<").Append(TL).Append(">>");
            s.Append("<<").Append(BR).Append(">>");
            return s.ToString();
        }
    }
}
