/*
 * A plain element and a command that allows Collect, Set and Clear, so any request combining only
 * those modes reaches OnExec.
 */
namespace TORRORIX.Base.CELL.Components
{
    #region OA

    /// <summary>
    /// 自动编码
    /// </summary>
    public class OAElement : AbstractElement
    {
        public OAElement(string[] settings) : base(settings) { }
    }
    /// <summary>
    /// 自动编码指令
    /// </summary>
    public class OACommand : AbstractCommand
    {
        public OACommand(string[] settings)
            : base(settings)
        {
            this.AllowExecType = CommandExecType.Collect | CommandExecType.Set | CommandExecType.Clear;        
        }
    }

    #endregion
}
