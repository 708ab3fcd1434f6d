using System.Collections.Generic;

namespace TORRORIX.Base.Utilities
{
    public static class CommandLineArgs
    {
        private static List<string> parameterList = new List<string>();
        public static void SetCommandLineArgs(string[] args)
        {
            // Clearing first makes each call replace the earlier arguments instead of adding to
            // them.
            parameterList.Clear();
            foreach (string parameter in args)
            {
                parameterList.Add(parameter);
            }
        }

        /// <summary>
        /// Returns the live list, so callers that change it change the stored arguments.
        /// </summary>
        public static List<string> ParameterList
        {
            get
            {
                return parameterList;
            }
        }
    }
}
