using System;

namespace TORRORIX.Base.CELL.Components
{
    public class DDElement : AbstractElement
    {
        public DDElement(string[] settings)
            : base(settings)
        {
            // The name is split on dashes to build the command. "DD-a-b" gives verb "DD" and
            // parameters "a" and "b".
            string[] sets = this.Name.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            this.Command = new DDCommand(sets);
        }
    }
}
