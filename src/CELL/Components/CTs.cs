/*
 * A plain element and a command that allows only Summary, so Exec fires it just for Summary or
 * Unknown requests.
 */
namespace TORRORIX.Base.CELL.Components
{
    #region CT

    public class CTElement : AbstractElement
    {
        public CTElement(string[] settings) : base(settings) { }
    }

    /// <summary>
    /// 二进制文件存储指令
    /// </summary>
    public class CTCommand : AbstractCommand
    {
        public CTCommand(string[] settings) : base(settings) {
            this.AllowExecType = CommandExecType.Summary;        
        }
    }

    #endregion
}
