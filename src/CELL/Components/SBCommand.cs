namespace TORRORIX.Base.CELL.Components
{
    public class SBCommand : AbstractCommand
    {
        /// <summary>
        /// The base gets null, so the name stays null. The first part becomes the verb.
        /// </summary>
        public SBCommand(string[] settings)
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
            
            // Runs for batch fills and when the document opens.
            this.AllowExecType = CommandExecType.FillBatch | CommandExecType.AutoExecOnOpen;
        }
    }
}
