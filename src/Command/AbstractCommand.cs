/*
 * Is the base for commands shown by UI items that implement IStatusUpdate and are listed in
 * Owners. Run raises the ExecuteCommand handlers and then asks each owner to refresh, passing
 * IsUpdateIcon. Setting IsVisible refreshes the owners straight away with false. The other flags
 * and texts are only stored for owners to read. GetImage supplies a checked or blank 24-pixel
 * image in the large icon style only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TORRORIX.Base.Config;
using TORRORIX.Base.Properties;

namespace TORRORIX.Base.Command
{
    public abstract class AbstractCommand : ICommand
    {
        bool isEnabled = true;
        bool isChecked;
        private bool m_Visible = true;               
        string menuText;
        string toolbarText;
        string toolTipText;

        private bool m_IsUpdateIcon = false;

        private List<IStatusUpdate> owners = new System.Collections.Generic.List<IStatusUpdate>();
        /// <summary>
        /// A blank 24x24 bitmap returned for the unchecked state in large-icon style. The same
        /// instance comes back on each call, and the finalizer disposes it.
        /// </summary>
        private Image image24 = new Bitmap(24, 24);
        private String m_ImageResourceName;

        Keys shortcutKeys;
        bool checkOnClick;

        event EventHandler executeCommand;
        #region 资源释放
        ~AbstractCommand()
        {
            image24.Dispose();
            owners.Clear();
            owners = null;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Unlike IsVisible, this setter and IsChecked do not refresh the owners, so the new value
        /// shows only at the next Update or Run.
        /// </summary>
        public virtual bool IsEnabled
        {
            get
            {
                return isEnabled;
            }
            set
            {
                isEnabled = value;
            }
        }

        public virtual bool IsVisible
        {
            get { return m_Visible; }
            set{
                m_Visible = value;
                //同时更新显示工具条和菜单项的状态
                Update(false);
            }
        }

        public virtual bool IsChecked
        {
            get
            {
                return isChecked;
            }
            set
            {
                isChecked = value;
            }
        }
        /// <summary>
        /// Run and Update read this list, so setting it to null makes them throw.
        /// </summary>
        public List<IStatusUpdate> Owners
        {
            get { return owners; }
            set { owners = value; }
        }

        public string MenuText
        {
            get { return menuText; }
            set { menuText = value; }
        }

        public string ToolbarText
        {
            get { return toolbarText; }
            set { toolbarText = value; }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; }
        }

        public bool IsUpdateIcon
        {
            get { return m_IsUpdateIcon; }
            set { m_IsUpdateIcon = value; }
        }
        public string ImageResourceName
        {
            get { return m_ImageResourceName; }
            set { m_ImageResourceName = value; }
        }

        /// <summary>
        /// Returns null in any icon style other than Large. In Large it returns the checked
        /// resource when ischecked is true, and the shared blank bitmap otherwise.
        /// </summary>
        public virtual Image GetImage(Boolean ischecked)
        {
            Image image = null;
            if (OptionService.ApplicationConfigurations.IconStyle == IconStyle.Large)
            {
                if (ischecked)
                {
                    image = Resources.Checked_24;
                }
                else
                {
                    image = image24;
                }
            }
            return image;
        }

        public Keys ShortcutKeys
        {
            get { return shortcutKeys; }
            set { shortcutKeys = value; }
        }

        public bool CheckOnClick
        {
            get { return checkOnClick; }
            set { checkOnClick = value; }
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// updateIcon goes unchanged to each owner's UpdateStatus, in list order.
        /// </summary>
        public virtual void Update(bool updateIcon) {
            foreach (IStatusUpdate owner in owners)
            {
                owner.UpdateStatus(updateIcon);
            }
        }

        /// <summary>
        /// Handlers run first, so owners refresh against the state the handlers leave. A handler
        /// that throws stops Run before any owner is updated, and with no owners the refresh is
        /// skipped.
        /// </summary>
        public void Run(Object sender)
        {
            if (executeCommand != null)
            {//触发相应的命令
                executeCommand(sender, EventArgs.Empty);
            }
            if (owners.Count > 0)
            {
                Update(IsUpdateIcon);
            }
        }

        public event EventHandler ExecuteCommand {
            add{executeCommand += value;}
            remove{executeCommand -= value;}
        }
        #endregion
    }
}
