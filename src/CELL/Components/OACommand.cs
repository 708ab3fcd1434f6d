namespace TORRORIX.Base.CELL.Components
{
    public class OACommand : AbstractCommand
    {
        /// <summary>
        /// Runs for summary runs and when the document opens.
        /// </summary>
        public OACommand(string[] settings)
            : base(settings)
        {
            this.AllowExecType = CommandExecType.Summary | CommandExecType.AutoExecOnOpen;
        }
    }
}
