namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Fallback for unrecognised command types. AllowExecType is left at its initial value.
    /// </summary>
    public class UnknownCommand : AbstractCommand
    {
        public UnknownCommand(string[] settings)
            : base(settings)
        {
        }
    }
}
