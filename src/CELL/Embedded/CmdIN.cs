/*
 * Embedded command that names '_' as its delimiter directly and lets handlers run for
 * AutoExecOnSave and Summary occasions.
 */
using System.Windows.Forms;
using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL.Embedded
{
    /// <summary>
    /// 设置日期为指定
    /// </summary>
    public class CmdIN : EmbeddedCommandBase
    {
        public CmdIN(string str_command)
            : base(str_command, '_')
        {
            AllowExecType = CommandExecType.AutoExecOnSave | CommandExecType.Summary;
        }
    }
}
