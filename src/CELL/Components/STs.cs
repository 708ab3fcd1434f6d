/*
 * An element with its own RealCount counter, separate from the counter in the base SummaryData,
 * and a command built from the standard settings that allows only Summary.
 */
namespace TORRORIX.Base.CELL.Components
{
    #region ST

    public class STElement : AbstractElement
    {
        private int m_RealCount = 0;
        public STElement(string[] settings) : base(settings) { }
        /// <summary>
        /// 真正引用的个数
        /// </summary>
        public int RealCount
        {
            get { return m_RealCount; }
            set { m_RealCount = value; }
        }

    }

    /// <summary>
    /// 二进制存储指令存取
    /// </summary>
    public class STCommand : AbstractCommand
    {
        public STCommand(string[] settings)
            : base(settings)
        {
            this.AllowExecType = CommandExecType.Summary;
        }
    }

    #endregion
}
