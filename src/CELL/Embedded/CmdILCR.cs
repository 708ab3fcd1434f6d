/*
 * Embedded command split on '_' whose handlers run for occasions made up of MouseRightClick and
 * ReCalculate flags.
 */
using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL.Embedded
{
    /// <summary>
    /// 单元格绑定原始记录编号
    /// </summary>
    public class CmdILCR : EmbeddedCommandBase
    {
        public CmdILCR(string str_command)
            : base(str_command)
        {
            AllowExecType = CommandExecType.MouseRightClick | CommandExecType.ReCalculate;
        }
    }
}
