/*
 * Embedded command split on '_' whose handlers run only when every flag of the occasion is
 * FillBatch or MouseRightClick.
 */
using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL.Embedded
{
    /// <summary>
    /// 单元格批量提示及初始化
    /// </summary>
    public class CmdDT:EmbeddedCommandBase
    {
        public CmdDT(string str_command)
            : base(str_command)
        {
            AllowExecType = CommandExecType.FillBatch | CommandExecType.MouseRightClick;
        }
    }
}
