/*
 * Command built for the verb fl; its base constructor supplies all of its state.
 */
namespace TORRORIX.Base.CELL.CellCommands
{
    public class FLCommand : AbstractCellCommand
    {
        public FLCommand(string[] settings)
            : base(settings)
        {
        }
    }
}
