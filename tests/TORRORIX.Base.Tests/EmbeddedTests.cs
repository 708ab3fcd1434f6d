/*
 * Checks how CellEmbeddedHelper.BuildCommand turns an embedded command string into a typed
 * command, how it splits the fields and changes their case, and that Exec raises OnExec for only
 * some execution types.
 */
using TORRORIX.Base.CELL.Components;
using TORRORIX.Base.CELL.Embedded;
using Xunit;

namespace TORRORIX.Base.Tests
{
    public class EmbeddedTests
    {
        [Fact]
        public void BuildCommandParsesEachKind()
        {
            // The prefix matches in any case. 20% before the bar gives Mode_PC with parameter 20.
            // A:3 after the bar gives a second mode, Mode_A, with parameter 3. The last field, 5,
            // becomes Min.
            CmdILMIN min = Assert.IsType<CmdILMIN>(CellEmbeddedHelper.BuildCommand("ilmin_20%|A:3_5"));
            Assert.Equal(SamplingMode.Mode_PC, min.SamplingMode1);
            Assert.Equal("20", min.SamplingMode1_Parameter);
            Assert.True(min.HasMoreSamplingMode);
            Assert.Equal(SamplingMode.Mode_A, min.SamplingMode2);
            Assert.Equal("3", min.SamplingMode2_Parameter);
            Assert.Equal(5, min.Min);

            // Fields split on underscores and colons. ItemType, OptionType and CheckType come back
            // uppercase and CheckString lowercase, while NO and Option keep their case.
            CmdILCI ci = Assert.IsType<CmdILCI>(CellEmbeddedHelper.BuildCommand("ILCI_zk:Pipe_7_s_Opt_x:Ab"));
            Assert.Equal("ZK", ci.ItemType);
            Assert.Equal("7", ci.NO);
            Assert.Equal("S", ci.OptionType);
            Assert.Equal("Opt", ci.Option);
            Assert.Equal("X", ci.CheckType);
            Assert.Equal("ab", ci.CheckString);

            CmdILDD dd = Assert.IsType<CmdILDD>(CellEmbeddedHelper.BuildCommand("ILDD_2_RL1_T_v"));
            // GroupName keeps prefix and number together as ILDD_2; only one RL field is
            // recognised, so SecondRL stays null.
            Assert.Equal("ILDD_2", dd.GroupName);
            Assert.Equal("RL1", dd.FirstRL);
            Assert.Null(dd.SecondRL);

            CmdILRL rl = Assert.IsType<CmdILRL>(CellEmbeddedHelper.BuildCommand("ILRL_a_b_3"));
            Assert.Equal("A", rl.Type);
            Assert.Equal("B", rl.Mode);
            Assert.Equal(3, rl.Repeat);

            // PI splits on dashes, not underscores, so x_y stays one parameter.
            CmdPI pi = Assert.IsType<CmdPI>(CellEmbeddedHelper.BuildCommand("PI-1-x_y"));
            Assert.Equal(new[] { "1", "x_y" }, pi.Parameters);
            // DT accepts both the underscore and the dash form.
            Assert.IsType<CmdDT>(CellEmbeddedHelper.BuildCommand("DT_5"));
            Assert.IsType<CmdDT>(CellEmbeddedHelper.BuildCommand("DT-1-5"));
            Assert.IsType<CmdCATNO>(CellEmbeddedHelper.BuildCommand("CATNO-3"));
            // An unknown prefix yields null.
            Assert.Null(CellEmbeddedHelper.BuildCommand("XYZ_1"));
        }

        [Fact]
        public void ExecRunsOnlyForAllowedTypesAndToStringKeepsEmptyParameters()
        {
            EmbeddedCommandBase dt = CellEmbeddedHelper.BuildCommand("DT__5");
            int calls = 0;
            dt.OnExec += delegate(EmbeddedCommandEventArgs e) { calls++; };
            // Only one of these three calls raises OnExec.
            dt.Exec(new EmbeddedCommandEventArgs(dt, 1, 2, 0, CommandExecType.FillBatch));
            dt.Exec(new EmbeddedCommandEventArgs(dt, 1, 2, 0, CommandExecType.EditFinish));
            dt.Exec(new EmbeddedCommandEventArgs(dt, 1, 2, 0, CommandExecType.FillBatch | CommandExecType.ReCalculate));
            Assert.Equal(1, calls);
            // The empty field between the two underscores survives, so ToString rebuilds DT__5
            // unchanged.
            Assert.Equal("DT__5", dt.ToString());
        }
    }
}
