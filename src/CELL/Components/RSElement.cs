/*
 * An element type with no behaviour beyond the base parsing.
 */
namespace TORRORIX.Base.CELL.Components
{
    #region RS

    public class RSElement : AbstractElement
    {
        public RSElement(string[] settings) : base(settings) { }
    }

    #endregion
}
