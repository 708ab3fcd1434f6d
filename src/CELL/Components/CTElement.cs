namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Adds nothing to the base class.
    /// </summary>
    public class CTElement : AbstractElement
    {
        public CTElement(string[] settings)
            : base(settings)
        {
        }
    }
}
