/*
 * Toolbar button bound to an ICommand. The command supplies its text, tooltip, check state and
 * image, and the button's enabled flag is read and written through the command. The button adds
 * itself to the command's Owners, a click runs the command with the button as argument, and
 * UpdateStatus copies the command's current state back into the button.
 */
using System;
using System.Windows.Forms;
using TORRORIX.Base.Command;
using TORRORIX.Base.Properties;

namespace TORRORIX.Base.ToolBar
{
    public class ButtonItem : ToolStripButton, IStatusUpdate
    {
        private ICommand toolbarCommand = null;

        public ButtonItem(ICommand command) : this(command, ToolStripItemDisplayStyle.Image) { }

        public ButtonItem(ICommand command, ToolStripItemDisplayStyle dispStyle)
        {
            toolbarCommand = command;
            // The Contains check keeps Owners free of duplicates; a null command throws here.
            if (!toolbarCommand.Owners.Contains(this))
            {
                toolbarCommand.Owners.Add(this);
            }
            // 在 Toolbar 上显示的文字
            Text = command.ToolbarText;
            // 鼠标停留在工具条符号上给出的提示文字
            this.ToolTipText = command.ToolTipText;

            this.DisplayStyle = dispStyle;
            TextImageRelation =  TextImageRelation.ImageAboveText;

            this.Checked = command.IsChecked;
            this.CheckOnClick = command.CheckOnClick;
            this.ImageScaling = ToolStripItemImageScaling.None;
            // The image is chosen after Checked is set, so a checked command starts with its
            // checked image.
            this.Image = command.GetImage(this.Checked);
        }

        public ICommand ToolbarCommand
        {
            get
            {
                return toolbarCommand;
            }
            set
            {
                toolbarCommand = value;
            }
        }

        /// <summary>
        /// No enabled field of its own. With no command it reports true and ignores writes;
        /// otherwise, disabling the button disables the shared command for its other owners too.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                if (toolbarCommand != null)
                {
                    return toolbarCommand.IsEnabled;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                if (toolbarCommand != null)
                {
                    toolbarCommand.IsEnabled = value;
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // base.OnClick runs first, so with CheckOnClick the Checked toggle and Click handlers
            // happen before the command runs.
            if (toolbarCommand != null)
            {
                toolbarCommand.Run(this);
            }
        }

        public void UpdateStatus(bool updateIcon)
        {
            if (toolbarCommand != null)
            {
                Checked = toolbarCommand.IsChecked;
                // This assignment goes through the override back to the command; only Checked,
                // Visible and Image change the button itself.
                Enabled = toolbarCommand.IsEnabled;
                Visible = toolbarCommand.IsVisible;
                if (updateIcon)
                {
                    // Passing the just-updated Checked picks the checked or unchecked image.
                    Image = toolbarCommand.GetImage(Checked);
                }
            }

        }

        /// <summary>
        /// Each get returns a new separator, so every use adds a separate item.
        /// </summary>
        public static ToolStripItem Separator
        {
            get
            {
                return new ToolStripSeparator();
            }
        }
    }
}
