using System;
using System.Windows.Forms;
using TORRORIX.Base.Config;
using TORRORIX.Base.Dialogs;

namespace TORRORIX.Base.Config
{
	/// <summary>
	/// An options page with two check boxes for whether table cells show column headers
	/// (ShowTopLabel) and row headers (ShowSideLabel), stored in
	/// OptionService.ApplicationConfigurations. LoadOption sets the boxes before attaching
	/// CheckedChanged, so loading alone leaves IsChanged false. SaveOption copies both values only
	/// when IsChanged is set. It returns true in every case because there is nothing to check.
	/// </summary>
	public class PanelCellOption:AbstractOptionPanel
	{
        private CheckBox ShowSideLabel;
        private CheckBox ShowTopLabel;

        public PanelCellOption()
		{
            InitializeComponent();
            LoadOption();
		}
        public override void LoadOption()
        {
            ShowSideLabel.Checked = OptionService.ApplicationConfigurations.CellRowHeaderVisible;
            ShowTopLabel.Checked = OptionService.ApplicationConfigurations.CellColumnHeaderVisible;

            ShowSideLabel.CheckedChanged += CheckedChanged;
            ShowTopLabel.CheckedChanged += CheckedChanged;
        }


		/// <summary>
		/// 保存修改后的设置
		/// </summary>
		public override bool SaveOption()
		{
            if (IsChanged)
            {
                OptionService.ApplicationConfigurations.CellColumnHeaderVisible = ShowTopLabel.Checked;
                OptionService.ApplicationConfigurations.CellRowHeaderVisible = ShowSideLabel.Checked;
            }
			return true;
		}
        private void CheckedChanged(object sender, EventArgs e)
        {
            IsChanged = true;
        }
        private void InitializeComponent()
        {
            this.ShowTopLabel = new System.Windows.Forms.CheckBox();
            this.ShowSideLabel = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ShowTopLabel
            // 
            this.ShowTopLabel.AutoSize = true;
            this.ShowTopLabel.Location = new System.Drawing.Point(12, 12);
            this.ShowTopLabel.Name = "TopLabel";
            this.ShowTopLabel.Size = new System.Drawing.Size(102, 16);
            this.ShowTopLabel.TabIndex = 0;
            this.ShowTopLabel.Text = "显示列号(&T)";
            this.ShowTopLabel.UseVisualStyleBackColor = true;
            // 
            // ShowSideLabel
            // 
            this.ShowSideLabel.AutoSize = true;
            this.ShowSideLabel.Location = new System.Drawing.Point(12, 34);
            this.ShowSideLabel.Name = "SideLabel";
            this.ShowSideLabel.Size = new System.Drawing.Size(102, 16);
            this.ShowSideLabel.TabIndex = 0;
            this.ShowSideLabel.Text = "显示行号(&L)";
            this.ShowSideLabel.UseVisualStyleBackColor = true;
            // 
            // PanelCellOption
            // 
           
            this.Controls.Add(this.ShowSideLabel);
            this.Controls.Add(this.ShowTopLabel);
            this.Name = "PanelCellOption";
            this.Caption = "表格";
            this.Size = new System.Drawing.Size(430, 320);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
