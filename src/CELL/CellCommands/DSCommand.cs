/*
 * Command built for the verb ds; its base constructor supplies all of its state.
 */
namespace TORRORIX.Base.CELL.CellCommands
{
    public class DSCommand : AbstractCellCommand
    {
        public DSCommand(string[] settings)
            : base(settings)
        {
        }
    }
}
