namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Adds nothing to the base class.
    /// </summary>
    public class RSElement : AbstractElement
    {
        public RSElement(string[] settings)
            : base(settings)
        {
        }
    }
}
