/*
 * Describes a cell element by a name, a property mask and an optional privilege name parsed from a
 * string array, and can carry one command. ExecCommand builds event data from the element and the
 * given column, row and sheet. It hands that data to the command, which raises its OnExec event.
 */
using System.Text;

using TORRORIX.Base.CELL.CellCommands;

namespace TORRORIX.Base.CELL.CellElements
{
    public abstract class AbstractCellElement
    {
        private string m_Name;
        private string m_PropertyMask;
        private string m_CellPrivilegeName;

        /// <summary>
        /// With fewer than two entries every field stays null. The third entry, the privilege name,
        /// is optional.
        /// </summary>
        public AbstractCellElement(string[] settings)
        {
            if (settings.Length >= 2)
            {
                this.m_Name = settings[0];
                this.m_PropertyMask = settings[1];
                if (settings.Length >= 3)
                {
                    this.m_CellPrivilegeName = settings[2];
                }
            }
        }

        #region 属性
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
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
        #endregion

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<<").Append(this.Name).Append(">>");
            sb.Append("<<").Append(this.PropertyMask).Append(">>");
            sb.Append("<<").Append(this.CellPrivilegeName).Append(">>");

            return sb.ToString();
        }

        private AbstractCellCommand m_CellCommand;
        public AbstractCellCommand CellCommand
        {
            get { return m_CellCommand; }
            set { m_CellCommand = value; }
        }

        /// <summary>
        /// When no command is assigned, this call does nothing.
        /// </summary>
        public void ExecCommand(int col, int row, int sheet)
        {
            if (CellCommand != null)
            {
                this.CellCommand.Exec(new CellElementEventArgs(this, col, row, sheet));
            }
        }
    }
}
