/*
 * An element type that adds nothing to the base parsing.
 */
namespace TORRORIX.Base.CELL.Components
{
    #region SE

    public class SEElement : AbstractElement
    {
        public SEElement(string[] settings) : base(settings) { }
    }

    #endregion
}
