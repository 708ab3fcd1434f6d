/*
 * Embedded command whose handlers run only for ReCalculate occasions. It parses its first
 * parameter into one or two sampling modes and its second into a minimum. The first parameter is
 * split on '|', and each part is classified the same way: percent sign first, then colon, then the
 * letters A, N or V. The second part is used only when there are exactly two parts. For example
 * "ILMIN_30%|A:2_5" gives mode 1 Mode_PC with "30", mode 2 Mode_A with "2", HasMoreSamplingMode
 * true and Min 5.
 */
using System;
using TORRORIX.Base.CELL.Components;


namespace TORRORIX.Base.CELL.Embedded
{
    #region 生成抽样查询编号

    /// <summary>
    /// 生成抽样查询编号
    /// </summary>
    public class CmdILMIN : EmbeddedCommandBase
    {
        #region 属性
        /// <summary>
        /// Becomes true only when the first parameter holds exactly two '|'-separated parts.
        /// </summary>
        private bool m_HasMoreSamplingMode = false;
        /// <summary>
        /// Modes that are not set keep the enum default Mode_N, value 0, and parameters that are
        /// not set stay null.
        /// </summary>
        private SamplingMode m_SamplingMode1;
        private string m_Mode1_Parameter;
        private SamplingMode m_SamplingMode2;
        private string m_Mode2_Parameter;
        private int m_min;

        public CmdILMIN(string str_command)
            : base(str_command)
        {
            AllowExecType = CommandExecType.ReCalculate;
            if (Parameters.Count >= 1)
            {
                string samplingModes = Parameters[0];
                // With three or more parts the command stays single-mode, and every part after the
                // first is ignored.
                string[] strs = samplingModes.Split('|');
                string value1 = strs[0];
                if (value1.Contains("%"))
                {
                    // The percent check comes before the colon check, so any part containing '%'
                    // is a percentage; Trim removes '%' only at the ends, so "30%" becomes "30".
                    SamplingMode1 = SamplingMode.Mode_PC;
                    SamplingMode1_Parameter = value1.Trim('%');
                }
                else if (value1.Contains(":"))
                {
                    // Any part with a colon becomes Mode_A, whatever its prefix. The parameter is
                    // the text between the first and second colon, so "A:2" and "X:2:9" both give
                    // "2".
                    SamplingMode1 = SamplingMode.Mode_A;
                    SamplingMode1_Parameter = value1.Split(':')[1];
                }
                else
                {
                    // Letters match without regard to case; any other text leaves the mode as it
                    // was, which for a new command is Mode_N.
                    switch (value1.ToUpper())
                    {
                        case "A"://关键点序列查询
                            SamplingMode1 = SamplingMode.Mode_A;
                            // A bare "A" leaves the parameter null, unlike the "A:n" form.
                            SamplingMode1_Parameter = null;
                            break;
                        case "N"://随机查询
                            SamplingMode1 = SamplingMode.Mode_N;
                            break;
                        case "V":
                            SamplingMode1 = SamplingMode.Mode_V;
                            break;
                    }
                }

                if (strs.Length == 2)
                {
                    m_HasMoreSamplingMode = true;
                    string value2 = strs[1];
                    if (value2.Contains("%"))//抽样百分比
                    {
                        SamplingMode2 = SamplingMode.Mode_PC;
                        SamplingMode2_Parameter = value2.Trim('%');
                    }
                    else if (value2.Contains(":"))//指定关键点序列查询
                    {

                        SamplingMode2 = SamplingMode.Mode_A;
                        SamplingMode2_Parameter = value2.Split(':')[1];
                    }
                    else
                    {
                        switch (value2.ToUpper())
                        {
                            case "A"://关键点序列查询
                                SamplingMode2 = SamplingMode.Mode_A;
                                SamplingMode2_Parameter = null;
                                break;
                            case "N"://随机查询
                                SamplingMode2 = SamplingMode.Mode_N;
                                break;
                            case "V":
                                SamplingMode2 = SamplingMode.Mode_V;
                                break;
                        }
                    }
                }
            }

            if (Parameters.Count >= 2)
            {
                // Empty or non-numeric text leaves Min 0, as does a missing second parameter.
                int.TryParse(Parameters[1], out m_min);
            }

        }

        /// <summary>
        /// 是否是混合抽样方式
        /// </summary>
        public bool HasMoreSamplingMode
        {
            get { return m_HasMoreSamplingMode; }
            set { m_HasMoreSamplingMode = value; }
        }
        /// <summary>
        /// 主抽样方式
        /// </summary>
        public SamplingMode SamplingMode1
        {
            get { return m_SamplingMode1; }
            set { m_SamplingMode1 = value; }
        }
        /// <summary>
        /// 主抽样参数
        /// </summary>
        public string SamplingMode1_Parameter
        {
            get { return m_Mode1_Parameter; }
            set { m_Mode1_Parameter = value; }
        }
        /// <summary>
        /// 辅助抽样方式
        /// </summary>
        public SamplingMode SamplingMode2
        {
            get { return m_SamplingMode2; }
            set { m_SamplingMode2 = value; }
        }
        /// <summary>
        /// 辅助抽样参数
        /// </summary>
        public string SamplingMode2_Parameter
        {
            get { return m_Mode2_Parameter; }
            set { m_Mode2_Parameter = value; }
        }
        /// <summary>
        /// 最小值
        /// </summary>
        public int Min
        {
            get { return m_min; }
            set { m_min = value; }
        }
        #endregion
    }
    #endregion
}
