namespace TORRORIX.Base.CELL.Components
{
    public class INElement : AbstractElement
    {
        public INElement(string[] settings)
            : base(settings)
        {
            // Gets the full element settings, not the split name.
            this.Command = new INCommand(settings);
        }
    }
}
