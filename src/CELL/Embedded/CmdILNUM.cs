/*
 * Embedded command for occasions within MouseRightClick and EditFinish whose first parameter is
 * exposed as Unit, which is null when there are no parameters.
 */
using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL.Embedded
{
    /// <summary>
    /// 已选中关键点
    /// </summary>
    public class CmdILNUM : EmbeddedCommandBase
    {
        public CmdILNUM(string str_command)
            : base(str_command)
        {
            AllowExecType = CommandExecType.MouseRightClick | CommandExecType.EditFinish;
        }


        /// <summary>
        /// 单位
        /// </summary>
        public string Unit
        {
            get
            {
                if (Parameters.Count == 0)
                {
                    return null;
                }
                return Parameters[0];
            }
            set
            {
                // On an empty list the value is appended so that slot 0 exists, and the next line
                // writes it again. Otherwise only slot 0 changes, and the base ToString prints it
                // in the same position.
                if (Parameters.Count == 0) { Parameters.Add(value); }
                Parameters[0] = value;
            }
        }
    }
}
