using System;

namespace TORRORIX.Base.CELL.Components
{
    #region DT

    /// <summary>
    /// 数据库填充单元
    /// </summary>
    public class DTElement : AbstractElement
    {
        public DTElement(string[] settings) : base(settings) 
        {
            // A name from ElementBuilder looks like DT-1-5, which gives verb DT and parameters 1
            // and 5.
            string[] strNames = this.Name.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            this.Command = new DTCommand(strNames);
        }
    }

    /// <summary>
    /// 数据库填充指令
    /// </summary>
    public class DTCommand : AbstractCommand
    {
        public DTCommand(string[] settings)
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
            // Runs on Collect and Set requests but not on Save.
            AllowExecType = CommandExecType.Collect | CommandExecType.Set;    
        }        
    }


    #endregion
}
