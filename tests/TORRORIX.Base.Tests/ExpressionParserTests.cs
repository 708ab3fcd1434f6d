/*
 * Evaluate returns a double and gives NaN for a malformed expression. EvaluateS returns the result
 * as text such as 7 or 2.5, and an empty string when the input does not parse.
 */
using TORRORIX.Base.Utilities;
using Xunit;

namespace TORRORIX.Base.Tests
{
    public class ExpressionParserTests
    {
        [Fact]
        public void EvaluatesAGoodExpressionAndRejectsAMalformedOne()
        {
            Assert.Equal(-2.5, ExpressionParser.Evaluate(" -(1 + 2) * 3 / 6 - 1"));
            Assert.Equal("7", ExpressionParser.EvaluateS("1 + 2 * 3"));
            Assert.Equal("2.5", ExpressionParser.EvaluateS("(2 + 3) / 2"));
            Assert.True(double.IsNaN(ExpressionParser.Evaluate("2 * (3 + ")));
            Assert.Equal("", ExpressionParser.EvaluateS("2 3"));
        }
    }
}
