/*
 * Element built for names that start with sg; it adds nothing to the base class.
 */
using System.Xml.Serialization;

namespace TORRORIX.Base.CELL.CellElements
{
    public class SGElement : AbstractCellElement
    {
        public SGElement(string[] settings)
            : base(settings)
        {
        }
    }
}
