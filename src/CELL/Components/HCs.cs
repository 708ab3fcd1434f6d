/*
 * A plain element that uses only the base parsing, and a command that allows only MouseRightClick,
 * so Exec fires it for that mode or for Unknown.
 */
namespace TORRORIX.Base.CELL.Components
{
    #region HC

    // HCElement

    public class HCElement : AbstractElement
    {
        public HCElement(string[] settings) : base(settings) { }
    }

    /// <summary>
    /// 题注编码指令
    /// </summary>
    public class HCCommand : AbstractCommand
    {
        public HCCommand(string[] settings) : base(settings) 
        {
            this.AllowExecType = CommandExecType.MouseRightClick;        
        }
    }

    #endregion
}
