/*
 * Runs the program in-process as a fresh install with two customize tools. Echo is a shell script
 * that writes "ran" to a temporary file, and Bad points to a program that does not exist. The
 * tests then drive the main window, the option dialog and the toolbar as a user would. The fixture
 * is built once, and every test shares its MainForm.Instance, so tests undo the visibility changes
 * they make. Parallel runs are off because the tests share that window, the config files and the
 * log. CloseMessageBoxes lets a test click through code that opens modal message boxes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TORRORIX.Base.Command;
using TORRORIX.Base.Config;
using TORRORIX.Base.Config.CustomizeTool;
using TORRORIX.Base.Dialogs;
using TORRORIX.Base.StatusBar;
using TORRORIX.Base.ToolBar;
using TORRORIX.Base.Utilities;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORRORIX.Base.Tests
{
    /// <summary>
    /// Lays out the program's files as a fresh install with two tools, then opens the main window
    /// the way the start does.
    /// </summary>
    public class MainWindowFixture
    {
        /// <summary>
        /// A unique path per fixture, so a file left by an earlier run cannot make the Echo check
        /// pass.
        /// </summary>
        public readonly string ScriptOutput = Path.Combine(Path.GetTempPath(), "customize_tool_" + Guid.NewGuid().ToString("N"));

        public MainWindowFixture()
        {
            // The Echo tool's command starts with %AppDir%, and it runs only if that expands to
            // this folder.
            string script = Path.Combine(FilePath.ApplicationPath, "customize_tool_test.sh");
            File.WriteAllText(script, "#!/bin/sh\necho ran > \"$1\"\n");
            // The script needs its execute bit to start, and chmod assumes a Unix-like system.
            Process.Start("chmod", "+x " + script).WaitForExit();
            File.WriteAllText(Path.Combine(FilePath.ConfigPath, "user_tools.xml"),
                "<Tools><ToolItem><Name>Echo</Name><Command>%AppDir%/customize_tool_test.sh</Command><Arguments>" + ScriptOutput + "</Arguments></ToolItem>" +
                "<ToolItem><Name>Bad</Name><Command>/no/such/tool</Command><Arguments /></ToolItem></Tools>");
            // Removing the saved configurations means startup loads no options left from an
            // earlier run.
            File.Delete(FilePath.ConfigurationsFile);
            MainForm.Instance.Show();
            // Pumps pending messages so the window finishes showing before any test touches it.
            Application.DoEvents();
        }

        /// <summary>
        /// Closes every message box that the action opens, and returns how many there were.
        /// </summary>
        public static int CloseMessageBoxes(Action action)
        {
            int closed = 0;
            // A Windows Forms timer ticks on the UI thread while a modal box runs its own message
            // loop, so a tick can close the box that action is blocked in.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Matched by type name. The break closes one box per tick and stops
                    // enumerating OpenForms once it has changed.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        closed++;
                        form.Close();
                        break;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopped in finally so a failing action leaves no timer running into later tests.
                timer.Stop();
            }
            return closed;
        }
    }

    public class ProgramTests : IClassFixture<MainWindowFixture>
    {
        private readonly MainWindowFixture fixture;

        public ProgramTests(MainWindowFixture fixture)
        {
            this.fixture = fixture;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls and takes the first match; a missing name throws
            // IndexOutOfRangeException.
            return (T)parent.Controls.Find(name, true)[0];
        }

        private static OptionDialog OpenOptions(out ListBox pages)
        {
            OptionDialog dialog = new OptionDialog();
            // Show rather than ShowDialog, so the test keeps running and can set controls and
            // click buttons on the open dialog.
            dialog.Show();
            pages = Find<ListBox>(dialog, "lbxPages");
            return dialog;
        }

        [Fact]
        public void WindowHasAToolbarButtonAndAToolsMenuItemPerTool()
        {
            MainForm form = MainForm.Instance;
            Assert.StartsWith(ApplicationInfo.ApplicationName, form.Text);
            // Two tools give exactly two toolbar items, so the builder adds nothing besides tool
            // buttons.
            Assert.Equal(2, form.toolBar.Items.Count);
            Assert.Equal("Echo", form.toolBar.Items[0].Text);
            Assert.IsType<ButtonItem>(form.toolBar.Items[1]);
            Assert.Equal("工具(&T)", form.menuTools.Text);
            // One item per tool, plus the separator and Options.
            Assert.Equal(CustomizeToolService.Tools.Count + 2, form.menuTools.DropDownItems.Count);
            Assert.Equal(CustomizeToolService.Tools[0].Name, form.menuTools.DropDownItems[0].Text);
            // StatusService.Init fills the Caps Lock and Insert labels at startup.
            Assert.Equal("小写", form.statusCapsLock.Text);
            Assert.Equal("插入", form.statusInsert.Text);
        }

        [Fact]
        public void LoadOptionsAppliesASavedHiddenToolbar()
        {
            // Only ShowToolbar is changed from the defaults, so after reloading the toolbar is
            // hidden and the status bar stays shown.
            Configurations saved = new Configurations();
            saved.ShowToolbar = false;
            saved.SaveToXml(FilePath.ConfigurationsFile);
            OptionService.LoadOptions();
            Assert.False(MainForm.Instance.toolBar.Visible);
            Assert.True(MainForm.Instance.statusBar.Visible);
            // Restored because later tests use the same window.
            MainForm.Instance.ToolbarVisible = true;
        }

        [Fact]
        public void GeneralPageHidesTheStatusbarAndOkWritesTheOptions()
        {
            ListBox pages;
            OptionDialog dialog = OpenOptions(out pages);
            // Page order follows the array built in the OptionDialog constructor.
            Assert.Equal(new[] { "常规", "表格", "备份", "汇总", "自定义工具" }, pages.Items.Cast<AbstractOptionPanel>().Select(p => p.Caption));
            Find<CheckBox>(dialog, "Statusbar").Checked = false;
            // OK both applies the change to the main window at once and writes ShowStatusbar into
            // the configurations file.
            Find<Button>(dialog, "btnOK").PerformClick();

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.False(MainForm.Instance.statusBar.Visible);
            Assert.Contains("<ShowStatusbar>false</ShowStatusbar>", File.ReadAllText(FilePath.ConfigurationsFile));
            MainForm.Instance.StatusbarVisible = true;
        }

        [Fact]
        public void BackupPageWithAMissingFolderKeepsTheDialogOpen()
        {
            ListBox pages;
            OptionDialog dialog = OpenOptions(out pages);
            // The text typed on the backup page survives switching away, because pages are kept
            // rather than rebuilt.
            pages.SelectedIndex = 2;
            Find<TextBox>(dialog, "txtBackupPath").Text = "/no/such/folder";
            pages.SelectedIndex = 0;
            // The backup page rejects the missing folder with one message box, so saving stops
            // there.
            int boxes = MainWindowFixture.CloseMessageBoxes(() => Find<Button>(dialog, "btnOK").PerformClick());

            Assert.Equal(1, boxes);
            Assert.True(dialog.Visible);
            // The refusing page is selected again for the user.
            Assert.Equal("备份", ((AbstractOptionPanel)pages.SelectedItem).Caption);
            // The rejected path never reaches the configurations.
            Assert.NotEqual("/no/such/folder", OptionService.ApplicationConfigurations.BackupPath);
            dialog.Close();
        }

        [Fact]
        public void CustomizeToolPageEditsAreSavedAndRebuildTheMenu()
        {
            ListBox pages;
            OptionDialog dialog = OpenOptions(out pages);
            pages.SelectedIndex = 4;
            ListBox tools = Find<ListBox>(dialog, "lbxTools");
            int count = tools.Items.Count;
            string first = tools.Items[0].ToString();
            // Two adds append 新工具-1 and then 新工具-2, and the second stays selected.
            Find<Button>(dialog, "btnAdd").PerformClick();
            Find<Button>(dialog, "btnAdd").PerformClick();
            Assert.Equal("新工具-2", tools.Items[count + 1].ToString());
            // Typing renames the selected tool, 新工具-2, and Up moves it from index count + 1 to
            // count.
            Find<TextBox>(dialog, "txtName").Text = "Renamed";
            Find<Button>(dialog, "btnUP").PerformClick();
            Assert.Equal("Renamed", tools.Items[count].ToString());
            tools.SelectedIndex = 0;
            Find<Button>(dialog, "btnDel").PerformClick();
            Find<Button>(dialog, "btnOK").PerformClick();

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            string[] names = CustomizeToolService.Tools.Select(t => t.Name).ToArray();
            // With count 2, the list goes Echo, Bad, Renamed, 新工具-1, and deleting Echo leaves
            // three names. Skip(1) then gives Renamed, 新工具-1.
            Assert.Equal(count + 1, names.Length);
            Assert.DoesNotContain(first, names);
            Assert.Equal(new[] { "Renamed", "新工具-1" }, names.Skip(count - 1));
            string saved = File.ReadAllText(Path.Combine(FilePath.ConfigPath, "user_tools.xml"));
            Assert.Contains("<Name>Renamed</Name>", saved);
            Assert.DoesNotContain("<Name>" + first + "</Name>", saved);
            ToolStripItemCollection menu = MainForm.Instance.menuTools.DropDownItems;
            // OK rebuilds the Tools menu with the tool items in the new order, followed by the
            // separator.
            Assert.Equal(names, menu.Cast<ToolStripItem>().Take(names.Length).Select(i => i.Text));
            Assert.IsType<ToolStripSeparator>(menu[names.Length]);

            dialog = OpenOptions(out pages);
            pages.SelectedIndex = 4;
            Find<Button>(dialog, "btnAdd").PerformClick();
            Find<Button>(dialog, "btnOK").PerformClick();
            // A second dialog starts from the saved list, so one more add gives count + 2.
            Assert.Equal(count + 2, CustomizeToolService.Tools.Count);

            dialog = OpenOptions(out pages);
            pages.SelectedIndex = 4;
            tools = Find<ListBox>(dialog, "lbxTools");
            tools.SelectedIndex = 0;
            // Deleting every tool and typing into the now-empty editor must not reach the saved
            // list when Cancel is pressed.
            while (tools.Items.Count > 0)
            {
                Find<Button>(dialog, "btnDel").PerformClick();
            }
            Find<TextBox>(dialog, "txtName").Text = "typed";
            Find<Button>(dialog, "btnCancel").PerformClick();
            Assert.Equal(count + 2, CustomizeToolService.Tools.Count);
        }

        [Fact]
        public void CustomizeToolCommandStartsItsProcessOrLogsTheFailure()
        {
            // The script runs in its own process, so the test waits up to 5 seconds (50 × 100 ms)
            // for its output file.
            MainForm.Instance.toolBar.Items[0].PerformClick();
            for (int i = 0; i < 50 && !File.Exists(fixture.ScriptOutput); i++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal("ran", File.ReadAllText(fixture.ScriptOutput).Trim());

            // Bad cannot start: exactly one error box appears and the failure, with the tool's
            // name, is written to the log.
            int boxes = MainWindowFixture.CloseMessageBoxes(() => MainForm.Instance.toolBar.Items[1].PerformClick());
            Assert.Equal(1, boxes);
            Assert.Contains("自定义工具“Bad”未能被执行！", File.ReadAllText(FilePath.LogFile));
        }

        [Fact]
        public void StatusServiceReachesTheStatusStrip()
        {
            MainForm form = MainForm.Instance;
            StatusService.SetMsg("就绪");
            StatusService.SeUserNO("user-7");
            Assert.Equal("就绪", form.statusMsg.Text);
            Assert.Equal("user-7", form.statusUserNO.Text);

            // ProgressBeginTask sets the message and the bar's maximum. ProgressEndTask sets the
            // closing message, resets the value to 0 and leaves the default cursor.
            StatusService.ProgressBeginTask("处理中", 10);
            Assert.Equal("处理中", form.statusMsg.Text);
            Assert.Equal(10, form.statusProgress.Maximum);
            StatusService.ProgressValue = 4;
            Assert.Equal(4, form.statusProgress.Value);
            StatusService.ProgressEndTask("完成");
            Assert.Equal("完成", form.statusMsg.Text);
            Assert.Equal(0, StatusService.ProgressValue);
            Assert.Equal(Cursors.Default, form.Cursor);

            form.statusDateTime.Text = "";
            Thread.Sleep(1500);
            // Nothing fills the clock label while no messages are pumped; after the 1.5 s sleep it
            // is still empty.
            Assert.Equal("", form.statusDateTime.Text);
            // Once DoEvents lets the message loop run, the label must fill within about 3 seconds.
            for (int i = 0; i < 30 && form.statusDateTime.Text == ""; i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            Assert.NotEqual("", form.statusDateTime.Text);
        }

        /// <summary>
        /// An AbstractCommand with no overrides, so only the base behaviour is exercised.
        /// </summary>
        private class TestCommand : AbstractCommand
        {
        }

        [Fact]
        public void ToolbarItemsRunTheirCommandAndFollowItsState()
        {
            TestCommand command = new TestCommand();
            int runs = 0;
            command.ExecuteCommand += delegate { runs++; };
            ButtonItem button = new ButtonItem(command);
            DropDownToolBarItem dropDown = new DropDownToolBarItem(command);
            ToolStrip strip = new ToolStrip();
            strip.Items.Add(button);
            strip.Items.Add(dropDown);

            button.PerformClick();
            dropDown.PerformButtonClick();
            // Clicking the button and the drop-down's button part each raise ExecuteCommand once.
            Assert.Equal(2, runs);

            // The new enabled and visible states reach both items at once, without a call to
            // Update.
            command.IsEnabled = false;
            command.IsVisible = false;
            Assert.False(button.Enabled);
            Assert.False(button.Available);
            Assert.False(dropDown.Available);
            Assert.False(dropDown.Enabled);

            command.IsChecked = true;
            command.IsVisible = true;
            // Update(true) carries IsChecked to the button, which also holds an image 24 pixels
            // wide.
            command.Update(true);
            Assert.True(button.Available);
            Assert.True(dropDown.Available);
            Assert.True(button.Checked);
            Assert.Equal(24, button.Image.Width);
        }
    }
}
