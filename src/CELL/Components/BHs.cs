/*
 * Defines an element that only reuses the base parsing, and a command that allows only the Save
 * and Set modes.
 */
namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// 岗位元素
    /// </summary>
    public class BHElement : AbstractElement
    {
        public BHElement(string[] settings) : base(settings) { }
    }

    /// <summary>
    /// 岗位指令
    /// </summary>
    public class BHCommand : AbstractCommand
    {
        public BHCommand(string[] settings)
            : base(settings)
        {
            this.AllowExecType = CommandExecType.Save | CommandExecType.Set;  
        }
    }
}
