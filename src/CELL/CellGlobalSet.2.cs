using System.Text;

namespace TORRORIX.Base.CELL
{
    /// <summary>
    /// Document-wide settings and the named areas of the template.
    /// </summary>
    public class CellGlobalSet
    {
        private string m_DBID;
        public string DBID
        {
            get { return m_DBID; }
            set { m_DBID = value; }
        }

        private string m_Name;
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        private string m_SerialNumber;
        public string SerialNumber
        {
            get { return m_SerialNumber; }
            set { m_SerialNumber = value; }
        }

        private string m_Category;
        public string Category
        {
            get { return m_Category; }
            set { m_Category = value; }
        }

        private string m_Stadard;
        public string Standard
        {
            get { return m_Stadard; }
            set { m_Stadard = value; }
        }

        private string m_Cat1;
        public string Cat1
        {
            get { return m_Cat1; }
            set { m_Cat1 = value; }
        }

        private string m_Cat2;
        public string Cat2
        {
            get { return m_Cat2; }
            set { m_Cat2 = value; }
        }

        private string m_Cat3;
        public string Cat3
        {
            get { return m_Cat3; }
            set { m_Cat3 = value; }
        }



        private CellBlock m_HeaderArea;
        public CellBlock HeaderArea
        {
            get { return m_HeaderArea; }
            set { m_HeaderArea = value; }
        }
        private CellBlock m_TitleArea;
        public CellBlock TitleArea
        {
            get { return m_TitleArea; }
            set { m_TitleArea = value; }
        }
        private CellBlock m_InfoArea;
        public CellBlock InfoArea
        {
            get { return m_InfoArea; }
            set { m_InfoArea = value; }
        }


        private CellBlock m_BodyArea;
        public CellBlock BodyArea
        {
            get { return m_BodyArea; }
            set { m_BodyArea = value; }
        }
        private CellBlock m_ResultArea;
        public CellBlock ResultArea
        {
            get { return m_ResultArea; }
            set { m_ResultArea = value; }
        }
        private CellBlock m_FooterArea;
        public CellBlock FooterArea
        {
            get { return m_FooterArea; }
            set { m_FooterArea = value; }
        }


        /// <summary>
        /// Null or empty optional fields are skipped. Name is always written, even when null, as
        /// "&lt;&lt;Name&gt;&gt;&lt;&lt;&gt;&gt;".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (DBID != null && DBID.Length > 0)
                sb.Append("<<DBID>><<").Append(DBID).AppendLine(">>");

            sb.Append("<<Name>><<").Append(Name).AppendLine(">>");

            if (SerialNumber != null && SerialNumber.Length > 0)
                sb.Append("<<SerialNumber>><<").Append(SerialNumber).AppendLine(">>");

            if (Category != null && Category.Length > 0)
                sb.Append("<<Category>><<").Append(Category).AppendLine(">>");

            // The label is written as "Stadard", so any reader of this text must match that
            // spelling.
            if (Standard != null && Standard.Length > 0)
                sb.Append("<<Stadard>><<").Append(Standard).AppendLine(">>");

            if (Cat1 != null && Cat1.Length > 0)
                sb.Append("<<Cat1>><<").Append(Cat1).AppendLine(">>");

            if (Cat2 != null && Cat2.Length > 0)
                sb.Append("<<Cat2>><<").Append(Cat2).AppendLine(">>");

            if (Cat3 != null && Cat3.Length > 0)
                sb.Append("<<Cat3>><<").Append(Cat3).AppendLine(">>");

            // Each area that is set goes on its own line, in this fixed order.
            if (HeaderArea != null) sb.AppendLine(HeaderArea.ToString());
            if (TitleArea != null) sb.AppendLine(TitleArea.ToString());
            if (InfoArea != null) sb.AppendLine(InfoArea.ToString());
            if (BodyArea != null) sb.AppendLine(BodyArea.ToString());
            if (ResultArea != null) sb.AppendLine(ResultArea.ToString());
            if (FooterArea != null) sb.AppendLine(FooterArea.ToString());

            return sb.ToString();
        }
    }
}
