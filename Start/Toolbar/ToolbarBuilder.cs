/*
 * Fills a toolbar with one image-and-text button per customize tool, in the order
 * CustomizeToolService.Tools lists them.
 */
using System.Windows.Forms;
using TORRORIX.Base.Command;
using TORRORIX.Base.Config.CustomizeTool;
using TORRORIX.Base.ToolBar;

namespace Informant.TJ.Full.Toolbar
{
    /// <summary>
    /// 工具栏：每个自定义工具一个按钮，显示图标和名称
    /// </summary>
    public class ToolbarBuilder : AbstractToolbarProvider
    {
        public override void BuildToolbar(ToolStrip toolBar)
        {
            foreach (CustomizeToolItem item in CustomizeToolService.Tools)
            {
                CustomizeToolCommand command = new CustomizeToolCommand(item);
                // The toolbar label and the tooltip both reuse the menu text, so menu item, button
                // and tooltip show the same name.
                command.ToolbarText = command.MenuText;
                command.ToolTipText = command.MenuText;
                toolBar.Items.Add(new ButtonItem(command, ToolStripItemDisplayStyle.ImageAndText));
            }
        }
    }
}
