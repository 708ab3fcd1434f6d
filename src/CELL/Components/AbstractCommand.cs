/*
 * Base class for a cell command, holding a name, a verb, a list of string parameters and a set of
 * allowed execution modes, filled from a settings array whose first two entries are the name and
 * the verb. Elements reach the internal Exec method through their ExecCommand, and Exec raises
 * OnExec only when the requested mode lies within the allowed modes. AllowExecType starts as
 * Unknown, and subclasses may set it in their own constructors after this base constructor has
 * run.
 */
using System.Collections.Generic;
using System.Text;

namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// 格位指令
    /// </summary>
    public abstract class AbstractCommand
    {
        #region Private Fields
        /// <summary>
        /// 名称
        /// </summary>
        private string m_Name;
        /// <summary>
        /// 动词
        /// </summary>
        private string m_VerbName;
        /// <summary>
        /// 动词参数
        /// </summary>
        private List<string> m_CellCommandParameters = new List<string>();
        /// <summary>
        /// 允许执行的方式
        /// </summary>
        private CommandExecType m_AllowExecType = CommandExecType.Unknown;
        #endregion

        #region Public Constructor
        /// <summary>
        /// 格位指令
        /// </summary>
        /// <param name="settings">设置信息</param>
        protected AbstractCommand(string[] settings)
        {
            // A null array leaves Name and VerbName null and Parameters empty, so a subclass can
            // fill them itself. A non-null array needs at least two entries, or reading
            // settings[1] throws.
            if (settings != null)
            {
                this.Name = settings[0];
                this.VerbName = settings[1];
                // Every entry after the verb becomes a parameter in order, so ["X", "v", "a", "b"]
                // gives the parameters a and b.
                for (int i = 2; i < settings.Length; i++)
                {
                    this.Parameters.Add(settings[i]);
                }
            }
        }
        #endregion

        #region Public
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        /// <summary>
        /// 动词
        /// </summary>
        public string VerbName
        {
            get
            {
                return m_VerbName;
            }
            set
            {
                m_VerbName = value;
            }
        }
        /// <summary>
        /// 动词参数
        /// </summary>
        public List<string> Parameters
        {
            get
            {
                return m_CellCommandParameters;
            }
            set
            {
                m_CellCommandParameters = value;
            }
        }

        /// <summary>
        /// 重写ToString方法，输出属性值
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<<").Append(this.Name).Append(">>");
            sb.Append("<<").Append(this.VerbName).Append(">>");
            foreach (string s in m_CellCommandParameters)
            {
                sb.Append("<<").Append(s).Append(">>");
            }
            return sb.ToString();
        }
        /// <summary>
        /// 允许执行的方式
        /// </summary>
        public CommandExecType AllowExecType
        {
            get
            {
                return m_AllowExecType;
            }
            set
            {
                m_AllowExecType = value;
            }
        }
        #endregion

        #region Public Event
        /// <summary>
        /// 指令执行事件
        /// </summary>
        public event CellCommandEventHandler OnExec;
        internal void Exec(CellCommandEventArgs e)
        {
            // Fires only when every bit of the requested mode is allowed. With Save|Set (9)
            // allowed, a Set (8) request fires because 9 & 8 = 8, but Save|Clear (17) does not
            // because 9 & 17 = 1. Unknown (0) passes this test for any command that has a handler.
            if ((OnExec != null) && ((this.AllowExecType & e.CommandExecType) == e.CommandExecType))
            {
                OnExec(e);
            }
        }
        #endregion
    }
}
