/*
 * Embedded command split on '_'; Exec forwards an occasion to its handlers only when it carries no
 * flag beyond EditFinish.
 */
using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL.Embedded
{
    /// <summary>
    /// 对齐查询编号
    /// </summary>
    public class CmdILACT : EmbeddedCommandBase
    {
        public CmdILACT(string str_command)
            : base(str_command)
        {
            AllowExecType = CommandExecType.EditFinish;
        }
    }
}
