/*
 * Embedded command for CreateRaw occasions that stores up to three '_'-separated parameters as
 * Type, Mode and Repeat; for example "ILRL_p2_a_5" gives Type P2, Mode A and Repeat 5.
 */
using System;
using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL.Embedded
{
    /// <summary>
    /// 生成原始记录记录列表
    /// </summary>
    public class CmdILRL:EmbeddedCommandBase
    {
        private string m_Type;
        /// <summary>
        /// 精度参数
        /// </summary>
        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        /// <summary>
        /// Stays "V" unless a second parameter is given, and that parameter is then upper-cased.
        /// </summary>
        private string m_Mode = "V";
        public string Mode
        {
            get { return m_Mode; }
            set { m_Mode = value; }
        }

        /// <summary>
        /// 行数
        /// </summary>
        private int m_Repeat;
        public int Repeat
        {
            get { return m_Repeat; }
            set { m_Repeat = value; }
        }

        public CmdILRL(string str_command)
            : base(str_command)
        {
            AllowExecType = CommandExecType.CreateRaw;
            if (Parameters.Count >= 1)
            {
                m_Type = Parameters[0].ToUpper();
            }
            if (Parameters.Count >= 2)
            {
                m_Mode = Parameters[1].ToUpper();
            }
            if (Parameters.Count >= 3)
            {
                // Non-numeric or empty text leaves Repeat at 0, the same as a missing third
                // parameter.
                int.TryParse(Parameters[2], out m_Repeat);
            }
        }
    }
}
