/*
 * Embedded command for batch fill and edit finish whose settings are read on demand, by position,
 * from the '_'-separated parameters through GetParameter. Parameter 9 switches the layout. When it
 * is "DV", slots 10 and 11 hold design-value data, and the auto-fill digits, minimum and maximum
 * move from slots 9 to 11 up to slots 12 to 14.
 */
using TORRORIX.Base.CELL.Components;

namespace TORRORIX.Base.CELL.Embedded
{
    /// <summary>
    /// 填充值，并绑定关键点
    /// </summary>
    public class CmdILDD : EmbeddedCommandBase
    {
        public CmdILDD(string str_command)
            : base(str_command)
        {
            AllowExecType = CommandExecType.FillBatch | CommandExecType.EditFinish;
        }

        /// <summary>
        /// The index is zero-based: index 3 needs at least four parameters, and otherwise null is
        /// returned instead of an error.
        /// </summary>
        private string GetParameter(int index)
        {
            if (this.Parameters.Count >= index + 1)
            {
                return this.Parameters[index];
            }
            return null;
        }

        public string GroupName
        {
            // Joins the command name and the group index, so "ILDD_2_..." gives "ILDD_2", and a
            // missing or non-numeric index gives "ILDD_0".
            get { return string.Format("{0}_{1}",this.Name ,this.GroupIndex); }
        }

        public int GroupIndex
        {
            get { int i = 0; int.TryParse(GetParameter(0), out i); return i; }
        }
        public string FirstRL
        {
            get { return GetParameter(1); }
        }
        public string FirstIndexType
        {
            get { return GetParameter(2); }
        }
        public string FirstValue
        {
            get { return GetParameter(3); }
        }
        public string SecondRL
        {
            get { return GetParameter(4); }
        }
        public string SecondIndexType
        {
            get { return GetParameter(5); }
        }
        public string SecondValue
        {
            get { return GetParameter(6); }
        }
        public string GB
        {
            get { return GetParameter(7); }
        }
        public string QB
        {
            get { return GetParameter(8); }
        }
        public bool HasDV
        {
            // The comparison ignores case, so "dv" also counts; a missing slot gives null, which
            // never equals "DV".
            get { return string.Compare(GetParameter(9), "DV", true) == 0; }
        }
        public string DesignValueIndexType
        {
            get { if (HasDV) { return GetParameter(10); } return null; }
        }
        public string DesignValue
        {
            get { if (HasDV) { return GetParameter(11); } return null; }
        }
        public int AutoFillDecimalDigits
        {
            get
            {
                int r = 0;
                // Without DV, slots 9 to 11 holding "2", "0.5" and "3" give 2 digits, a minimum of
                // 0.5 and a maximum of 3; with DV the same values sit in slots 12 to 14.
                if (HasDV)
                {
                    int.TryParse(GetParameter(12), out r);
                }
                else
                {
                    int.TryParse(GetParameter(9), out r);
                }
                return r;
            }
        }

        public double? AutoFillMin
        {
            get
            {
                string strValue = null;
                if (HasDV)
                {
                    strValue = GetParameter(13);
                }
                else
                {
                    strValue = GetParameter(10);
                }

                // A missing or empty slot means no bound and returns null. Text that fails to
                // parse returns 0, because TryParse leaves result at 0.
                if (string.IsNullOrEmpty(strValue)) return null;

                double result = 0;
                double.TryParse(strValue, out result);
                return result;
            }
        }
        public double? AutoFillMax
        {
            get
            {
                string strValue = null;
                if (HasDV)
                {
                    strValue = GetParameter(14);
                }
                else
                {
                    strValue = GetParameter(11);
                }

                if (string.IsNullOrEmpty(strValue)) return null;

                double result = 0;
                double.TryParse(strValue, out result);
                return result;
            }
        }
    }
}
