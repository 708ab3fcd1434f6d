using System;

namespace TORRORIX.Base.CELL.Components
{
    public class PIElement : AbstractElement
    {
        public PIElement(string[] settings)
            : base(settings)
        {
            // A name like "PI-1-x" gives verb "PI" and parameters "1" and "x".
            string[] sets = this.Name.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            this.Command = new PICommand(sets);
        }
    }
}
