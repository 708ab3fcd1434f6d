using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using TORRORIX.Base.Config;
using TORRORIX.Base.Properties;

namespace TORRORIX.Base.Command
{
    /// <summary>
    /// 命令抽象类
    /// 实现ICommand接口
    /// </summary>
    public abstract class AbstractCommand : ICommand
    {        
        /// <summary>
        /// The finalizer runs on the finalizer thread and touches image24 and owners; owners may
        /// have been set to null through the Owners property.
        /// </summary>
        ~AbstractCommand()
        {
            image24.Dispose();
            owners.Clear();
            owners = null;
        }

        private bool isEnabled = true;
        private bool m_Visible = true;
        private bool isChecked = false;

        List<IStatusUpdate> owners = new List<IStatusUpdate>();

        private string menuText = null;
        private string toolbarText = null;
        private string toolTipText = null;
        private bool m_IsUpdateIcon = false;
        private string m_ImageResourceName = null;
        private Image image24 = new Bitmap(24, 24);
        private Keys shortcutKeys = Keys.None;
        private bool checkOnClick = false;

        #region 属性
        /// <summary>
        /// 获取或设置菜单或工具栏的可用性
        /// </summary>
        public virtual bool IsEnabled
        {
            set
            {
                isEnabled = value;
            }
            get
            {
                return isEnabled;
            }
        }

        /// <summary>
        /// 获取或设置菜单或工具栏的可见性
        /// </summary>
        public virtual bool IsVisible
        {
            set
            {
                m_Visible = value;
                // Only visibility pushes a refresh to owners; changing IsEnabled or IsChecked does
                // not, until Update or Run is called.
                Update(false);
            }
            get
            {
                return m_Visible;
            }
        }

        /// <summary>
        /// 获取或设置菜单或工具栏
        /// 获取或设置菜单或工具栏的右侧图标
        /// </summary>
        public virtual bool IsChecked
        {
            set
            {
                isChecked = value;
            }
            get
            {
                return isChecked;
            }
        }

        /// <summary>
        /// 获取或设置表明该命令响应者的IStatusUpdate对象列表
        /// </summary>
        public List<IStatusUpdate> Owners
        {
            get { return owners; }
            set { owners = value; }
        }

        /// <summary>
        /// 获取或设置菜单项的文字
        /// </summary>
        public string MenuText
        {
            get { return menuText; }
            set { menuText = value; }
        }

        /// <summary>
        /// 获取或设置工具项的文字
        /// </summary>
        public string ToolbarText
        {
            get { return toolbarText; }
            set { toolbarText = value; }
        }
        
        /// <summary>
        /// 获取或设置工具项的提示
        /// </summary>
        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; }
        }

        /// <summary>
        /// 获取或设置的易用图形界面（GUI）是否需要在菜单更新时更新在此命令相关联的图标
        /// </summary>
        public bool IsUpdateIcon
        {
            get { return m_IsUpdateIcon; }
            set { m_IsUpdateIcon = value; }
        }

        /// <summary>
        /// 获取或设置图片资源的名称
        /// </summary>
        public string ImageResourceName
        {
            get { return m_ImageResourceName; }
            set { m_ImageResourceName = value; }
        }

        /// <summary>
        /// 获取更新图标的图像
        /// </summary>
        /// <param name="ischecked">图标的状态</param>
        public virtual Image GetImage(bool ischecked)
        {
            Image image = null;
            // Images are returned only in the large icon style; otherwise the result is null and
            // callers must handle it.
            if (OptionService.ApplicationConfigurations.IconStyle == IconStyle.Large)
            {
                if (ischecked)
                {
                    image = Resources.Checked_24;
                }
                else
                {
                    // Unchecked state returns a blank 24x24 bitmap so large-icon items keep a
                    // uniform size.
                    image = image24;
                }
            }
            return image;
        }

        /// <summary>
        /// 获取或设置快捷键
        /// </summary>
        public Keys ShortcutKeys
        {
            get { return shortcutKeys; }
            set { shortcutKeys = value; }
        }

        /// <summary>
        /// 获取或设置CheckOnClick
        /// </summary>
        public bool CheckOnClick
        {
            get { return checkOnClick; }
            set { checkOnClick = value; }
        }

        /// <summary>
        /// 更新表明该命令响应者的IStatusUpdate对象列表
        /// </summary>
        /// <param name="updateIcon">是否更新按钮列表的图标</param>
        public virtual void Update(bool updateIcon)
        {
            // Owners must not be changed while this loop runs, or enumeration throws.
            foreach (IStatusUpdate owner in owners)
            {
                owner.UpdateStatus(updateIcon);
            }
        }
        #endregion

        #region 方法（Run）
        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="sender">按钮项对象</param>
        public void Run(System.Object sender)
        {
            if (executeCommand != null)
            {
                executeCommand(sender, EventArgs.Empty);
            }

            // Owners are refreshed after the handlers run, so status they change (e.g. IsChecked)
            // shows at once.
            if (owners.Count > 0)
            {
                Update(this.IsUpdateIcon);
            }
        }

        #endregion

        #region 事件（ExecuteCommand）
        private event EventHandler executeCommand;
        /// <summary>
        /// The explicit accessors keep the delegate private so only Run can raise it.
        /// </summary>
        public event EventHandler ExecuteCommand
        {
            add
            {
                executeCommand += value;
            }
            remove
            {
                executeCommand -= value;
            }
        } 
        #endregion
    }
}
