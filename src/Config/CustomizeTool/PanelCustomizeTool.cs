/*
 * Options panel for editing the user-defined tool list. It lists the items from
 * CustomizeToolService.Tools and lets the user add, delete, reorder and rename entries. Selecting
 * an entry fills the three text boxes, and typing in them rewrites the selected item in place and
 * sets IsChanged. SaveOption replaces the service's list only when IsChanged is set, then saves it
 * and rebuilds the tool menu. Any error there is logged and shown, and SaveOption returns false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORRORIX.Base.Dialogs;
using TORRORIX.Base.Log;
using TORRORIX.Base.MsgBox;
using TORRORIX.Base.Menu;

namespace TORRORIX.Base.Config.CustomizeTool
{
    public partial class PanelCustomizeTool : AbstractOptionPanel
    {
        private System.Windows.Forms.ListBox lbxTools;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnUP;
        private System.Windows.Forms.Button btnSel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCommand;
        private System.Windows.Forms.TextBox txtArgs;
        private System.Windows.Forms.Button btnDown;

        public PanelCustomizeTool()
        {
            InitializeComponent();

            LoadOption();
        }

        public override void LoadOption()
        {
            lbxTools.Items.Clear();
            foreach (CustomizeToolItem item in CustomizeToolService.Tools)
            {
                lbxTools.Items.Add(item.Clone());
            }
            // With nothing listed there is nothing to delete or move, so those buttons stay off
            // until an entry is selected.
            if (lbxTools.Items.Count == 0)
            {
                btnDel.Enabled = false;
                btnUP.Enabled = false;
                btnDown.Enabled = false;
            }

        }

        public override bool SaveOption()
        {
            if (IsChanged)
            {
                try
                {
                    // The service list is refilled in list-box order, so moving entries up or down
                    // here sets the saved order.
                    CustomizeToolService.Tools.Clear();
                    foreach (CustomizeToolItem item in lbxTools.Items)
                    {
                        CustomizeToolService.Tools.Add(item);
                    }
                    CustomizeToolService.SaveTools();

                    MenuService.UpdateCustomizeToolMenu();
                }
                catch (Exception ex)
                {
                    LogService.Error("自定义工具设置错误！原因：" + ex.ToString());
                    MessageBoxService.Error(ex, "自定义工具设置错误！");
                    // Returning false reports the failed save to the caller.
                    return false;
                }
            }
            return true;
        }

        private void InitializeComponent()
        {
            this.lbxTools = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnUP = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnSel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCommand = new System.Windows.Forms.TextBox();
            this.txtArgs = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbxTools
            // 
            this.lbxTools.FormattingEnabled = true;
            this.lbxTools.ItemHeight = 12;
            this.lbxTools.Location = new System.Drawing.Point(5, 27);
            this.lbxTools.Name = "lbxTools";
            this.lbxTools.Size = new System.Drawing.Size(328, 136);
            this.lbxTools.TabIndex = 0;
            this.lbxTools.SelectedIndexChanged += new System.EventHandler(this.lbxTools_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "自定义工具列表(&L)：";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(344, 27);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "添加(&A)";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(68, 177);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(351, 21);
            this.txtName.TabIndex = 3;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(344, 64);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 2;
            this.btnDel.Text = "删除(&D)";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.btnDel.Enabled = false;
            // 
            // btnUP
            // 
            this.btnUP.Location = new System.Drawing.Point(344, 101);
            this.btnUP.Name = "btnUP";
            this.btnUP.Size = new System.Drawing.Size(75, 23);
            this.btnUP.TabIndex = 2;
            this.btnUP.Text = "上移(&U)";
            this.btnUP.UseVisualStyleBackColor = true;
            this.btnUP.Click += new System.EventHandler(this.btnUP_Click);
            this.btnUP.Enabled = false;
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(344, 138);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(75, 23);
            this.btnDown.TabIndex = 2;
            this.btnDown.Text = "下移(&D)";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            this.btnDown.Enabled = false;
            // 
            // btnSel
            // 
            this.btnSel.Location = new System.Drawing.Point(392, 204);
            this.btnSel.Name = "btnSel";
            this.btnSel.Size = new System.Drawing.Size(27, 23);
            this.btnSel.TabIndex = 2;
            this.btnSel.Text = "...";
            this.btnSel.UseVisualStyleBackColor = true;
            this.btnSel.Enabled = false;
            this.btnSel.Click += new System.EventHandler(this.btnSel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 181);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "标题(&T)：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 209);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "命令(&O)：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 237);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "参数(&R)：";
            // 
            // txtCommand
            // 
            this.txtCommand.Location = new System.Drawing.Point(68, 205);
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.Size = new System.Drawing.Size(318, 21);
            this.txtCommand.TabIndex = 3;
            // 
            // txtArgs
            // 
            this.txtArgs.Location = new System.Drawing.Point(68, 233);
            this.txtArgs.Name = "txtArgs";
            this.txtArgs.Size = new System.Drawing.Size(351, 21);
            this.txtArgs.TabIndex = 3;
            // 
            // PanelCustomizeTool
            // 
            this.Caption = "自定义工具";
            this.Controls.Add(this.txtArgs);
            this.Controls.Add(this.txtCommand);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnSel);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUP);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbxTools);
            this.Name = "PanelCustomizeTool";
            this.Size = new System.Drawing.Size(430, 320);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Only the command box is filled here. Because this sets txtCommand.Text, the TextChanged
        /// handler then copies the path into the selected item.
        /// </summary>
        private void btnSel_Click(object sender, EventArgs e)
        {
            OpenFileDialog of = new OpenFileDialog();
            of.Title = "选择可执行程序";
            of.Filter = "可执行程序(*.exe;*.com;*.bat)|*.exe;*.com;*.bat";
            of.InitialDirectory = Environment.SystemDirectory;
            if (of.ShowDialog() == DialogResult.OK)
            {
                this.txtCommand.Text = of.FileName;
            }
        }

        /// <summary>
        /// The item is removed and reinserted at the same index so the list box redraws its text
        /// from the updated fields. Clearing and restoring the selection fires
        /// SelectedIndexChanged, whose handler writes the same values back with this handler
        /// detached, so nothing recurses.
        /// </summary>
        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            if (lbxTools.SelectedIndex < 0)
            {
                return;
            }

            lbxTools.BeginUpdate();
            try
            {
                CustomizeToolItem item = (CustomizeToolItem)lbxTools.SelectedItem;
                int index = lbxTools.SelectedIndex;
                lbxTools.SetSelected(index, false);
                lbxTools.Items.RemoveAt(index);

                item.Name = txtName.Text;
                item.Command = txtCommand.Text;
                item.Arguments = txtArgs.Text;

                lbxTools.Items.Insert(index, item);
                lbxTools.SetSelected(index, true);
                this.IsChanged = true;
            }
            finally
            {
                lbxTools.EndUpdate();
            }
        }

        private void lbxTools_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxTools.SelectedIndex > -1)
            {
                // Detached while the boxes are filled; otherwise each assignment would rewrite the
                // item and mark the panel changed just because it was selected. A change to index
                // -1 leaves the boxes and buttons as they are.
                txtName.TextChanged -= new EventHandler(txtValue_TextChanged);
                txtCommand.TextChanged -= new EventHandler(txtValue_TextChanged);
                txtArgs.TextChanged -= new EventHandler(txtValue_TextChanged);

                CustomizeToolItem item = (CustomizeToolItem)lbxTools.SelectedItem;
                txtName.Text = item.Name;
                txtCommand.Text = item.Command;
                txtArgs.Text = item.Arguments;

                btnUP.Enabled = true;
                btnDown.Enabled = true;
                btnDel.Enabled = true;
                btnSel.Enabled = true;

                txtName.TextChanged += new EventHandler(txtValue_TextChanged);
                txtCommand.TextChanged += new EventHandler(txtValue_TextChanged);
                txtArgs.TextChanged += new EventHandler(txtValue_TextChanged);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            CustomizeToolItem item = new CustomizeToolItem();
            // The generated name differs from every listed tool. Selecting the new entry fills the
            // boxes and enables the buttons through SelectedIndexChanged.
            item.Name = GenerateCommandName();
            int index = lbxTools.Items.Add(item);
            lbxTools.SelectedIndex = index;
            this.IsChanged = true;
        }

        /// <summary>
        /// Tries "新工具-1", "新工具-2" and so on, returning the first name that no listed tool has.
        /// </summary>
        private string GenerateCommandName()
        {
            string strName = "新工具-";
            int index = 1;
            // Example: with 新工具-1 and 新工具-3 listed, the loop stops at 2 and returns 新工具-2.
            while (ContainsToolName(strName + index))
            {
                index++;
            }
            strName += index;
            return strName;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (lbxTools.SelectedIndex > -1)
            {
                CustomizeToolItem item = (CustomizeToolItem)lbxTools.SelectedItem;
                lbxTools.Items.Remove(item);
                btnDel.Enabled = lbxTools.Items.Count > 0;
                if (lbxTools.Items.Count > 0)
                {
                    // Selection moves to the first remaining entry, not to a neighbour of the
                    // deleted one.
                    lbxTools.SelectedIndex = 0;
                }
                this.IsChanged = true;
            }
        }

        private void btnUP_Click(object sender, EventArgs e)
        {
            if (lbxTools.Items.Count > 0)
            {
                int index = lbxTools.SelectedIndex;
                // Index 0, or -1 when nothing is selected, moves nothing.
                if (index > 0)
                {
                    object item = lbxTools.SelectedItem;
                    lbxTools.Items.Remove(item);
                    lbxTools.Items.Insert(index - 1, item);
                    // Reselecting fires SelectedIndexChanged, which refills the boxes from the
                    // moved item.
                    lbxTools.SelectedItem = item;
                }
                this.IsChanged = true;
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (lbxTools.Items.Count > 0)
            {
                int index = lbxTools.SelectedIndex;
                // The last entry has no place below it, so it stays put.
                if (index < lbxTools.Items.Count - 1)
                {
                    object item = lbxTools.SelectedItem;
                    lbxTools.Items.Remove(item);
                    lbxTools.Items.Insert(index + 1, item);
                    lbxTools.SelectedItem = item;
                }
                this.IsChanged = true;
            }
        }
    }

}
