namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// 未知的格位指令
    /// </summary>
    public class UnknownCommand : AbstractCommand
    {
        /// <summary>
        /// 未知的格位指令
        /// </summary>
        /// <param name="settings">格位指令设置</param>
        public UnknownCommand(string[] settings) : base(settings) { }
    }
}
