namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// Fallback for unrecognised name prefixes.
    /// </summary>
    public class UnknownElement : AbstractElement
    {
        public UnknownElement(string[] settings)
            : base(settings)
        {
        }
    }
}
