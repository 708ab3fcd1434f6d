/*
 * A plain element and a command that allows Collect, Set and Clear, built from the standard
 * settings layout of name, verb and parameters.
 */
namespace TORRORIX.Base.CELL.Components
{
    #region OB

    /// <summary>
    /// 人工编码
    /// </summary>
    public class OBElement : AbstractElement
    {
        public OBElement(string[] settings) : base(settings) { }
    }
    /// <summary>
    /// 人工编码指令
    /// </summary>
    public class OBCommand : AbstractCommand
    {
        public OBCommand(string[] settings)
            : base(settings)
        {
            this.AllowExecType = CommandExecType.Collect | CommandExecType.Set | CommandExecType.Clear;        
        }
    }

    #endregion
}
