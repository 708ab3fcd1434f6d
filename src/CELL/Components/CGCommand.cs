namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Adds nothing to the base class. AllowExecType is left at its initial value.
    /// </summary>
    public class CGCommand : AbstractCommand
    {
        public CGCommand(string[] settings)
            : base(settings)
        {
            
        }
    }
}
