namespace TORRORIX.Base.CELL.Components
{
    public class HLCommand : AbstractCommand
    {
        /// <summary>
        /// Runs only on a right-click.
        /// </summary>
        public HLCommand(string[] settings)
            : base(settings)
        {
            this.AllowExecType = CommandExecType.MouseRightClick;
        }

    }
}
