using System.Text;

namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Base for elements in the Components namespace. Settings are name, row, column, sheet,
    /// property mask and an optional privilege name.
    /// </summary>
    public abstract class AbstractElement
    {
        private string m_Name;
        private int m_Row;
        private int m_Col;
        private int m_Sheet;
        private string m_PropertyMask;
        private string m_CellPrivilegeName;
        private bool m_HasCellSet;

        public AbstractElement(string[] settings)
        {
            // Once there are at least two entries, indices 1 to 4 are read. Row, column and sheet
            // go through int.Parse, which throws FormatException on non-numeric text.
            if (settings.Length >= 2)
            {
                this.m_Name = settings[0];
                this.Row = int.Parse(settings[1]);
                this.Col = int.Parse(settings[2]);
                this.Sheet = int.Parse(settings[3]);
                this.m_PropertyMask = settings[4];
                // The sixth entry is optional; without it the privilege name stays null.
                if (settings.Length >= 6)
                {
                    this.m_CellPrivilegeName = settings[5];
                }
            }
        }

        #region 属性
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public int Row
        {
            get { return this.m_Row; }
            set { this.m_Row = value; }
        }

        public int Col
        {
            get { return this.m_Col; }
            set { this.m_Col = value; }
        }

        public int Sheet
        {
            get { return this.m_Sheet; }
            set { this.m_Sheet = value; }
        }

        public string PropertyMask
        {
            get { return m_PropertyMask; }
            set { m_PropertyMask = value; }
        }

        public string CellPrivilegeName
        {
            get { return m_CellPrivilegeName; }
            set { m_CellPrivilegeName = value; }
        }

        /// <summary>
        /// Set by CommandBuilder when a command comes from the cell settings, and by ElementBuilder
        /// for generated OA and OB elements.
        /// </summary>
        public bool HasCellSet
        {
            get { return this.m_HasCellSet; }
            set { this.m_HasCellSet = value; }
        }
        #endregion

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<<").Append(this.Name).Append(">>");
            sb.Append("<<").Append(this.Row).Append(">>");
            sb.Append("<<").Append(this.Col).Append(">>");
            sb.Append("<<").Append(this.Sheet).Append(">>");
            sb.Append("<<").Append(this.PropertyMask).Append(">>");
            sb.Append("<<").Append(this.CellPrivilegeName).Append(">>");

            return sb.ToString();
        }

        private AbstractCommand m_Command;
        public AbstractCommand Command
        {
            get { return m_Command; }
            set { m_Command = value; }
        }
        /// <summary>
        /// No-op without a command. Otherwise the command itself filters by execType.
        /// </summary>
        public void ExecCommand(int col, int row, int sheet, CommandExecType execType)
        {
            if (this.Command != null)
            {
                this.Command.Exec(new CellCommandEventArgs(this, col, row, sheet, execType));
            }
        }

        /// <summary>
        /// Created with the element and has no setter, so callers update its fields in place.
        /// </summary>
        private SummaryData m_SummaryData = new SummaryData();
        public SummaryData SummaryData
        {
            get { return m_SummaryData; }
        }
    }

    /// <summary>
    /// Holds a count for one element.
    /// </summary>
    public class SummaryData
    {
        private int m_RealCount;

        public int RealCount
        {
            get { return m_RealCount; }
            set { m_RealCount = value; }
        }
    }
}
