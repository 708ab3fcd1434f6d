namespace TORRORIX.Base.CELL.Components
{
    public delegate void CellCommandEventHandler(CellCommandEventArgs e);

	/// <summary>
	/// 格位指令触发事件
	/// </summary>
	public class CellCommandEventArgs
	{
		/// <summary>
		/// 格位信息
		/// </summary>
		private AbstractElement m_Element;
		/// <summary>
		/// 执行指令的格位所在的列
		/// </summary>
		private int m_Col;
		/// <summary>
		/// 执行指令的格位所在的行
		/// </summary>
		private int m_Row;
        /// <summary>
        /// 执行指令的格位所在的表单
        /// </summary>
        private int m_sheet;
		/// <summary>
		/// 执行模式
		/// </summary>
		private CommandExecType m_CommandExecType;

		/// <summary>
		/// 格位信息
		/// </summary>
		public AbstractElement Element
		{
			get
			{
				return m_Element;
			}
		}
		/// <summary>
		/// 执行指令的格位所在的列
		/// </summary>
		public int Col
		{
			get
			{
				return m_Col;
			}
		}
		/// <summary>
		/// 执行指令的格位所在的行
		/// </summary>
		public int Row
		{
			get
			{
				return m_Row;
			}
		}
        /// <summary>
        /// 执行指令的格位所在的表单
        /// </summary>
        public int Sheet
        {
           get
            {
                return m_sheet;
            }
        }
		/// <summary>
		/// 执行模式
		/// </summary>
		public CommandExecType CommandExecType
		{
			get
			{
				return m_CommandExecType;
			}
			set
			{
				m_CommandExecType = value;
			}
		}

		/// <summary>
		/// 格位指令触发事件
		/// </summary>
		/// <param name="element">格位信息</param>
		/// <param name="col">执行指令的格位所在的列</param>
		/// <param name="row">执行指令的格位所在的行</param>
        /// <param name="sheet">表单序列</param>
		/// <param name="execType">执行指令的格位所在的行</param>
		public CellCommandEventArgs(AbstractElement element, int col, int row, int sheet, CommandExecType execType)
		{
            // Col, Row and Sheet give where the command runs and may differ from the element's own
            // position. Only the exec type can change after construction.
            m_Element = element;
			m_Col = col;
			m_Row = row;
            m_sheet = sheet;
			// Exec tests this value against the command's AllowExecType mask.
			this.CommandExecType = execType;
		}
	}
}
