using System;

namespace TORRORIX.Base.CELL.Components
{
    public class DTElement : AbstractElement
    {
        public DTElement(string[] settings)
            : base(settings)
        {
            // The name is split on dashes. "DT-a" gives verb "DT" and parameter "a".
            string[] sets = this.Name.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            this.Command = new DTCommand(sets);
        }
    }
}
