using System;

namespace TORRORIX.Base.CELL.Components
{
    #region DD

    /// <summary>
    /// 填充单元
    /// </summary>
    public class DDElement : AbstractElement
    {
        public DDElement(string[] settings) : base(settings) 
        {
            // The name parts become the command, e.g. DD-a-b gives verb DD and parameters a and b.
            string[] strNames = this.Name.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            this.Command = new DDCommand(strNames);
        }
    }
    /// <summary>
    /// 填充指令
    /// </summary>
    public class DDCommand : AbstractCommand
    {
        public DDCommand(string[] settings)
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
            // Only batch fill requests run this command.
            AllowExecType = CommandExecType.FillBatch;   
        }        
    }


    #endregion
}
