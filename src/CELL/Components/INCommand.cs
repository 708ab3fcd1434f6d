namespace TORRORIX.Base.CELL.Components
{
    public class INCommand : AbstractCommand
    {
        public INCommand(string[] settings)
            : base(null)
        {
            // Both name and verb take the first entry. The command runs only on save.
            this.Name = settings[0];
            this.VerbName = settings[0];
            this.AllowExecType = CommandExecType.AutoExecOnSave;
        }
    }
}
