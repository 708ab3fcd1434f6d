using System;
using System.Windows.Forms;
using TORRORIX.Base.Config;
using TORRORIX.Base.Dialogs;

namespace TORRORIX.Base.Config
{
	/// <summary>
	/// Option page for the toolbar, status bar and tree-node auto-select. Values are written back
	/// only when a box was changed.
	/// </summary>
	public class PanelGeneralOption:AbstractOptionPanel
	{
        private CheckBox ShowToolbar;
        private CheckBox ShowStatusbar;
        private CheckBox AutoSelectTreeNode;
        public PanelGeneralOption()
		{
            this.InitializeComponent();
            LoadOption();            
		}
        public override void LoadOption()
        {
            ShowStatusbar.Checked = OptionService.ApplicationConfigurations.ShowStatusbar;
            ShowToolbar.Checked = OptionService.ApplicationConfigurations.ShowToolbar;
            AutoSelectTreeNode.Checked = OptionService.ApplicationConfigurations.AutoSelectTreeNode;

            // Handlers are attached after the initial values are set, so loading does not mark the
            // page changed.
            ShowStatusbar.CheckedChanged += CheckedChanged;
            ShowToolbar.CheckedChanged += CheckedChanged;
            AutoSelectTreeNode.CheckedChanged += CheckedChanged;
        }

		/// <summary>
		/// 保存修改后的设置
		/// </summary>
		public override bool SaveOption()
		{
            if (IsChanged)
            {
                OptionService.ApplicationConfigurations.ShowStatusbar = ShowStatusbar.Checked;
                OptionService.ApplicationConfigurations.ShowToolbar = ShowToolbar.Checked;
                OptionService.ApplicationConfigurations.AutoSelectTreeNode = AutoSelectTreeNode.Checked;

               //显示状态栏
               MainForm.Instance.StatusbarVisible = ShowStatusbar.Checked;

                //显示工具栏
               MainForm.Instance.ToolbarVisible = ShowToolbar.Checked;
            }
			// Always true, since this page has nothing to validate.
			return true;
		}
        private void CheckedChanged(object sender, EventArgs e)
        {
            IsChanged = true;
        }
        private void InitializeComponent()
        {
            this.ShowToolbar = new System.Windows.Forms.CheckBox();
            this.ShowStatusbar = new System.Windows.Forms.CheckBox();
            this.AutoSelectTreeNode = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // Toolbar
            // 
            this.ShowToolbar.AutoSize = true;
            this.ShowToolbar.Location = new System.Drawing.Point(12, 12);
            this.ShowToolbar.Name = "Toolbar";
            this.ShowToolbar.Size = new System.Drawing.Size(102, 16);
            this.ShowToolbar.TabIndex = 0;
            this.ShowToolbar.Text = "显示工具栏(&T)";
            this.ShowToolbar.UseVisualStyleBackColor = true;
            // 
            // Statusbar
            // 
            this.ShowStatusbar.AutoSize = true;
            this.ShowStatusbar.Location = new System.Drawing.Point(12, 34);
            this.ShowStatusbar.Name = "Statusbar";
            this.ShowStatusbar.Size = new System.Drawing.Size(102, 16);
            this.ShowStatusbar.TabIndex = 1;
            this.ShowStatusbar.Text = "显示状态栏(&S)";
            this.ShowStatusbar.UseVisualStyleBackColor = true;

            // 
            // AutoSelectTreeNode
            // 
            this.AutoSelectTreeNode.AutoSize = true;
            this.AutoSelectTreeNode.Location = new System.Drawing.Point(12, 56);
            this.AutoSelectTreeNode.Name = "Statusbar";
            this.AutoSelectTreeNode.Size = new System.Drawing.Size(102, 16);
            this.AutoSelectTreeNode.TabIndex = 2;
            this.AutoSelectTreeNode.Text = "切换窗口时自动选中树节点(&A)";
            this.AutoSelectTreeNode.UseVisualStyleBackColor = true;

            // 
            // PanelGeneralOption
            // 
            this.Controls.Add(this.AutoSelectTreeNode);
            this.Controls.Add(this.ShowStatusbar);
            this.Controls.Add(this.ShowToolbar);
            this.Name = "PanelGeneralOption";
            this.Caption = "常规";
            this.Size = new System.Drawing.Size(430, 320);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

	}
}
