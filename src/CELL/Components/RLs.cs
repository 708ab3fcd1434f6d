/*
 * An element that holds a list of commands in addition to the single base command, and a command
 * whose parameters are read by position through typed properties. Parameters start after the name
 * and the verb, so parameter 0 is the third settings entry. The integer properties throw when
 * their parameter is missing or is not an integer, while the auto-fill properties fall back to
 * defaults.
 */
using System;
using System.Collections.Generic;

namespace TORRORIX.Base.CELL.Components
{
    #region RL

    public class RLElement : AbstractElement
    {
        /// <summary>
        /// CommandBuilder fills this list with one RLCommand per settings array for the element.
        /// </summary>
        private List<AbstractCommand> m_Commands = new List<AbstractCommand>();        
        public RLElement(string[] settings) : base(settings) { }
        /// <summary>
        /// 代码指令集合
        /// </summary>
        public List<AbstractCommand> Commands
        {
            get
            {
                return m_Commands;
            }
            set
            {
                m_Commands = value;
            }
        }
    }

    /// <summary>
    /// 代码指令
    /// </summary>
    public class RLCommand : AbstractCommand
    {

        public RLCommand(string[] settings) :
            base(settings)
        {            
        }

        private string GetParameter(int index)
        {
            // Returns null for any index at or beyond the count, so with 3 parameters index 3
            // gives null.
            if (Parameters.Count - 1 >= index)
                return Parameters[index];
            else
                return null;
        }
        public int Index
        {
            get
            {
                // int.Parse throws when the parameter is missing (null) or is not integer text.
                return int.Parse(GetParameter(0));
            }
        }

        public int DataSeries
        {
            get
            {
                return int.Parse(GetParameter(1));
            }
        }

        public string FirstRL
        {
            get
            {
                return GetParameter(2);
            }
        }

        public string FirstIndexType
        {
            get
            {
                return GetParameter(3);
            }
        }
        public string FirstValue
        {
            get
            {
                return GetParameter(4);
            }
        }

        public string SecondRL
        {
            get
            {
                return GetParameter(5);
            }
        }
        public string SecondIndexType
        {
            get
            {
                return GetParameter(6);
            }
        }
        public string SecondValue
        {
            get
            {
                return GetParameter(7);
            }
        }
        public string GB
        {
            get
            {
                return GetParameter(8);
            }
        }
        public string QB
        {
            get
            {
                return GetParameter(9);
            }
        }

        public int AutoFillDecimalDigits
        {
            get
            {
                int iDecimalDigits = 0;
                // TryParse leaves 0 when the value is missing or cannot be parsed, so the result
                // is then 0 digits.
                int.TryParse(GetParameter(10), out iDecimalDigits);
                return iDecimalDigits;
            }
        }

        public double? AutoFillMin
        {
            get
            {
                string strMin = GetParameter(11);
                // Missing or empty text means no minimum (null). Text that does not parse yields 0
                // rather than null: "1.5" gives 1.5 and "abc" gives 0, parsed with the current
                // culture.
                if (string.IsNullOrEmpty(strMin))
                {
                    return null;
                }

                double dMin = 0;
                double.TryParse(strMin, out dMin);
                return dMin;
            }
        }

        public double? AutoFillMax
        {
            get
            {
                // Follows the same rules as the minimum, using parameter 12.
                string strMax = GetParameter(12);
                if (string.IsNullOrEmpty(strMax))
                {
                    return null;
                }

                double dMax = 0;
                double.TryParse(strMax, out dMax);
                return dMax;
            }
        }
    }

    #endregion
}
