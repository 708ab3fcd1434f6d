/*
 * Holds the global settings of a cell template: text fields, six optional areas and one flag.
 * CellInc.LoadGlobalSet fills a fresh instance line by line. ToString produces the lines that
 * LoadGlobalSet parses, one "<<Key>><<value>>" line per set value, so the two must agree on key
 * text.
 */
using System.Text;

namespace TORRORIX.Base.CELL
{
    public class CellGlobalSet
    {
        #region 设置公用数据，使用大区块
        private string m_DBID = null;
        private string m_Name;
        private string m_SerialNumber;
        private string m_Category;
        private string m_Standard;
        private string m_Cat1;
        private string m_Cat2;
        private string m_Cat3;
        private string m_Cat4;
        private bool m_GB50300_2013;
        /// <summary>
        /// The six areas stay null unless the loaded text has a line for them, and ToString skips
        /// null ones.
        /// </summary>
        private CellBlock m_HeaderArea;
        private CellBlock m_TitleArea;
        private CellBlock m_InfoArea;
        private CellBlock m_BodyArea;
        private CellBlock m_ResultArea;
        private CellBlock m_FooterArea;
        #endregion

        #region 属性
        public string DBID
        {
            get { return m_DBID; }
            set { m_DBID = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string SerialNumber
        {
            get { return m_SerialNumber; }
            set { m_SerialNumber = value; }
        }
        public string Category
        {
            get { return m_Category; }
            set { m_Category = value; }
        }
        public string Standard
        {
            get { return m_Standard; }
            set { m_Standard = value; }
        }
        public string Cat1
        {
            get { return m_Cat1; }
            set { m_Cat1 = value; }
        }
        public string Cat2
        {
            get { return m_Cat2; }
            set { m_Cat2 = value; }
        }
        public string Cat3
        {
            get { return m_Cat3; }
            set { m_Cat3 = value; }
        }
        public string Cat4
        {
            get { return m_Cat4; }
            set { m_Cat4 = value; }
        }
        public bool GB50300_2013
        {
            get { return m_GB50300_2013; }
            set { m_GB50300_2013 = value; }
        }
        public CellBlock HeaderArea
        {
            get { return m_HeaderArea; }
            set { m_HeaderArea = value; }
        }
        public CellBlock TitleArea
        {
            get { return m_TitleArea; }
            set { m_TitleArea = value; }
        }
        public CellBlock InfoArea
        {
            get { return m_InfoArea; }
            set { m_InfoArea = value; }
        }
        public CellBlock BodyArea
        {
            get { return m_BodyArea; }
            set { m_BodyArea = value; }
        }
        public CellBlock ResultArea
        {
            get { return m_ResultArea; }
            set { m_ResultArea = value; }
        }
        public CellBlock FooterArea
        {
            get { return m_FooterArea; }
            set { m_FooterArea = value; }
        }
        #endregion
        /// <summary>
        /// Each value becomes the second piece of its line. A value containing "&lt;&lt;" or
        /// "&gt;&gt;" splits further on reload, so Name "A&gt;&gt;B" is written as
        /// "&lt;&lt;Name&gt;&gt;&lt;&lt;A&gt;&gt;B&gt;&gt;" and reads back as "A". Empty values are
        /// left out because the loader drops lines with fewer than two pieces anyway.
        /// </summary>
        public override string ToString(){
            StringBuilder s = new StringBuilder();
            if (DBID != null && DBID.Length > 0) {
                s.Append("<<DBID>><<").Append( DBID).AppendLine(">>");
            }
            // Name is written even when null or empty. The resulting "<<Name>><<>>" splits into
            // the single piece "Name", which the loader skips, so Name reads back as null.
            s.Append("<<Name>><<").Append( Name).AppendLine(">>");
            if (SerialNumber != null && SerialNumber.Length > 0) {
                s.Append("<<SerialNumber>><<").Append(SerialNumber).AppendLine(">>");
            }
            if (Category != null && Category.Length > 0) {
                s.Append("<<Category>><<").Append(Category).AppendLine(">>");
            }
            if (Standard != null && Standard.Length > 0) {
                // This key text is the one the loader's "stadard" case matches, so changing either
                // side alone makes Standard disappear on reload.
                s.Append("<<Stadard>><<").Append(Standard).AppendLine(">>");
            }
            if (Cat1 != null && Cat1.Length > 0) {
                s.Append("<<Cat1>><<").Append(Cat1).AppendLine(">>");
            }
            if (Cat2 != null && Cat2.Length > 0) {
                s.Append("<<Cat2>><<").Append(Cat2).AppendLine(">>");
            }
            if (Cat3 != null && Cat3.Length > 0) {
                s.Append("<<Cat3>><<").Append(Cat3).AppendLine(">>");
            }
            if (Cat4 != null && Cat4.Length > 0) {
                s.Append("<<Cat4>><<").Append(Cat4).AppendLine(">>");
            }
            // Each area writes its own Name as the line key. It reloads into the area whose key
            // equals that Name, ignoring case, so a block with a different Name lands elsewhere or
            // is ignored.
            if (HeaderArea != null)
            {
                s.AppendLine(HeaderArea.ToString());
            }
            if (TitleArea != null)
            {
                s.AppendLine(TitleArea.ToString());
            }
            if (InfoArea != null)
            {
                s.AppendLine(InfoArea.ToString());
            }
            if (BodyArea != null)
            {
                s.AppendLine(BodyArea.ToString());
            }
            if (ResultArea != null)
            {
                s.AppendLine(ResultArea.ToString());
            }
            if (FooterArea != null)
            {
                s.AppendLine(FooterArea.ToString());
            }
            // Only true is written. The loader sets true for "y" in any case, and a missing line
            // leaves the default false.
            if (GB50300_2013) {
                s.AppendLine("<<GB50300-2013>><<Y>>");
            }
            return s.ToString();
        }
    }
}
