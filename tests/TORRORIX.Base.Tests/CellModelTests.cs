/*
 * Checks the CELL element and command builders: which name prefixes and field counts yield an
 * element or a command, and that an element runs its command with the column, row and sheet it is
 * given.
 */
using TORRORIX.Base.CELL.CellCommands;
using TORRORIX.Base.CELL.CellElements;
using Xunit;

namespace TORRORIX.Base.Tests
{
    public class CellModelTests
    {
        [Fact]
        public void ElementBuilderMakesPageAndGroupElements()
        {
            // A PG name with two more fields gives a page element whose ToString wraps each field
            // in double angle brackets.
            PGElement pg = Assert.IsType<PGElement>(CellElementBuilder.CreateElement(new[] { "PG-3", "010", "admin" }));
            Assert.Equal("<<PG-3>><<010>><<admin>>", pg.ToString());
            // A lowercase name with a leading dash still yields a group element.
            Assert.IsType<SGElement>(CellElementBuilder.CreateElement(new[] { "-sg-1", "000" }));
            Assert.Null(CellElementBuilder.CreateElement(new[] { "OA-1", "000" }));
            // A name with no further fields gives null.
            Assert.Null(CellElementBuilder.CreateElement(new[] { "PG-1" }));
        }

        [Fact]
        public void CommandBuilderMakesCommandsThatElementsRun()
        {
            Assert.IsType<DSCommand>(CellCommandBuilder.CreateCommand(new[] { "PG-1", "DS", "a" }));
            Assert.Null(CellCommandBuilder.CreateCommand(new[] { "PG-1", "XX" }));
            Assert.Null(CellCommandBuilder.CreateCommand(new[] { "PG-1" }));

            AbstractCellElement element = CellElementBuilder.CreateElement(new[] { "SG-2", "010" });
            FLCommand command = Assert.IsType<FLCommand>(CellCommandBuilder.CreateCommand(new[] { "SG-2", "fl", "x", "y" }));
            Assert.Equal(new[] { "x", "y" }, command.CellCommandParameters);
            element.CellCommand = command;
            CellElementEventArgs seen = null;
            command.OnExec += delegate(CellElementEventArgs e) { seen = e; };
            // The arguments arrive in order as Col, Row and Sheet: 4, 6 and 1.
            element.ExecCommand(4, 6, 1);
            Assert.Same(element, seen.Element);
            Assert.Equal(4, seen.Col);
            Assert.Equal(6, seen.Row);
            Assert.Equal(1, seen.Sheet);
        }
    }
}
