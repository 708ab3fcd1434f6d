/*
 * Embedded command split on '-' instead of '_', so "PI-a-b" gives name PI and parameters a and b;
 * it runs on open, on batch fill and on right click.
 */
using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL.Embedded
{
    /// <summary>
    /// 绑定图片及点标
    /// </summary>
    public class CmdPI:EmbeddedCommandBase
    {
        public CmdPI(string str_command)
            : base(str_command,'-')
        {
            AllowExecType = CommandExecType.AutoExecOnOpen | CommandExecType.FillBatch | CommandExecType.MouseRightClick;
        }
    }
}
