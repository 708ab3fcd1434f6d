/*
 * The element builds its command from its own name split on hyphens, with the first piece as the
 * verb and the rest as parameters. The command allows Save, Collect and Set. CommandBuilder can
 * also build one directly from an array of those pieces.
 */
using System;

namespace TORRORIX.Base.CELL.Components
{
    #region PI

    // PIElement
    /// <summary>
    /// 政治面貌
    /// </summary>
    public class PIElement : AbstractElement
    {
        public PIElement(string[] settings) : base(settings) 
        {
            string[] strNames = this.Name.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            this.Command = new PICommand(strNames);
        }
    }

    /// <summary>
    /// 政治面貌指令
    /// </summary>
    public class PICommand : AbstractCommand
    {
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
            AllowExecType = CommandExecType.Save | CommandExecType.Collect | CommandExecType.Set;      
        }
        
    }

    #endregion
}
