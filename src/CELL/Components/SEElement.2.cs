namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Adds nothing to the base class.
    /// </summary>
    public class SEElement : AbstractElement
    {
        public SEElement(string[] settings)
            : base(settings)
        {
        }
    }
}
