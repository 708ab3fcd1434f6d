/*
 * An element whose constructor builds a command from the hyphen-separated pieces of its name, with
 * the first piece as the verb and the rest as parameters; the command allows only AutoExecOnOpen.
 */
using System;

namespace TORRORIX.Base.CELL.Components
{
    #region FT

    /// <summary>
    /// 填写字典
    /// </summary>
    public class FTElement : AbstractElement
    {
        public FTElement(string[] settings) : base(settings) 
        {
            // Empty pieces are dropped, and the command gets no Name because its base constructor
            // receives null.
            string[] strNames = this.Name.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            this.Command = new FTCommand(strNames);
        }
    }

    /// <summary>
    /// 填充指令
    /// </summary>
    public class FTCommand : AbstractCommand
    {
        public FTCommand(string[] settings)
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
            AllowExecType = CommandExecType.AutoExecOnOpen;      
        }        
    }

    #endregion
}
