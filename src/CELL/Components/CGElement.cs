using System.Xml.Serialization;

namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Adds nothing to the base class.
    /// </summary>
    public class CGElement : AbstractElement
    {
        public CGElement(string[] settings)
            : base(settings)
        {
        }
    }
}
