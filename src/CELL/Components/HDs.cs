/*
 * A hidden element derives its command from its own name: the hyphen-separated pieces give the
 * verb and the parameters, and the command allows only AutoExecOnOpen.
 */
using System;

namespace TORRORIX.Base.CELL.Components
{
    #region HD

    /// <summary>
    /// 隐藏单元
    /// </summary>
    public class HDElement : AbstractElement
    {
        public HDElement(string[] settings) : base(settings) 
        {
            string[] strNames = this.Name.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            this.Command = new HDCommand(strNames);
        }
    }
    /// <summary>
    /// 隐藏指令
    /// </summary>
    public class HDCommand : AbstractCommand
    {
        public HDCommand(string[] settings)
            : base(null)
        {
            // An empty array leaves VerbName null and Parameters empty, but the mode is still set
            // below.
            if (settings.Length > 0)
            {
                this.VerbName = settings[0];
                for (int i = 1; i < settings.Length; i++)
                {
                    this.Parameters.Add(settings[i]);
                }
            }
            AllowExecType = CommandExecType.AutoExecOnOpen;   
        }        
    }


    #endregion
}
