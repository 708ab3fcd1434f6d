namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Adds nothing to the base class.
    /// </summary>
    public class HCElement : AbstractElement
    {
        public HCElement(string[] settings)
            : base(settings)
        {
        }
    }
}
