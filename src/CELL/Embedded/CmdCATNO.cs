/*
 * Embedded command whose text the base class splits on '_' into a name and parameters; its
 * handlers run only for Summary occasions.
 */
using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL.Embedded
{
    /// <summary>
    /// 填充编号
    /// </summary>
    public class CmdCATNO : EmbeddedCommandBase
    {
        public CmdCATNO(string str_command)
            : base(str_command)
        {
            AllowExecType = CommandExecType.Summary;
        }
    }
}
