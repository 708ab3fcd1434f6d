namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Carries the element, its position and the exec type that triggered the run.
    /// AbstractCommand.Exec checks that type against AllowExecType.
    /// </summary>
    public class CellCommandEventArgs
    {
        private AbstractElement m_Element;
        private int m_Col;
        private int m_Row;
        private int m_sheet;
        private CommandExecType m_CommandExecType;

        public AbstractElement Element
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

        /// <summary>
        /// Unlike the other members, this one has a setter.
        /// </summary>
        public CommandExecType CommandExecType
        {
            get { return m_CommandExecType; }
            set { m_CommandExecType = value; }
        }

        public CellCommandEventArgs(AbstractElement element, int col, int row, int sheet, CommandExecType execType)
        {
            this.m_Element = element;
            this.m_Col = col;
            this.m_Row = row;
            this.m_sheet = sheet;
            this.CommandExecType = execType;
        }
    }
}
