/*
 * Carries one Exec call of an embedded command: the command, the cell position as column, row and
 * sheet, and the occasion to check against the command's AllowExecType. It also holds one string
 * slot and one integer slot that handlers may read and overwrite. The constructors fix the command
 * and the position. Because the same object reaches every OnExec handler, a value written by one
 * handler is seen by the next one and by any code that holds the object.
 */
using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL.Embedded
{
    public class EmbeddedCommandEventArgs
    {
        private EmbeddedCommandBase m_Command;
        private int m_Col;
        private int m_Row;
        private int m_sheet;
        /// <summary>
        /// 命令的输入输出参数
        /// </summary>
        private string m_Parameter;
        private int m_I_Parameter;
        /// <summary>
        /// The base Exec runs handlers only when every flag set here is also in the command's
        /// AllowExecType.
        /// </summary>
        private CommandExecType m_CommandExecType;

        #region 公共属性
        /// <summary>
        /// 执行内嵌命令的命令
        /// </summary>
        public EmbeddedCommandBase Command
        {
            get { return m_Command; }
        }
        /// <summary>
        /// 执行内嵌命令的列
        /// </summary>
        public int Col
        {
            get { return m_Col; }
        }
        /// <summary>
        /// 执行内嵌命令的行
        /// </summary>
        public int Row
        {
            get { return m_Row; }
        }
        /// <summary>
        /// 执行内嵌命令的工作表
        /// </summary>
        public int Sheet
        {
            get { return m_sheet; }
        }
        /// <summary>
        /// 输入输出参数
        /// </summary>
        public string Str_InOut_Parameter
        {
            get { return m_Parameter; }
            set { m_Parameter = value; }
        }
        /// <summary>
        /// 输入输出参数
        /// </summary>
        public int Int_InOut_Parameter
        {
            get { return m_I_Parameter; }
            set { m_I_Parameter = value; }
        }
        /// <summary>
        /// 命令执行方式
        /// </summary>
        public CommandExecType CommandExecType
        {
            get { return m_CommandExecType; }
            set { m_CommandExecType = value; }
        }
        #endregion

        /// <summary>
        /// The three constructors differ only in which in/out slots they fill; any slot left out
        /// starts as null or 0.
        /// </summary>
        public EmbeddedCommandEventArgs(EmbeddedCommandBase cmd, int col, int row, int sheet,  CommandExecType execType)
        {
            m_Command = cmd;
            m_Col = col;
            m_Row = row;
            m_sheet = sheet;
            // This goes through the property setter, which stores the value in m_CommandExecType
            // unchanged.
            CommandExecType = execType;
            m_I_Parameter = 0;
            m_Parameter = null;
        }
        public EmbeddedCommandEventArgs(EmbeddedCommandBase cmd, int col, int row, int sheet, CommandExecType execType, string strPara)
        {
            m_Command = cmd;
            m_Col = col;
            m_Row = row;
            m_sheet = sheet;
            CommandExecType = execType;
            m_Parameter = strPara;
            m_I_Parameter = 0;
        }
        public EmbeddedCommandEventArgs(EmbeddedCommandBase cmd, int col, int row, int sheet, CommandExecType execType, string strPara,int iPara)
        {
            m_Command = cmd;
            m_Col = col;
            m_Row = row;
            m_sheet = sheet;
            CommandExecType = execType;
            m_Parameter = strPara;
            m_I_Parameter = iPara;
        }
    }
}
