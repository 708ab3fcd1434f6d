/*
 * A plain element and a command that allows only MouseRightClick, so Exec fires it just for that
 * mode or for an Unknown request.
 */
namespace TORRORIX.Base.CELL.Components
{
    #region HL

    // HLElement

    public class HLElement : AbstractElement
    {
        public HLElement(string[] settings) : base(settings) { }
    }

    /// <summary>
    /// 标签编码指令
    /// </summary>
    public class HLCommand : AbstractCommand
    {
        public HLCommand(string[] settings) : base(settings)
        {
            this.AllowExecType = CommandExecType.MouseRightClick;        
        }
    }

    #endregion
}
