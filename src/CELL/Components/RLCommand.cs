using System;

namespace TORRORIX.Base.CELL.Components
{
    public class RLCommand : AbstractCommand
    {
        public RLCommand(string[] settings)
            : base(settings)
        {
        }

        /// <summary>
        /// Parameter 0 is settings entry 2. A missing position gives null.
        /// </summary>
        private string GetParameter(int index)
        {
            if (Parameters.Count - 1 >= index)
            {
                return Parameters[index];
            }
            return null;
        }

        /// <summary>
        /// int.Parse throws ArgumentNullException when the parameter is absent and FormatException
        /// when it is not a number.
        /// </summary>
        public int Index
        {
            get { return int.Parse(this.GetParameter(0)); }
        }

        /// <summary>
        /// Same parse rules as Index.
        /// </summary>
        public int DataSeries
        {
            get { return int.Parse(this.GetParameter(1)); }
        }

        public string FirstRL
        {
            get { return this.GetParameter(2); }
        }

        public string FirstIndexType
        {
            get { return this.GetParameter(3); }
        }

        public string FirstValue
        {
            get { return this.GetParameter(4); }
        }

        public string SecondRL
        {
            get { return this.GetParameter(5); }
        }

        public string SecondIndexType
        {
            get { return this.GetParameter(6); }
        }

        public string SecondValue
        {
            get { return this.GetParameter(7); }
        }

        public string GB
        {
            get { return this.GetParameter(8); }
        }

        public string QB
        {
            get { return this.GetParameter(9); }
        }
    }
}
