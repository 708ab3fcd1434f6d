using System.Drawing;
using System.Windows.Forms;

namespace TORRORIX.Base.Dialogs
{
    /// <summary>
    /// 选项窗口面板的基类
    /// </summary>
    public abstract class AbstractOptionPanel : UserControl
    {
        string caption = null;
        /// <summary>
        /// 获取或设置选项窗口面板的标题
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        bool m_IsChanged = false;
        /// <summary>
        /// 获取或设置选项窗口面板是否发生变化
        /// </summary>
        public bool IsChanged
        {
            set { m_IsChanged = value; }
            get { return m_IsChanged; }
        }

        /// <summary>
        /// 加载选项
        /// </summary>
        public abstract void LoadOption();

        /// <summary>
        /// 保存选项
        /// </summary>
        public abstract bool SaveOption();

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AbstractOptionPanel
            // 
            this.Name = "AbstractOptionPanel";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(430, 320);
            this.ResumeLayout(false);
        }
    }
}
