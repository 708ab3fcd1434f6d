/*
 * Options panel with four check boxes bound to the shared configuration. LoadOption copies the
 * current values in, any toggle sets IsChanged, and SaveOption writes the values back and applies
 * toolbar and status-bar visibility to the main window right away.
 */
using System;
using TORRORIX.Base.Dialogs;
using System.Windows.Forms;

namespace TORRORIX.Base.Config
{
    public class PanelGeneralOption : AbstractOptionPanel
    {
        private CheckBox ShowStatusbar;
        private CheckBox ShowToolbar;
        private CheckBox AutoSelectTreeNode;
        private CheckBox ProjectTreeDragable;

        public PanelGeneralOption()
        {
            InitializeComponent();

            LoadOption();
        }

        public override void LoadOption()
        {
            ShowStatusbar.Checked = OptionService.ApplicationConfigurations.ShowStatusbar;
            ShowToolbar.Checked = OptionService.ApplicationConfigurations.ShowToolbar;
            AutoSelectTreeNode.Checked = OptionService.ApplicationConfigurations.AutoSelectTreeNode;
            ProjectTreeDragable.Checked = OptionService.ApplicationConfigurations.ProjectTreeDragable;

            // Handlers are attached after the boxes are set, so filling them does not mark the
            // panel changed.
            ShowStatusbar.CheckedChanged += new EventHandler(CheckedChanged);
            ShowToolbar.CheckedChanged += new EventHandler(CheckedChanged);
            AutoSelectTreeNode.CheckedChanged += new EventHandler(CheckedChanged);
            ProjectTreeDragable.CheckedChanged += new EventHandler(CheckedChanged);
        }

        public override bool SaveOption()
        {
            // When nothing changed, nothing is written; every path returns true.
            if (IsChanged)
            {
                OptionService.ApplicationConfigurations.ShowStatusbar = ShowStatusbar.Checked;
                OptionService.ApplicationConfigurations.ShowToolbar = ShowToolbar.Checked;
                OptionService.ApplicationConfigurations.AutoSelectTreeNode = AutoSelectTreeNode.Checked;
                OptionService.ApplicationConfigurations.ProjectTreeDragable = ProjectTreeDragable.Checked;

                // Only these two settings take effect at once; this panel just stores the two tree
                // settings in the configuration.
                MainForm.Instance.StatusbarVisible = ShowStatusbar.Checked;
                MainForm.Instance.ToolbarVisible = ShowToolbar.Checked;
            }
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
            this.ProjectTreeDragable = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ShowToolbar
            // 
            this.ShowToolbar.AutoSize = true;
            this.ShowToolbar.Location = new System.Drawing.Point(12, 12);
            this.ShowToolbar.Name = "Toolbar";
            this.ShowToolbar.Size = new System.Drawing.Size(102, 16);
            this.ShowToolbar.TabIndex = 0;
            this.ShowToolbar.Text = "显示工具栏(&T)";
            this.ShowToolbar.UseVisualStyleBackColor = true;
            // 
            // ShowStatusbar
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
            this.AutoSelectTreeNode.Name = "AutoSelectTreeNode";
            this.AutoSelectTreeNode.Size = new System.Drawing.Size(102, 16);
            this.AutoSelectTreeNode.TabIndex = 2;
            this.AutoSelectTreeNode.Text = "切换窗口时自动选中树节点(&A)";
            this.AutoSelectTreeNode.UseVisualStyleBackColor = true;
            // 
            // ProjectTreeDragable
            // 
            this.ProjectTreeDragable.AutoSize = true;
            this.ProjectTreeDragable.Location = new System.Drawing.Point(12, 78);
            this.ProjectTreeDragable.Name = "ProjectTreeDragable";
            this.ProjectTreeDragable.Size = new System.Drawing.Size(102, 16);
            this.ProjectTreeDragable.TabIndex = 3;
            this.ProjectTreeDragable.Text = "允许工程树节点拖动(&D)";
            this.ProjectTreeDragable.UseVisualStyleBackColor = true;
            // 
            // PanelGeneralOption
            // 
            this.Controls.Add(this.ProjectTreeDragable);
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
