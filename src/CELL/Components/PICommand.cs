namespace TORRORIX.Base.CELL.Components
{
    public class PICommand : AbstractCommand
    {
        /// <summary>
        /// The base gets null, so the name stays null.
        /// </summary>
        public PICommand(string[] settings)
            : base(null)
        {
            if (settings.Length > 0)
            {
                this.VerbName = settings[0];
                for (int i = 1; i < settings.Length; i++)
                {
                    this.Parameters.Add(settings[i]);
                }
            }
            
            // Runs for summary runs, on open and for batch fills.
            this.AllowExecType = CommandExecType.Summary | CommandExecType.AutoExecOnOpen | CommandExecType.FillBatch;
        }
    }
}
