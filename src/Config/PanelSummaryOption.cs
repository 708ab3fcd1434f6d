/*
 * Options page that shows three summary settings from OptionService.ApplicationConfigurations as
 * check boxes and writes them back. LoadOption copies the stored values in and only then
 * subscribes CheckedChanged, so any later toggle sets IsChanged. SaveOption stores all three
 * values when IsChanged is set and returns true either way.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using TORRORIX.Base.Dialogs;

namespace TORRORIX.Base.Config
{
    public class PanelSummaryOption : AbstractOptionPanel
    {
        CheckBox chkAutoFill;
        CheckBox chkAllowMulitPage;
        CheckBox chkShowLocation;

        public PanelSummaryOption()
        {
            InitializeComponent();
            LoadOption();
        }
        public override void LoadOption()
        {
            // 自动填充检验编号
            chkAutoFill.Checked = OptionService.ApplicationConfigurations.AutoFillOnSummary;

            chkShowLocation.Checked = OptionService.ApplicationConfigurations.ShowLocationOnSummary;

            chkAllowMulitPage.Checked = OptionService.ApplicationConfigurations.AllowMulitPage;
            // Subscribing after the assignments keeps the initial load from marking the page as
            // changed.
            chkAutoFill.CheckedChanged += new EventHandler(CheckedChanged);
            chkShowLocation.CheckedChanged += new EventHandler(CheckedChanged);
            chkAllowMulitPage.CheckedChanged += new EventHandler(CheckedChanged);
        }

        public override bool SaveOption()
        {
            if (this.IsChanged)
            {
                OptionService.ApplicationConfigurations.AutoFillOnSummary = chkAutoFill.Checked;
                OptionService.ApplicationConfigurations.ShowLocationOnSummary = chkShowLocation.Checked;
                OptionService.ApplicationConfigurations.AllowMulitPage = chkAllowMulitPage.Checked;
            }
            return true;
        }
        void CheckedChanged(object sender, EventArgs e)
        {
            this.IsChanged = true;
        }

        /// <summary>
        /// chkShowLocation is created hidden, yet LoadOption and SaveOption still read and write
        /// its value.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkShowLocation = new System.Windows.Forms.CheckBox();
            this.chkAutoFill = new System.Windows.Forms.CheckBox();
            this.chkAllowMulitPage = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkShowLocation
            // 
            this.chkShowLocation.AutoSize = true;
            this.chkShowLocation.Location = new System.Drawing.Point(12, 12);
            this.chkShowLocation.Name = "chkShowLocation";
            this.chkShowLocation.Size = new System.Drawing.Size(126, 16);
            this.chkShowLocation.TabIndex = 0;
            this.chkShowLocation.Text = "按验收部位汇总(&L)";
            this.chkShowLocation.UseVisualStyleBackColor = true;
            this.chkShowLocation.Visible = false;
            // 
            // chkAutoFill
            // 
            this.chkAutoFill.AutoSize = true;
            this.chkAutoFill.Location = new System.Drawing.Point(12, 34);
            this.chkAutoFill.Name = "chkAutoFill";
            this.chkAutoFill.Size = new System.Drawing.Size(126, 16);
            this.chkAutoFill.TabIndex = 1;
            this.chkAutoFill.Text = "汇总时自动填充(&A)";
            this.chkAutoFill.UseVisualStyleBackColor = true;
            // 
            // chkAllowMulitPage
            // 
            this.chkAllowMulitPage.AutoSize = true;
            this.chkAllowMulitPage.Location = new System.Drawing.Point(12, 56);
            this.chkAllowMulitPage.Name = "chkAllowMulitPage";
            this.chkAllowMulitPage.Size = new System.Drawing.Size(102, 16);
            this.chkAllowMulitPage.TabIndex = 1;
            this.chkAllowMulitPage.Text = "多页签模式(&M)";
            this.chkAllowMulitPage.UseVisualStyleBackColor = true;
            // 
            // PanelSummaryOption
            // 
            this.Controls.Add(this.chkAllowMulitPage);
            this.Controls.Add(this.chkAutoFill);
            this.Controls.Add(this.chkShowLocation);
            this.Name = "PanelSummaryOption";
            this.Size = new System.Drawing.Size(430, 320);
            this.Caption = "汇总";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
