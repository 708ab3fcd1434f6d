/*
 * Base class for a positioned cell element, parsed from a settings array of name, row, column,
 * sheet, property mask and privilege name. Each element may carry one command, given either by a
 * subclass constructor or later by CommandBuilder, which also sets HasCellSet. ExecCommand wraps
 * the caller's coordinates and mode in event arguments and hands them to that command's Exec,
 * where the mode is checked against what the command allows. Each element also owns its own
 * SummaryData instance.
 */
using System.Text;
using TORRORIX.Base.CELL;

namespace TORRORIX.Base.CELL.Components
{
    /// <summary>
    /// 格位元素
    /// </summary>
    public abstract class AbstractElement
    {
        #region Private Fields
        /// <summary>
        /// 格位元素名称
        /// </summary>
        private string m_Name;
        /// <summary>
        /// 行
        /// </summary>
        private int m_Row;
        /// <summary>
        /// 列
        /// </summary>
        private int m_Col;
        /// <summary>
        /// Sheet
        /// </summary>
        private int m_Sheet;
        /// <summary>
        /// 属性掩码
        /// </summary>
        private string m_PropertyMask;
        /// <summary>
        /// 权限名
        /// </summary>
        private string m_CellPrivilegeName;
        /// <summary>
        /// 是否引用了外部数据定义
        /// </summary>
        private bool m_HasCellSet;
        /// <summary>
        /// 指令
        /// </summary>
        private AbstractCommand m_Command;

        /// <summary>
        /// Created with the element and exposed read-only, so callers cannot replace the instance
        /// and can only change its RealCount.
        /// </summary>
        private SummaryData m_SummaryData = new SummaryData();

        #endregion

        #region Public Constructor
        /// <summary>
        /// 格位元素
        /// </summary>
        /// <param name="settings">设置信息</param>
        public AbstractElement(string[] settings)
        {
            // settings must not be null. With fewer than two entries every field keeps its
            // default: Name is null and Row, Col and Sheet are 0.
            if (settings.Length >= 2)
            {
                // Name keeps the case it was given; the builders lower-case only copies of it when
                // they match it.
                m_Name = settings[0];
                // Row, column and sheet must be integer text, or int.Parse throws FormatException.
                // A missing column or sheet stays 0.
                this.Row = int.Parse(settings[1]);
                this.Col = settings.Length >= 3 ? int.Parse(settings[2]) : 0;
                this.Sheet = settings.Length >= 4 ? int.Parse(settings[3]) : 0;
                // The mask and the privilege name are optional and stay null when absent. For
                // example, ["OA-1", "4", "2", "0", m, p] gives Row 4, Col 2 and Sheet 0, with the
                // row placed before the column in this layout.
                if (settings.Length >= 5)
                {
                    m_PropertyMask = settings[4];
                }
                if (settings.Length >= 6)
                {
                    m_CellPrivilegeName = settings[5];
                }
            }
        }
        #endregion

        #region  Public
        /// <summary>
        /// 格位元素名称
        /// </summary>
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        /// <summary>
        /// 行
        /// </summary>
        public int Row
        {
            get
            {
                return m_Row;
            }
            set
            {
                m_Row = value;
            }
        }
        /// <summary>
        /// 列
        /// </summary>
        public int Col
        {
            get
            {
                return m_Col;
            }
            set
            {
                m_Col = value;
            }
        }
        /// <summary>
        /// Sheet
        /// </summary>
        public int Sheet
        {
            get
            {
                return m_Sheet;
            }
            set
            {
                m_Sheet = value;
            }
        }
        /// <summary>
        /// 属性掩码
        /// </summary>
        public string PropertyMask
        {
            get
            {
                return m_PropertyMask;
            }
            set
            {
                m_PropertyMask = value;
            }
        }
        /// <summary>
        /// 权限名
        /// </summary>
        public string CellPrivilegeName
        {
            get
            {
                return m_CellPrivilegeName;

            }
            set
            {
                m_CellPrivilegeName = value;
            }
        }
        /// <summary>
        /// 是否引用了外部数据定义
        /// </summary>
        public bool HasCellSet
        {
            get
            {
                return m_HasCellSet;
            }
            set
            {
                m_HasCellSet = value;
            }
        }
        /// <summary>
        /// 重写ToString方法，输出属性值
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Fields appear as name, row, column, sheet, mask and privilege, each in double angle
            // brackets. A null mask or privilege appends nothing and leaves an empty <<>> pair.
            // Unlike CellExample, the row comes before the column here.
            StringBuilder sb = new StringBuilder();
            sb.Append("<<").Append(this.Name).Append(">>");
            sb.Append("<<").Append(this.Row).Append(">>");
            sb.Append("<<").Append(this.Col).Append(">>");
            sb.Append("<<").Append(this.Sheet).Append(">>");
            sb.Append("<<").Append(this.PropertyMask).Append(">>");
            sb.Append("<<").Append(this.CellPrivilegeName).Append(">>");

            return sb.ToString();
        }
        /// <summary>
        /// 指令
        /// </summary>
        public AbstractCommand Command
        {
            get
            {
                return m_Command;
            }
            set
            {
                m_Command = value;
            }
        }
        /// <summary>
        /// 执行指令
        /// </summary>
        /// <param name="execType">执行方式</param>
        public void ExecCommand(int col, int row, int sheet, CommandExecType execType)
        {
            // With no command the call does nothing. The coordinates passed in are forwarded as
            // given, not taken from this element's own Row, Col and Sheet, and the argument order
            // here is col, row, sheet.
            if (this.Command != null)
            {
                this.Command.Exec(new CellCommandEventArgs(this, col, row, sheet, execType));
            }
        }

        public SummaryData SummaryData
        {
            get
            {
                return m_SummaryData;
            }
        }

        #endregion
    }
}
