/*
 * Embedded command split on '_' by the base class; Exec passes an occasion to its handlers only
 * when its flags lie within MouseRightClick, ReCalculate and CreateRaw.
 */
using System.Windows.Forms;
using TORRORIX.Base.CELL.Components;
using Microsoft.Win32;

namespace TORRORIX.Base.CELL.Embedded
{
    /// <summary>
    ///     文本串对照表
    /// </summary>
    public class CmdCELL : EmbeddedCommandBase
    {
        public CmdCELL(string str_command)
            : base(str_command)
        {
            AllowExecType = CommandExecType.MouseRightClick 
                | CommandExecType.ReCalculate
                | CommandExecType.CreateRaw;
        }
    }
}
