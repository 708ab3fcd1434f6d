/*
 * Embedded command split on '_' that keeps the base default AllowExecType,
 * CommandExecType.Unknown.
 */
using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL.Embedded
{
    /// <summary>
    /// 标记汇总
    /// </summary>
    public class CmdILCIN : EmbeddedCommandBase
    {
        public CmdILCIN(string str_command)
            : base(str_command)
        {

        }
    }
}
