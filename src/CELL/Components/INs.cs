/*
 * The element hands its full settings array to its command. The command keeps only the first
 * entry, the element name, as both Name and VerbName, and allows only AutoExecOnSave.
 */
namespace TORRORIX.Base.CELL.Components
{ 
    #region IN

    public class INElement : AbstractElement
    {
        public INElement(string[] settings) : base(settings) { this.Command = new INCommand(settings); }
    }

    /// <summary>
    /// 录入指令
    /// </summary>
    public class INCommand : AbstractCommand
    {
        public INCommand(string[] settings) : base(null)
        {
            this.Name = settings[0];
            this.VerbName = settings[0];
            AllowExecType = CommandExecType.AutoExecOnSave;  
        }        
    }

    #endregion
}
