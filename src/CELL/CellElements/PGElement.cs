/*
 * Element built for names that start with pg; it adds nothing to the base class.
 */
namespace TORRORIX.Base.CELL.CellElements
{
    public class PGElement : AbstractCellElement
    {
        public PGElement(string[] settings)
            : base(settings)
        {
        }
    }
}
