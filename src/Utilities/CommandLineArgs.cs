/*
 * Process-wide static holder for program arguments: SetCommandLineArgs clears and refills one
 * shared list, and ParameterList returns that same list instance to every caller.
 */
using System.Collections.Generic;

namespace TORRORIX.Base.Utilities
{
    public static class CommandLineArgs
    {
        private static List<string> parameterList = new List<string>();
        public static List<string> ParameterList
        {
            get { return parameterList; }
        }
        public static void SetCommandLineArgs(string[] args)
        {
            parameterList.Clear();
            foreach (var item in args)
            {
                parameterList.Add(item);
            }
        }
    }

}
