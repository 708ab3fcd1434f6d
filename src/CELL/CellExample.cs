/*
 * Holds a cell position as column, row and sheet numbers through plain get/set properties with no
 * range checks, so any int, including a negative one, is accepted. ToString renders the three
 * values in the order column, row, sheet, each wrapped in double angle brackets.
 */
namespace TORRORIX.Base.CELL
{
    /// <summary>
    /// 格位示例
    /// </summary>
    public class CellExample
    {
        /// <summary>
        /// 列
        /// </summary>
        private int m_col;
        /// <summary>
        /// 行
        /// </summary>
        private int m_row;
        /// <summary>
        /// Sheet
        /// </summary>
        private int m_sheet;
        /// <summary>
        /// 列
        /// </summary>
        public int Col
        {
            get
            {
                return m_col;
            }
            set
            {
                m_col = value;
            }
        }
        /// <summary>
        /// 行
        /// </summary>
        public int Row
        {
            get
            {
                return m_row;
            }
            set
            {
                m_row = value;
            }
        }
        /// <summary>
        /// Sheet
        /// </summary>
        public int Sheet
        {
            get
            {
                return m_sheet;
            }
            set
            {
                m_sheet = value;
            }
        }
        /// <summary>
        /// 重写此类的输出文本信息
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The order is column, row, sheet, so Col 3, Row 5 and Sheet 1 give <<3>><<5>><<1>>.
            return string.Format("<<{0}>><<{1}>><<{2}>>", m_col, m_row, m_sheet);
        }
    }
}
