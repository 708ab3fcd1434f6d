/*
 * The element derives a command from its hyphen-split name, verb first and then parameters. The
 * command allows only Save and Set, so a FillBatch request does not reach it.
 */
using System;

namespace TORRORIX.Base.CELL.Components
{
    #region SB

    public class SBElement : AbstractElement
    {
        public SBElement(string[] settings) : base(settings)
        {
            string[] strNames = this.Name.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            this.Command = new SBCommand(strNames);
        }
    }

    /// <summary>
    /// 存储指令
    /// </summary>
    public class SBCommand : AbstractCommand
    {
        public SBCommand(string[] settings)
            : base(null)
        {
            if (settings.Length > 0)
            {
                this.VerbName = settings[0];
                for (int i = 1; i < settings.Length; i++)
                {
                    Parameters.Add(settings[i]);
                }
            }
            AllowExecType = CommandExecType.Save | CommandExecType.Set;  
        }
    }


    #endregion
}
