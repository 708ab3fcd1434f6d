namespace TORRORIX.Base.CELL.Components
{
    public class SACommand : AbstractCommand
    {
        /// <summary>
        /// The base gets null, so the name stays null. The first part becomes the verb.
        /// </summary>
        public SACommand(string[] settings)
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
            
            // Runs for batch fills, on open and on insert.
            this.AllowExecType = CommandExecType.FillBatch | CommandExecType.AutoExecOnOpen | CommandExecType.AutoExecOnInsert;
        }
    }
}
