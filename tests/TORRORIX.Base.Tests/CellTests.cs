/*
 * Tests CellInc against one text template with GlobalSet, CellAtb, CellSet and EF sections.
 * AssertTemplate holds the expected contents. It runs after loading from a file, after saving and
 * reloading, and after loading from the byte buffer, so every path must keep the same data. The
 * other tests create new elements and commands against the loaded keys and check which execution
 * types reach a command's OnExec.
 */
using System.IO;
using System.Text;
using TORRORIX.Base.CELL;
using TORRORIX.Base.CELL.Components;
using Xunit;

namespace TORRORIX.Base.Tests
{
    public class CellTests
    {
        /// <summary>
        /// Each line is one record of &lt;&lt;field&gt;&gt; groups, and each section opens with
        /// &lt;&lt;Name&gt;&gt; and closes with &lt;&lt;/Name&gt;&gt;. OA-1 and RL-1 have CellSet
        /// rows and HC-1 has none. XX-1 has a type no builder knows. The &lt;&lt;Stadard&gt;&gt;
        /// line is the one Standard is read from.
        /// </summary>
        private const string Template =
            "<<GlobalSet>>\r\n" +
            "<<DBID>><<12>>\r\n<<Name>><<混凝土试块>>\r\n<<Stadard>><<GB1>>\r\n" +
            "<<HeaderArea>><<A1>><<D3>>\r\n<<BodyArea>><<A4>><<H20>>\r\n<<GB50300-2013>><<Y>>\r\n" +
            "<</GlobalSet>>\r\n" +
            "<<CellAtb>>\r\n" +
            "<<OA-1>><<3>><<2>><<0>><<010>><<>>\r\n" +
            "<<RL-1>><<5>><<4>><<1>><<010>><<admin>>\r\n" +
            "<<HC-1>><<6>><<1>><<0>><<000>><<>>\r\n" +
            "<<XX-1>><<7>><<1>><<0>><<000>><<>>\r\n" +
            "<</CellAtb>>\r\n" +
            "<<CellSet>>\r\n" +
            "<<OA-1>><<OA>><<p1>>\r\n" +
            "<<RL-1>><<RL>><<1>><<2>><<A>>\r\n" +
            "<<RL-1>><<RL>><<2>><<3>><<B>>\r\n" +
            "<</CellSet>>\r\n" +
            "<<EF>>\r\n<<3>><<5>><<0>>\r\n<<4>><<6>><<1>>\r\n<</EF>>\r\n";

        private static void AssertTemplate(CellInc inc)
        {
            Assert.Equal("12", inc.GlobalSet.DBID);
            Assert.Equal("混凝土试块", inc.GlobalSet.Name);
            Assert.Equal("GB1", inc.GlobalSet.Standard);
            Assert.Equal("H20", inc.GlobalSet.BodyArea.BR);
            Assert.Equal("A1", inc.GlobalSet.HeaderArea.TL);
            // FooterArea stays null because the template has no footer line. The <<Y>> flag after
            // GB50300-2013 makes that property true.
            Assert.Null(inc.GlobalSet.FooterArea);
            Assert.True(inc.GlobalSet.GB50300_2013);

            // Lookups use lowercase keys although the template writes uppercase names.
            Assert.IsType<OAElement>(inc.CellAtb["oa-1"]);
            Assert.IsType<HCElement>(inc.CellAtb["hc-1"]);
            // The unknown XX type is kept as an UnknownElement rather than dropped.
            Assert.IsType<UnknownElement>(inc.CellAtb["xx-1"]);
            // The CellSet line OA-1, OA, p1 gives a command whose Parameters are the fields after
            // name and type: just p1.
            OACommand oa = Assert.IsType<OACommand>(inc.CellAtb["oa-1"].Command);
            Assert.Equal(new[] { "p1" }, oa.Parameters);
            Assert.True(inc.CellAtb["oa-1"].HasCellSet);
            Assert.False(inc.CellAtb["hc-1"].HasCellSet);

            // From the CellAtb row 5, 4, 1 the element takes Row 5 then Col 4, so row comes before
            // column. Each of the two CellSet rows adds a command. Command is the last one, and
            // its fourth field 3 becomes DataSeries.
            RLElement rl = Assert.IsType<RLElement>(inc.CellAtb["rl-1"]);
            Assert.Equal(5, rl.Row);
            Assert.Equal(4, rl.Col);
            Assert.Equal("admin", rl.CellPrivilegeName);
            Assert.Equal(2, rl.Commands.Count);
            Assert.Equal(3, ((RLCommand)rl.Commands[1]).DataSeries);
            Assert.Same(rl.Commands[1], rl.Command);

            Assert.Equal(2, inc.CellExampleSet.Count);
            Assert.Equal(4, inc.CellExampleSet[1].Col);
            Assert.Equal(1, inc.CellExampleSet[1].Sheet);
        }

