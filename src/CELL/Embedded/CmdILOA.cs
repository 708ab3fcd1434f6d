/*
 * Embedded command for occasions within FillBatch and MouseRightClick whose first parameter is
 * exposed as OptionName, which is null when there are no parameters.
 */
using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL.Embedded
{
    public class CmdILOA : EmbeddedCommandBase
    {
        public CmdILOA(string str_command)
            : base(str_command)
        {
            AllowExecType = CommandExecType.FillBatch | CommandExecType.MouseRightClick;
        }

        /// <summary>
        /// 选项名
        /// </summary>
        public string OptionName
        {
            get { if (Parameters.Count == 0) { return null; } return Parameters[0]; }
            // On an empty list the value is added first; otherwise only slot 0 is replaced, and
            // later parameters are left as they are.
            set { if (Parameters.Count == 0) { Parameters.Add(value); } Parameters[0] = value; }
        }
    }
}
