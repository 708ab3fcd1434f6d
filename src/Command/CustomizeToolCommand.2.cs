using System;
using TORRORIX.Base.Config.CustomizeTool;
using System.Diagnostics;
using System.Drawing;

namespace TORRORIX.Base.Command
{
    /// <summary>
    /// 用户自定义命令
    /// </summary>
    public class CustomizeToolCommand : AbstractCommand
    {
        CustomizeToolItem toolItem = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="item">用户自定义工具</param>
        public CustomizeToolCommand(CustomizeToolItem item)
        {
            toolItem = item;
            MenuText = toolItem.Name;
            ExecuteCommand += new EventHandler(this.CustomizeToolCommand_ExecuteCommand);
        }

        /// <summary>
        /// Failures to start, such as a missing or empty command path, are logged and shown instead
        /// of propagating to the menu.
        /// </summary>
        private void CustomizeToolCommand_ExecuteCommand(object sender, EventArgs e)
        {
            if (toolItem != null)
            {
                try
                {
                    Process process = new Process();
                    process.StartInfo.FileName = toolItem.Command;
                    process.StartInfo.Arguments = toolItem.Arguments;
                    process.Start();
                }
                catch (Exception ex)
                {
                    Log.LogService.Error("自定义工具“" + toolItem.Name + "”未能被执行！原因：" + ex.ToString());
                    MsgBox.MessageBoxService.Error(ex, "自定义工具“" + toolItem.Name + "”未能被执行！");
                }
            }
        }

        /// <summary>
        /// 获取图标
        /// </summary>
        /// <param name="ischecked">状态</param>
        public override Image GetImage(bool ischecked)
        {
            Image image = null;
            try
            {
                // Any failure (empty path, missing file) is swallowed and falls back to the base
                // image, which may be null.
                image = Icon.ExtractAssociatedIcon(toolItem.Command).ToBitmap();
            }
            catch { }

            if (image == null)
            {
                image = base.GetImage(ischecked);
            }

            return image;
        }
    }
}
