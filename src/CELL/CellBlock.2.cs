using System.Text;

namespace TORRORIX.Base.CELL
{
    /// <summary>
    /// A named area given by two corner cell references, TL and BR.
    /// </summary>
    public class CellBlock
    {
        private string m_Name;
        private string m_TL;
        private string m_BR;
        /// <summary>
        /// Not read from settings; it stays 0 unless set, and ToString leaves it out.
        /// </summary>
        private int m_SheetNO = 0;

        public CellBlock(string[] settings)
        {
            // With fewer than three entries, name and corners stay null.
            if (settings.Length >= 3)
            {
                this.m_Name = settings[0];
                this.m_TL = settings[1];
                this.m_BR = settings[2];
            }
        }

        #region 属性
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

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<<").Append(this.Name).Append(">>");
            sb.Append("<<").Append(this.TL).Append(">>");
            sb.Append("<<").Append(this.BR).Append(">>");

            return sb.ToString();
        }
    }
}
