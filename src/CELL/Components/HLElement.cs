namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Adds nothing to the base class.
    /// </summary>
    public class HLElement : AbstractElement
    {
        public HLElement(string[] settings)
            : base(settings)
        {
        }
    }
}
