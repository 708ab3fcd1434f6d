/*
 * Holds a cell command parsed from a string array as a name, a verb and any trailing parameters,
 * and lets handlers subscribe to its OnExec event. A cell element that owns the command calls Exec
 * with a CellElementEventArgs, and Exec passes it on to those handlers.
 */
using System.Collections.Generic;
using System.Text;

using TORRORIX.Base.CELL.CellElements;

namespace TORRORIX.Base.CELL.CellCommands
{
    public abstract class AbstractCellCommand
    {
        private string m_Name;
        private string m_VerbName;
        private List<string> m_CellCommandParameters = new List<string>();

        /// <summary>
        /// A null array leaves Name and VerbName null and the parameter list empty. Otherwise at
        /// least two entries are expected. For example, {"A1","ds","x","y"} gives Name A1, VerbName
        /// ds and parameters x and y.
        /// </summary>
        protected AbstractCellCommand(string[] settings)
        {
            if (settings != null)
            {
                this.Name = settings[0];
                this.VerbName = settings[1];
                for (int i = 2; i < settings.Length; i++)
                {
                    this.CellCommandParameters.Add(settings[i]);
                }
            }
        }

        #region 属性
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string VerbName
        {
            get { return m_VerbName; }
            set { m_VerbName = value; }
        }

        public List<string> CellCommandParameters
        {
            get { return m_CellCommandParameters; }
            set { m_CellCommandParameters = value; }
        }
        #endregion

        /// <summary>
        /// Wraps each part in double angle brackets, so the example above prints
        /// &lt;&lt;A1&gt;&gt;&lt;&lt;ds&gt;&gt;&lt;&lt;x&gt;&gt;&lt;&lt;y&gt;&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<<").Append(this.Name).Append(">>");
            sb.Append("<<").Append(this.VerbName).Append(">>");
            foreach (string param in this.m_CellCommandParameters)
            {
                sb.Append("<<").Append(param).Append(">>");
            }

            return sb.ToString();
        }

        public event CellCommandEventHandler OnExec;

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        internal void Exec(CellElementEventArgs e)
        {
            if (OnExec != null)
            {
                OnExec(e);
            }
        }

        public delegate void CellCommandEventHandler(CellElementEventArgs e);
    }
}
