/*
 * Shows the option pages in a list on the left and hosts the selected page, filled to size, in the
 * panel on the right. The list holds the page controls themselves, and the Format handler shows
 * each page's Caption in place of its type name. OK asks each page in list order to save. The
 * first page that refuses is selected and the dialog stays open. Options are written and the
 * dialog closed only when every page succeeds.
 */
using System;
using System.Windows.Forms;
using TORRORIX.Base.Config;
using TORRORIX.Base.Config.CustomizeTool;

namespace TORRORIX.Base.Dialogs
{
    /// <summary>
    /// 选项对话框：左侧列出各选项页，右侧显示选中的页
    /// </summary>
    public class OptionDialog : Form
    {
        private ListBox lbxPages;
        private Panel pnlPage;
        private Button btnOK;
        private Button btnCancel;

        public OptionDialog()
        {
            InitializeComponent();
            AbstractOptionPanel[] pages = new AbstractOptionPanel[] {
                new PanelGeneralOption(), new PanelCellOption(), new PanelBackupOption(),
                new PanelSummaryOption(), new PanelCustomizeTool() };
            foreach (AbstractOptionPanel page in pages)
            {
                page.Dock = DockStyle.Fill;
                lbxPages.Items.Add(page);
            }
            // Setting index 0 raises SelectedIndexChanged, wired up in InitializeComponent, so the
            // first page is already hosted when the dialog opens.
            lbxPages.SelectedIndex = 0;
        }

        private void lbxPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing removes the previous page without disposing it, so a page keeps its edits
            // when it is shown again.
            pnlPage.Controls.Clear();
            if (lbxPages.SelectedItem != null)
            {
                pnlPage.Controls.Add((AbstractOptionPanel)lbxPages.SelectedItem);
            }
        }

        private void lbxPages_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = ((AbstractOptionPanel)e.ListItem).Caption;
        }

        /// <summary>
        /// 逐页保存；某页未能保存时停在该页，全部保存后写入选项文件并关闭
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (AbstractOptionPanel page in lbxPages.Items)
            {
                if (!page.SaveOption())
                {
                    lbxPages.SelectedItem = page;
                    return;
                }
            }
            OptionService.SaveOptions();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lbxPages = new ListBox();
            this.pnlPage = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lbxPages
            // 
            this.lbxPages.Name = "lbxPages";
            this.lbxPages.FormattingEnabled = true;
            this.lbxPages.IntegralHeight = false;
            this.lbxPages.Location = new System.Drawing.Point(12, 12);
            this.lbxPages.Size = new System.Drawing.Size(120, 320);
            this.lbxPages.Format += new ListControlConvertEventHandler(this.lbxPages_Format);
            this.lbxPages.SelectedIndexChanged += new EventHandler(this.lbxPages_SelectedIndexChanged);
            // 
            // pnlPage
            // 
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Location = new System.Drawing.Point(140, 12);
            this.pnlPage.Size = new System.Drawing.Size(430, 320);
            // 
            // btnOK
            // 
            this.btnOK.Name = "btnOK";
            this.btnOK.Location = new System.Drawing.Point(414, 342);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(495, 342);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            // 
            // OptionDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(582, 377);
            this.Controls.Add(this.lbxPages);
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选项";
            this.ResumeLayout(false);
        }
    }
}
