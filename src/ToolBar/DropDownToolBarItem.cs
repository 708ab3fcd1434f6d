/*
 * Split-button form of the command-bound toolbar item. It copies the command's text, tooltip and
 * image, adds itself to the command's Owners, and routes its enabled flag through the command.
 * Only a click on the button part runs the command; the arrow part is left to
 * ToolStripSplitButton's drop-down.
 */
using System;
using System.Windows.Forms;
using TORRORIX.Base.Command;

namespace TORRORIX.Base.ToolBar
{
    public class DropDownToolBarItem : ToolStripSplitButton, IStatusUpdate
    {
        private ICommand toolbarCommand = null;

        public DropDownToolBarItem(ICommand command)
        {
            this.toolbarCommand = command;
            if (!this.toolbarCommand.Owners.Contains(this))
            {
                this.toolbarCommand.Owners.Add(this);
            }
            // 在 Toolbar 上显示的文字
            this.Text = command.ToolbarText;
            // 鼠标停留在工具条符号上给出的提示文字
            this.ToolTipText = command.ToolTipText;

            // Unlike ButtonItem there is no check state: the image is always requested with false,
            // and only the image is shown.
            this.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.TextImageRelation = TextImageRelation.ImageAboveText;
            this.ImageScaling = ToolStripItemImageScaling.None;
            this.Image = command.GetImage(false);
        }

        public ICommand ToolbarCommand
        {
            get
            {
                return this.toolbarCommand;
            }
            set
            {
                this.toolbarCommand = value;
            }
        }

        public override bool Enabled
        {
            get
            {
                // With no command the item reports enabled and ignores writes.
                if (this.toolbarCommand != null)
                {
                    return this.toolbarCommand.IsEnabled;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                if (this.toolbarCommand != null)
                {
                    this.toolbarCommand.IsEnabled = value;
                }
            }
        }

        /// <summary>
        /// Overriding OnButtonClick rather than OnClick means opening the drop-down arrow does not
        /// run the command.
        /// </summary>
        protected override void OnButtonClick(EventArgs e)
        {
            base.OnButtonClick(e);
            if (this.toolbarCommand != null)
            {
                this.toolbarCommand.Run(this);
            }
        }

        public void UpdateStatus(bool updateIcon)
        {
            if (toolbarCommand != null)
            {
                // This assignment passes through the override into the command's own IsEnabled.
                this.Enabled = this.toolbarCommand.IsEnabled;
                this.Visible = this.toolbarCommand.IsVisible;
                if (updateIcon)
                {
                    this.Image = this.toolbarCommand.GetImage(false);
                }
            }

        }


    }
}
