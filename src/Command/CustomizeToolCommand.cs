/*
 * Turns a configured tool item into a menu command. Running it starts a process from the item's
 * expanded command path and its arguments. Failures are logged and shown in a message box instead
 * of reaching the caller. The icon is taken from the file at that path, with the base image as the
 * fallback.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using TORRORIX.Base.Config.CustomizeTool;
using TORRORIX.Base.Log;
using TORRORIX.Base.MsgBox;

namespace TORRORIX.Base.Command
{
    public class CustomizeToolCommand : AbstractCommand
    {
        CustomizeToolItem toolItem;
        public CustomizeToolCommand(CustomizeToolItem item){

            toolItem = item;

            this.MenuText = toolItem.Name;
            this.ExecuteCommand += new EventHandler(CustomizeToolCommand_ExecuteCommand );
        }

        void CustomizeToolCommand_ExecuteCommand(object sender, EventArgs e)
        {
            if (toolItem != null) {
                try
                {
                    Process p = new Process(); 
                    // ParserCommand expands placeholders in the path only, and Arguments are
                    // passed as stored.
                    p.StartInfo.FileName = toolItem.ParserCommand(toolItem.Command);
                    p.StartInfo.Arguments = toolItem.Arguments; 
                    p.Start();
                }
                catch (Exception ex) {
                    LogService.Error("自定义工具“" + toolItem.Name + "”未能被执行！原因：" + ex.ToString() );
                    MessageBoxService.Error(ex, "自定义工具“" + toolItem.Name + "”未能被执行！");
                }
            }
        }
        public override System.Drawing.Image GetImage(Boolean ischecked)
        {
            Image image = null;
            try {
                // Any failure to read the associated icon, such as a missing file, is swallowed
                // and leads to the base GetImage. The path checked is the lowercased, expanded
                // one.
                image = Icon.ExtractAssociatedIcon(toolItem.ParserCommand(toolItem.Command)).ToBitmap();
            }catch{}
            if (image == null) {
                image = base.GetImage(ischecked);
            }
            return image;
        }
    }
}
