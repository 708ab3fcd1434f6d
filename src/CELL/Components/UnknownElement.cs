namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// 未知的格位元素
    /// </summary>
    public class UnknownElement : AbstractElement
    {
        /// <summary>
        /// 未知的格位元素
        /// </summary>
        /// <param name="settings">格位设置</param>
        public UnknownElement(string[] settings) : base(settings) { }
    }
}
