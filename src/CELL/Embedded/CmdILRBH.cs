/*
 * Embedded command split on '_' whose Exec forwards an occasion to handlers only when it carries
 * no flag beyond CreateRaw.
 */
using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL.Embedded
{
    /// <summary>
    /// 生成原始记录的统一编号
    /// </summary>
    public class CmdILRBH : EmbeddedCommandBase
    {
        public CmdILRBH(string str_command)
            : base(str_command)
        {
            AllowExecType = CommandExecType.CreateRaw;
        }
    }
}
