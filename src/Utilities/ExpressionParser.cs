/*
 * P/Invoke bindings to EXParserLib.dll: Evaluate turns an expression string into a double, and
 * EvaluateS turns it into a string.
 */
using System.Runtime.InteropServices;

namespace TORRORIX.Base.Utilities
{
    public static class ExpressionParser
    {
        [DllImport("EXParserLib.dll")]
        public extern static double Evaluate(string expressionString);

        [DllImport("EXParserLib.dll")]
        public extern static string EvaluateS(string expressionString);
    }
}
