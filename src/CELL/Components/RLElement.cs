using System.Collections.Generic;

namespace TORRORIX.Base.CELL.Components
{
    public class RLElement : AbstractElement
    {
        /// <summary>
        /// CommandBuilder fills this list with one command per settings array.
        /// </summary>
        private List<AbstractCommand> m_Commands = new List<AbstractCommand>();

        public RLElement(string[] settings)
            : base(settings)
        {
        }

        public List<AbstractCommand> Commands
        {
            get { return m_Commands; }
            set { m_Commands = value; }
        }
    }
}
