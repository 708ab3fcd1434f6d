namespace TORRORIX.Base.CELL.Components
{
    public class DDCommand : AbstractCommand
    {
        /// <summary>
        /// The base gets null, so the name stays null. The first part becomes the verb and the rest
        /// become parameters.
        /// </summary>
        public DDCommand(string[] settings)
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
            
            // Runs only for batch fills.
            this.AllowExecType = CommandExecType.FillBatch;
        }
    }
}
