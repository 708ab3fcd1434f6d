using System.Collections.Generic;
using System.Text;

namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Base for commands in the Components namespace. Besides name, verb and parameters, it carries
    /// the exec types it accepts.
    /// </summary>
    public abstract class AbstractCommand
    {
        private string m_Name;
        private string m_VerbName;
        private List<string> m_CellCommandParameters = new List<string>();
        /// <summary>
        /// Subclasses set this in their constructor. It decides which events reach OnExec.
        /// </summary>
        private CommandExecType m_AllowExecType = CommandExecType.Unknown;

        /// <summary>
        /// Index 0 is the name, index 1 the verb and the rest are parameters. Subclasses that pass
        /// null fill these fields themselves.
        /// </summary>
        protected AbstractCommand(string[] settings)
        {
            if (settings != null)
            {
                this.Name = settings[0];
                this.VerbName = settings[1];
                for (int i = 2; i < settings.Length; i++)
                {
                    this.Parameters.Add(settings[i]);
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

        public List<string> Parameters
        {
            get { return m_CellCommandParameters; }
            set { m_CellCommandParameters = value; }
        }
        #endregion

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

        public CommandExecType AllowExecType
        {
            get { return m_AllowExecType; }
            set { m_AllowExecType = value; }
        }

        public event CellCommandEventHandler OnExec;

        /// <summary>
        /// The handler runs only when every flag in the event's type is also allowed. With
        /// Summary|AutoExecOnOpen allowed, Summary passes but FillBatch does not.
        /// </summary>
        internal void Exec(CellCommandEventArgs e)
        {
            if (OnExec != null)
            {
                if ((this.AllowExecType & e.CommandExecType) == e.CommandExecType)
                {
                    OnExec(e);
                }
            }
        }
    }
}