        [Fact]
        public void TemplateRoundTripsThroughFileAndBuffer()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, Template, Encoding.UTF8);
            CellInc inc = new CellInc();
            inc.LoadInc(file);
            AssertTemplate(inc);

            string saved = Path.GetTempFileName();
            inc.SaveToInc(saved);
            CellInc fromFile = new CellInc();
            fromFile.LoadInc(saved);
            AssertTemplate(fromFile);

            byte[] buffer = fromFile.GetBuffer();
            // The last byte must be non-zero, so the buffer ends without a zero terminator.
            Assert.NotEqual(0, buffer[buffer.Length - 1]);
            CellInc fromBytes = new CellInc();
            fromBytes.LoadInc(buffer);
            AssertTemplate(fromBytes);
            // Loading a buffer and taking it again must give identical bytes.
            Assert.Equal(buffer, fromBytes.GetBuffer());
        }

        [Fact]
        public void NewElementsTakeTheNextFreeKeyAndGetTheirCommands()
        {
            CellInc inc = new CellInc();
            inc.LoadIncString(Template);
            int num;
            // oa-1 is taken, so the next free OA number is 2; num returns it, the name becomes
            // OA-2 and the given row 8 is kept.
            AbstractElement oa = ElementBuilder.CreateElement(inc.CellAtb, "oa", 8, 2, 0, null, out num);
            Assert.Equal("OA-2", oa.Name);
            Assert.Equal(2, num);
            Assert.Equal(8, oa.Row);
            Assert.True(oa.HasCellSet);
            // Type names are accepted in either case.
            Assert.IsType<OBElement>(ElementBuilder.CreateElement(inc.CellAtb, "OB", 1, 1, 0, null, out num));
            // For PI the extra text follows the number, as in PI-1-abc. For DT an empty extra text
            // gives DT-1-5 and no CellSet.
            Assert.Equal("PI-1-abc", ElementBuilder.CreateElement(inc.CellAtb, "pi", 1, 1, 0, "abc", out num).Name);
            AbstractElement dt = ElementBuilder.CreateElement(inc.CellAtb, "dt", 1, 1, 0, "", out num);
            Assert.Equal("DT-1-5", dt.Name);
            Assert.False(dt.HasCellSet);
            // Creating an HC element this way gives null.
            Assert.Null(ElementBuilder.CreateElement(inc.CellAtb, "hc", 1, 1, 0, null, out num));

            inc.CellAtb.Add("oa-2", oa);
            // An added element without a Command makes SaveToInc throw, so a command must be set
            // before saving.
            Assert.Throws<System.NullReferenceException>(() => inc.SaveToInc(Path.GetTempFileName()));
            oa.Command = CommandBuilder.CreateCommand(new[] { oa.Name, "OA", "x" }, "oa");
            Assert.Equal("<<OA-2>><<OA>><<x>>", oa.Command.ToString());
            // The type argument matches in any case, and hc has no command kind, so it gives null.
            Assert.IsType<PICommand>(CommandBuilder.CreateCommand(new[] { "PI", "1" }, "PI"));
            Assert.Null(CommandBuilder.CreateCommand(new[] { "HC", "1" }, "hc"));
        }

        [Fact]
        public void ExecCommandReachesOnExecOnlyForAllowedTypes()
        {
            // This overload builds a standalone element from CellAtb-style fields, without a
            // CellAtb to number against.
            AbstractElement element = ElementBuilder.CreateElement(new[] { "OA-1", "3", "2", "0" });
            element.Command = new OACommand(new[] { "OA-1", "OA" });
            CellCommandEventArgs seen = null;
            int calls = 0;
            element.Command.OnExec += delegate(CellCommandEventArgs e) { seen = e; calls++; };

            // A mask holding Set and Clear reaches OnExec once. Save alone and Collect with Save
            // reach it not at all, so the call count stays 1.
            element.ExecCommand(7, 9, 1, CommandExecType.Set | CommandExecType.Clear);
            Assert.Equal(1, calls);
            Assert.Same(element, seen.Element);
            Assert.Equal(7, seen.Col);
            Assert.Equal(9, seen.Row);
            Assert.Equal(1, seen.Sheet);

            element.ExecCommand(7, 9, 1, CommandExecType.Save);
            element.ExecCommand(7, 9, 1, CommandExecType.Collect | CommandExecType.Save);
            Assert.Equal(1, calls);
        }
    }
}
