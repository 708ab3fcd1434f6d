using System;

namespace TORRORIX.Base.CELL.Components
{
    public class SAElement : AbstractElement
    {
        public SAElement(string[] settings)
            : base(settings)
        {
            // The name is split on dashes to build the command's verb and parameters.
            string[] sets = this.Name.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            this.Command = new SACommand(sets);
        }
    }
}
