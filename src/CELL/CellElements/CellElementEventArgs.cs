/*
 * Carries the element that ran a command, together with the column, row and sheet passed to
 * ExecCommand. The values are set once in the constructor and can only be read afterward, with no
 * range checks, so handlers get a fixed record of the call.
 */
namespace TORRORIX.Base.CELL.CellElements
{
    public class CellElementEventArgs
    {
        private AbstractCellElement m_Element;
        private int m_Col;
        private int m_Row;
        private int m_sheet;

        public AbstractCellElement Element
        {
            get { return this.m_Element; }
        }

        public int Col
        {
            get { return this.m_Col; }
        }

        public int Row
        {
            get { return this.m_Row; }
        }

        public int Sheet
        {
            get { return this.m_sheet; }
        }

        public CellElementEventArgs(AbstractCellElement element, int col, int row, int sheet)
        {
            this.m_Element = element;
            this.m_Col = col;
            this.m_Row = row;
            this.m_sheet = sheet;
        }
    }
}
