/*
 * Embedded command for a multi-condition summary that reads up to five '_'-separated parameters
 * into filter fields once, in the constructor. Its handlers run on right click, recalculation and
 * edit finish. GetItemName falls back to the OnGetItemName event when the first parameter gives no
 * item name. For example "ILCI_ZK:Depth_1-5_opt_x_in:AbC" gives ItemType ZK, name Depth, NO 1-5,
 * OptionType OPT, Option x, CheckType IN and CheckString abc.
 */
using System;
using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL.Embedded
{
    /// <summary>
    /// 多条件汇总
    /// </summary>
    public class CmdILCI : EmbeddedCommandBase
    {
        private string m_ItemType;
        /// <summary>
        /// 用于过滤的项目类型
        /// </summary>
        public string ItemType
        {
            get { return m_ItemType; }
            set { m_ItemType = value; }
        }

        private string m_ItemName;
        /// <summary>
        /// 指定用于过滤的项目名
        /// </summary>
        public string GetItemName(int col,int row, int sheet)
        {
            // A name taken from the command wins. Only when it is null or empty are the cell
            // coordinates passed to the event, and with no subscriber the result is null.
            if (string.IsNullOrEmpty(m_ItemName))
            {//为空时通过公式获取
                if (OnGetItemName != null) { return OnGetItemName(col, row, sheet); }
                return null;
            }
            return m_ItemName;
        }

        /// <summary>
        /// Handlers receive the column, row and sheet given to GetItemName and return the item name
        /// for that cell.
        /// </summary>
        public delegate string GetItemNameEventHandler(int col, int row, int sheet);

        public event GetItemNameEventHandler OnGetItemName;


        private string m_NO;
        /// <summary>
        /// 用于过滤的编号范围
        /// </summary>
        public string NO
        {
            get { return m_NO; }
            set { m_NO = value; }
        }

        private string m_OptionType;
        /// <summary>
        /// 用于过滤的选项类型
        /// </summary>
        public string OptionType
        {
            get { return m_OptionType; }
            set { m_OptionType = value; }
        }

        private string m_Option;
        /// <summary>
        /// 用于过滤的选项
        /// </summary>
        public string Option
        {
            get { return m_Option; }
            set { m_Option = value; }
        }

        private string m_CheckType;
        /// <summary>
        /// 判断检验值掩码中是否包含选项值的方法
        /// </summary>
        public string CheckType
        {
            get { return m_CheckType; }
            set { m_CheckType = value; }
        }

        private string m_CheckString;
        /// <summary>
        /// 用于检验是否包含选项值的掩码字符
        /// </summary>
        public string CheckString
        {
            get { return m_CheckString; }
            set { m_CheckString = value; }
        }

        public CmdILCI(string str_command)
            : base(str_command)
        {
            AllowExecType = CommandExecType.MouseRightClick | CommandExecType.ReCalculate | CommandExecType.EditFinish;

            if (this.Parameters.Count >= 1)
            {
                string value = this.Parameters[0];
                // The first two characters choose the item type without regard to case: "zk..."
                // gives ZK, and any other prefix gives YB.
                string typePrefix = value.Substring(0, 2);
                m_ItemType = "YB";
                if (typePrefix.ToUpper() == "ZK")
                {
                    m_ItemType = "ZK";
                }
                // The third character is skipped as a separator, so "YB:Width" yields the name
                // Width, while "ZK" or "ZK:" leave the name unset and GetItemName asks the event.
                if (value.Length > 3)
                {
                    m_ItemName = value.Substring(3);
                }
            }
            if (Parameters.Count >= 2)
            {
                m_NO = this.Parameters[1];
            }
            if (Parameters.Count >= 3)
            {
                m_OptionType = this.Parameters[2].ToUpper();
            }
            if (Parameters.Count >= 4)
            {
                m_Option = this.Parameters[3];
            }
            if (Parameters.Count >= 5)
            {
                string value = this.Parameters[4];
                // Only the first two pieces of the split are used, so "IN:ab:cd" gives CheckType
                // IN and CheckString ab.
                string[] strs = value.Split(':');
                m_CheckType = strs[0].ToUpper();
                m_CheckString = strs[1].ToLower();
            }
        }
    }
}
