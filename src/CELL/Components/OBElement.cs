namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Adds nothing to the base class.
    /// </summary>
    public class OBElement : AbstractElement
    {
        public OBElement(string[] settings)
            : base(settings)
        {
        }
    }
}
