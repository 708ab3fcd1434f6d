namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Adds nothing to the base class.
    /// </summary>
    public class OAElement : AbstractElement
    {
        public OAElement(string[] settings)
            : base(settings)
        {
        }
    }
}
