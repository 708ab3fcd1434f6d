namespace TORRORIX.Base.CELL.Components
{
    public class OBCommand : AbstractCommand
    {
        /// <summary>
        /// Runs for summary runs and when the document opens.
        /// </summary>
        public OBCommand(string[] settings)
            : base(settings)
        {
            this.AllowExecType = CommandExecType.Summary | CommandExecType.AutoExecOnOpen;
        }
    }
}
