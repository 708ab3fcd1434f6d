namespace TORRORIX.Base.CELL.Components
{
    public class HCCommand : AbstractCommand
    {
        /// <summary>
        /// Runs only on a right-click.
        /// </summary>
        public HCCommand(string[] settings)
            : base(settings)
        {
            this.AllowExecType = CommandExecType.MouseRightClick;
        }
    }
}
