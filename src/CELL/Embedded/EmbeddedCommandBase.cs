using System;
using System.Collections.Generic;
using System.Text;
using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL.Embedded
{
    public enum SamplingMode
    {
        /// <summary>
        /// 数值
        /// </summary>
        Mode_N=0,
        /// <summary>
        /// 关键点编号
        /// </summary>
        Mode_A=1,
        /// <summary>
        /// 抽样序列
        /// </summary>
        Mode_V=2,
        /// <summary>
        /// 抽样百分比
        /// </summary>
        Mode_PC=3,
    }

    public delegate void EmbeddedCommandEventHandler(EmbeddedCommandEventArgs e);

    /// <summary>
    /// Base for a cell command written as a name followed by delimiter-separated parameters, e.g.
    /// "ILNUM_m" gives Name "ILNUM" and Parameters ["m"].
    /// </summary>
    public abstract class EmbeddedCommandBase
    {
        #region 属性
        private char delimiter = '_';
        private string m_Name;
        private List<string> m_Parameters;
        private CommandExecType m_AllowExecType = CommandExecType.Unknown;

        public EmbeddedCommandBase(string str_command)
        {
            m_Parameters = new List<string>();
            Load(str_command);
        }
        public EmbeddedCommandBase(string str_command, char delimiter)
        {
            this.delimiter = delimiter;
            m_Parameters = new List<string>();
            Load(str_command);
        }

        public void Load(string str_command)
        {
            m_Parameters.Clear();
            m_Name = null;
            // Split keeps empty pieces, so "A__B" gives parameters "" and "B", and each parameter
            // keeps its position. str_command must not be null.
            string[] strs = str_command.Split(delimiter);
            // Split always returns at least one element, so an empty command gives an empty Name.
            if (strs.Length > 0)
            {
                m_Name = strs[0];
            }
            for (int i = 1; i < strs.Length; i++)
            {
                m_Parameters.Add(strs[i]);
            }
        }
        public override string ToString()
        {
            if (string.IsNullOrEmpty(m_Name)) return null;

            StringBuilder sb = new StringBuilder();
            sb.Append(m_Name);
            foreach (var item in m_Parameters)
            {
                // Empty parameters are kept, so "A__B" prints as "A__B" and each parameter keeps
                // its position if it is loaded again.
                if (item != null)
                {
                    sb.Append(delimiter).Append(item);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 允许命令被执行的场合
        /// </summary>
        public CommandExecType AllowExecType
        {
            get { return m_AllowExecType; }
            set { m_AllowExecType = value; }
        }
        public event EmbeddedCommandEventHandler OnExec;

        /// <summary>
        /// 命令被执行后的操作
        /// </summary>
        /// <param name="e"></param>
        public void Exec(EmbeddedCommandEventArgs e)
        {
            // Handlers run only when every flag of the occasion is allowed. With
            // FillBatch|MouseRightClick (0x820), FillBatch 0x20 gives 0x820 & 0x20 = 0x20 and runs,
            // while EditFinish 0x4000 gives 0 and is skipped.
            if (OnExec != null
                && (this.AllowExecType & e.CommandExecType) == e.CommandExecType)
            {
                OnExec(e);
            }
        }
        #endregion

        #region 公共属性
        /// <summary>
        /// 命令名
        /// </summary>
        public string Name
        {
            get { return m_Name; }
        }
        /// <summary>
        /// 命令参数
        /// </summary>
        public List<string> Parameters
        {
            // Returns the live list, so changes made through it change what ToString produces.
            get { return m_Parameters; }
        }
        #endregion
    }

}
