/*
 * Is the base for option pages: subclasses fill their controls in LoadOption and store the values
 * in SaveOption. Caption and IsChanged are plain stored values that this class never sets.
 */
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace TORRORIX.Base.Dialogs
{
    public abstract class AbstractOptionPanel : UserControl
    {
        private string caption = null;
        private bool m_IsChanged = false;
        public abstract void LoadOption();
        public abstract bool SaveOption();
        #region 属性
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }
        public bool IsChanged { 
            get { return m_IsChanged; }
            set { m_IsChanged = value; }
        }
        #endregion

        #region Windows Form Designer generated code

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

        #endregion
    }
}
