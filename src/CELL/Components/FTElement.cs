using System;

namespace TORRORIX.Base.CELL.Components
{
    public class FTElement : AbstractElement
    {
        public FTElement(string[] settings)
            : base(settings)
        {
            // The name is split on dashes to build the command's verb and parameters.
            string[] sets = this.Name.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            this.Command = new FTCommand(sets);
        }
    }
}
