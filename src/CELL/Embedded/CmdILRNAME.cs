/*
 * Embedded command split on '_' whose handlers run only when the occasion's flags are within
 * CreateRaw.
 */
using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL.Embedded
{
    /// <summary>
    /// 生成原始记录同类项的项目名称
    /// </summary>
    public class CmdILRNAME: EmbeddedCommandBase
    {
        public CmdILRNAME(string str_command)
            : base(str_command)
        {
            AllowExecType = CommandExecType.CreateRaw;
        }
    }
}
