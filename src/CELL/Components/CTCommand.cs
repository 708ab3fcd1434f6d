namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Runs only for summary runs.
    /// </summary>
    public class CTCommand : AbstractCommand
    {
        public CTCommand(string[] settings)
            : base(settings)
        {
            this.AllowExecType = CommandExecType.Summary;
        }

    }
}
