namespace TORRORIX.Base.CELL.Components
{
    public class STCommand : AbstractCommand
    {
        /// <summary>
        /// Runs only for summary runs.
        /// </summary>
        public STCommand(string[] settings)
            : base(settings)
        {
            this.AllowExecType = CommandExecType.Summary;
        }

    }
}
