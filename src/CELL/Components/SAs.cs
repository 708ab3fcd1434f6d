/*
 * The element builds its command from the hyphen-separated pieces of its name, with the first
 * piece as the verb and the rest as parameters. The command allows Save, Set and FillBatch, so
 * Exec fires for any combination of those three.
 */
using System;

namespace TORRORIX.Base.CELL.Components
{ 
    #region SA

    public class SAElement : AbstractElement
    {
        public SAElement(string[] settings) : base(settings) 
        {
            string[] strNames = this.Name.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            this.Command = new SACommand(strNames);
        }
    }

    /// <summary>
    /// 存储指令
    /// </summary>
    public class SACommand : AbstractCommand
    {
        public SACommand(string[] settings)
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
            AllowExecType = CommandExecType.Save | CommandExecType.Set | CommandExecType.FillBatch;    
        }
    }


    #endregion
}
