/*
 * Rebuilds the custom-tool items at the top of the main window's Tools menu from
 * CustomizeToolService.Tools.
 */
using System.Windows.Forms;
using TORRORIX.Base.Command;
using TORRORIX.Base.Config.CustomizeTool;

namespace TORRORIX.Base.Menu
{
    /// <summary>
    /// 菜单服务
    /// </summary>
    public static class MenuService
    {
        /// <summary>
        /// 按自定义工具重建“工具”菜单中的自定义工具项
        /// </summary>
        public static void UpdateCustomizeToolMenu()
        {
            ToolStripMenuItem menu = MainForm.Instance.menuTools;
            // Every item above the separator comes from the last build, so removing index 0 until
            // the separator is reached keeps the separator and the Options item.
            while (menu.DropDownItems.Count > 0 && menu.DropDownItems[0] != MainForm.Instance.menuToolsSeparator)
            {
                menu.DropDownItems.RemoveAt(0);
            }
            for (int i = 0; i < CustomizeToolService.Tools.Count; i++)
            {
                CustomizeToolCommand command = new CustomizeToolCommand(CustomizeToolService.Tools[i]);
                ToolStripMenuItem item = new ToolStripMenuItem(command.MenuText, command.GetImage(false));
                item.Click += delegate(object sender, System.EventArgs e) { command.Run(sender); };
                // Inserting at i keeps list order ahead of the separator; with two tools the menu
                // becomes tool 0, tool 1, separator, Options.
                menu.DropDownItems.Insert(i, item);
            }
            MainForm.Instance.menuToolsSeparator.Visible = CustomizeToolService.Tools.Count > 0;
        }
    }
}
