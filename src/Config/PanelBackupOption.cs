/*
 * An options page for automatic backups, bound to three values in
 * OptionService.ApplicationConfigurations: the on/off flag, the backup folder and the per-project
 * count limit. The constructor builds the controls, then LoadOption fills them. The change
 * handlers are attached only after the values are set, so loading does not mark the page as
 * changed. Any later edit sets IsChanged. SaveOption writes the values back only when IsChanged is
 * set and the trimmed folder exists; otherwise it shows an error and returns false.
 */
using System;
using System.Windows.Forms;
using System.IO;
using TORRORIX.Base.Controls;
using TORRORIX.Base.Dialogs;
using TORRORIX.Base.MsgBox;

namespace TORRORIX.Base.Config
{
    public class PanelBackupOption : AbstractOptionPanel
    {
        private Label label1;
        private TextBox txtBackupPath;
        private NumericUpDown numCount;
        private Label label2;
        private Button btnBrowse;
        private Label label3;
        private Label label4;
        private GroupBox gbxBackup;
        private CheckBox chkAutoBackup;

        public PanelBackupOption()
        {
            this.InitializeComponent();
            LoadOption();
        }
        public override void LoadOption()
        {
            chkAutoBackup.Checked = OptionService.ApplicationConfigurations.AutoBackup;
            txtBackupPath.Text = OptionService.ApplicationConfigurations.BackupPath;
            // Assigning a Value above Maximum (10000) would throw, so the stored limit is clamped
            // first; for example, a stored 20000 appears as 10000.
            numCount.Value = Math.Min(OptionService.ApplicationConfigurations.BackupCountLimit,numCount.Maximum);

            // The folder and count are greyed out unless backup is on. OptionChanged keeps this
            // state in sync after each edit.
            gbxBackup.Enabled = chkAutoBackup.Checked;

            chkAutoBackup.CheckedChanged += OptionChanged;
            txtBackupPath.TextChanged += OptionChanged;
            numCount.ValueChanged += OptionChanged;
        }
        /// <summary>
        /// Save the changed options.
        /// </summary>
        public override bool SaveOption()
        {
            if (IsChanged)
            {
                // If the folder is missing, none of the three settings is saved, not even the
                // checkbox. The same trimmed text is checked and stored.
                if(Directory.Exists(txtBackupPath.Text.Trim()))
                {
                    OptionService.ApplicationConfigurations.BackupPath = txtBackupPath.Text.Trim();
                    OptionService.ApplicationConfigurations.AutoBackup = chkAutoBackup.Checked;
                    OptionService.ApplicationConfigurations.BackupCountLimit = Convert.ToInt32(numCount.Value);
                }
                else
                {
                    MessageBoxService.Error("指定的目录：" + txtBackupPath.Text.Trim() + "不存在！");
                    txtBackupPath.Focus();
                    // The input box gets focus so the user can correct the path, and false tells
                    // the caller the save failed.
                    return false;
                }
            }            
            return true;
        }
        private void OptionChanged(object sender, EventArgs e)
        {
            IsChanged = true;
            gbxBackup.Enabled = chkAutoBackup.Checked;
        }

        private void InitializeComponent()
        {
            this.chkAutoBackup = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBackupPath = new System.Windows.Forms.TextBox();
            this.numCount = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.gbxBackup = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).BeginInit();
            this.gbxBackup.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAutoBackup
            // 
            this.chkAutoBackup.AutoSize = true;
            this.chkAutoBackup.Location = new System.Drawing.Point(20, 12);
            this.chkAutoBackup.Name = "chkAutoBackup";
            this.chkAutoBackup.Size = new System.Drawing.Size(90, 16);
            this.chkAutoBackup.TabIndex = 0;
            this.chkAutoBackup.Text = "自动备份(&A)";
            this.chkAutoBackup.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "备份文件存放位置(&L)：";
            this.label1.UseCompatibleTextRendering = true;
            // 
            // txtBackupPath
            // 
            this.txtBackupPath.Location = new System.Drawing.Point(141, 19);
            this.txtBackupPath.Name = "txtBackupPath";
            this.txtBackupPath.Size = new System.Drawing.Size(232, 21);
            this.txtBackupPath.TabIndex = 0;
            // 
            // numCount
            // 
            this.numCount.Location = new System.Drawing.Point(141, 54);
            this.numCount.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numCount.Name = "numCount";
            this.numCount.Size = new System.Drawing.Size(55, 21);
            this.numCount.TabIndex = 2;
            this.numCount.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "每个工程备份数量(&N)：";
            this.label2.UseCompatibleTextRendering = true;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(372, 19);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(25, 21);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "…";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(199, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(208, 19);
            this.label3.TabIndex = 5;
            this.label3.Text = "(0-10000)如果为0,表示不限制数量。";
            this.label3.UseCompatibleTextRendering = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 122);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(401, 101);
            this.label4.TabIndex = 5;
            this.label4.Text = "说明：\r\n1、只有[自动备份]功能打开才进行备份；\r\n2、工程文件按日期备份，同一个工程每天只备份一次；\r\n3、备份只发生在每天第一次打开某个工程时；\r\n4、如果[每个工程备份数量]大于0，并且备份文件数量超过该值的限制，将删除最早的备份文件。";
            // 
            // gbxBackup
            // 
            this.gbxBackup.Controls.Add(this.txtBackupPath);
            this.gbxBackup.Controls.Add(this.numCount);
            this.gbxBackup.Controls.Add(this.label1);
            this.gbxBackup.Controls.Add(this.label2);
            this.gbxBackup.Controls.Add(this.btnBrowse);
            this.gbxBackup.Controls.Add(this.label3);
            this.gbxBackup.Location = new System.Drawing.Point(12, 12);
            this.gbxBackup.Name = "gbxBackup";
            this.gbxBackup.Size = new System.Drawing.Size(410, 89);
            this.gbxBackup.TabIndex = 6;
            this.gbxBackup.TabStop = false;
            // 
            // PanelBackupOption
            // 
            this.Controls.Add(this.chkAutoBackup);
            this.Controls.Add(this.gbxBackup);
            this.Controls.Add(this.label4);
            this.Name = "PanelBackupOption";
            this.Caption = "备份";
            this.Size = new System.Drawing.Size(430, 320);
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).EndInit();
            this.gbxBackup.ResumeLayout(false);
            this.gbxBackup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtBackupPath.Text = dialog.SelectedPath;
            }
            dialog.Dispose();
        }
    }
}
