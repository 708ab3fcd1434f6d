/*
 * Fills a ToolStrip by handing it to the provider from AbstractToolbarProvider.Default, whose type
 * comes from the ToolbarProvider setting.
 */
using System.Windows.Forms;
using System.Timers;
using TORRORIX.Base.Command;
using TORRORIX.Base.StatusBar;
using TORRORIX.Base.Utilities;
namespace TORRORIX.Base.ToolBar
{
	/// <summary>
	/// ToolbarService 的摘要说明。
	/// </summary>
    public static class ToolbarService
	{
        public static void CreateToolbar(ToolStrip toolBar)
        {
            AbstractToolbarProvider.Default.BuildToolbar(toolBar);
        }
	}
}
