using TORRORIX.Base.Dialogs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using TORRORIX.Base.Menu;
using TORRORIX.Base.Log;
using TORRORIX.Base.MsgBox;

namespace TORRORIX.Base.Config.CustomizeTool
{
    /// <summary>
    /// 自定义工具设置窗体
    /// </summary>
    public class PanelCustomizeTool : AbstractOptionPanel
    {
        public PanelCustomizeTool()
        {
            InitializeComponent();
            // Loading in the constructor fills the list from the service before the panel is
            // shown.
            LoadOption();            
        }
        private ListBox lbxTools;
        private Label label1;
        private Button btnAdd;
        private TextBox txtName;
        private Button btnDel;
        private Button btnUP;
        private Button btnSel;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txtCommand;
        private TextBox txtArgs;
        private Button btnDown;
        #region 加载和保存表格
        public override void LoadOption()
        {
            lbxTools.Items.Clear();
            //读取用户自定义工具
            foreach (CustomizeToolItem item in CustomizeToolService.Tools)
            {
                // Clones are listed so edits stay local until SaveOption copies them back.
                lbxTools.Items.Add(item.Clone());
            }

            if (lbxTools.Items.Count == 0)
            {
                btnDel.Enabled = false;
                btnUP.Enabled = false;
                btnDown.Enabled = false;
            }
        }

        public override bool SaveOption()
        {
            // Nothing is written when no edit, add, delete or move happened.
            if (IsChanged)
            {
                try
                {
                    //重新存储自定义工具
                    CustomizeToolService.Tools.Clear();
                    // The list-box items themselves (the clones) become the service's new tools.
                    foreach (CustomizeToolItem item in lbxTools.Items)
                    {
                        CustomizeToolService.Tools.Add(item);
                    }
                    CustomizeToolService.SaveTools();
                    // Rebuilds the menu so the saved order and names appear immediately.
                    MenuService.UpdateCustomizeToolMenu();
                }
                catch (Exception ex)
                {
                    LogService.Error("自定义工具设置错误！原因：" + ex.ToString());
                    MessageBoxService.Error(ex, "自定义工具设置错误！");
                    return false;
                }
            }
            return true;
        }
        #endregion
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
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
            this.btnDel.Enabled = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnUP
            // 
            this.btnUP.Location = new System.Drawing.Point(344, 101);
            this.btnUP.Name = "btnUP";
            this.btnUP.Size = new System.Drawing.Size(75, 23);
            this.btnUP.TabIndex = 2;
            this.btnUP.Text = "上移(&U)";
            this.btnUP.UseVisualStyleBackColor = true;
            this.btnUP.Enabled = false;
            this.btnUP.Click += new System.EventHandler(this.btnUP_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(344, 138);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(75, 23);
            this.btnDown.TabIndex = 2;
            this.btnDown.Text = "下移(&D)";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Enabled = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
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
        private void btnSel_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "选择可执行程序";
            dlg.Filter = "可执行程序(*.exe;*.com;*.bat)|*.exe;*.com;*.bat";
            dlg.InitialDirectory = Environment.SystemDirectory;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtCommand.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// 编辑过的值
        /// </summary>
        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            if (lbxTools.SelectedIndex < 0)
            {
                return;
            }

            // The item is removed and reinserted because the ListBox does not redraw text changed
            // inside an item; BeginUpdate hides the flicker.
            lbxTools.BeginUpdate();
            try
            {
                CustomizeToolItem item = (CustomizeToolItem)lbxTools.SelectedItem;
                int i = lbxTools.SelectedIndex;
                lbxTools.SetSelected(i, false);
                lbxTools.Items.RemoveAt(i);
                item.Name = txtName.Text;
                item.Command = txtCommand.Text;
                item.Arguments = txtArgs.Text;
                lbxTools.Items.Insert(i, item);
                lbxTools.SetSelected(i, true);

                IsChanged = true;
            }
            finally
            {
                lbxTools.EndUpdate();
            }
        }

        /// <summary>
        /// 点击选项属性
        /// </summary>
        private void lbxTools_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxTools.SelectedIndex > -1)
            {
                // Handlers are detached while the text boxes are filled, so loading a selection is
                // not treated as an edit and does not recurse.
                txtName.TextChanged -= new EventHandler(this.txtValue_TextChanged);                
                txtCommand.TextChanged -= new EventHandler(this.txtValue_TextChanged);
                txtArgs.TextChanged -= new EventHandler(this.txtValue_TextChanged);

                CustomizeToolItem item = (CustomizeToolItem)lbxTools.SelectedItem;

                txtName.Text = item.Name;
                txtCommand.Text = item.Command;
                txtArgs.Text = item.Arguments;

                btnUP.Enabled = true;
                btnDown.Enabled = true;
                btnDel.Enabled = true;
                btnSel.Enabled = true;

                txtName.TextChanged += new EventHandler(this.txtValue_TextChanged);
                txtCommand.TextChanged += new EventHandler(this.txtValue_TextChanged);
                txtArgs.TextChanged += new EventHandler(this.txtValue_TextChanged);
            }
        }

        /// <summary>
        /// 添加按钮被单击
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            CustomizeToolItem item = new CustomizeToolItem();
            item.Name = GenerateCommandName();
            int i = lbxTools.Items.Add(item);
            // Selecting the new item fills the text boxes and enables the edit buttons.
            lbxTools.SelectedIndex = i;
        }

        private string GenerateCommandName()
        {
            string name = "新工具-";
            int i = 1;
            // Example: with "新工具-1" and "新工具-2" present, the new name is "新工具-3".
            while (ContainsToolName(name + i))
            {
                i++;
            }
            name = name + i;
            return name;
        }

        private bool ContainsToolName(string toolName)
        {
            foreach (object item in lbxTools.Items)
            {
                if (item != null && item.ToString() == toolName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 删除按钮被单击
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (lbxTools.SelectedIndex > -1)
            {
                CustomizeToolItem item = (CustomizeToolItem)lbxTools.SelectedItem;
                lbxTools.Items.Remove(item);
                btnDel.Enabled = lbxTools.Items.Count > 0;

                if (lbxTools.Items.Count > 0)
                {
                    // After deleting, selection moves to the first item so the text boxes show a
                    // valid tool.
                    lbxTools.SelectedIndex = 0;
                }

                IsChanged = true;
            }
        }

        /// <summary>
        /// 上移按钮被单击
        /// </summary>
        private void btnUP_Click(object sender, EventArgs e)
        {
            if (lbxTools.Items.Count > 0)
            {
                int i = lbxTools.SelectedIndex;
                if (i > 0)
                {
                    object temp = lbxTools.SelectedItem;
                    lbxTools.Items.Remove(temp);
                    // Remove then Insert at i-1 swaps the item with its upper neighbour; at index
                    // 0 nothing moves.
                    lbxTools.Items.Insert(i - 1, temp);
                    lbxTools.SelectedItem = temp;
                }
                IsChanged = true;
            }
        }

        /// <summary>
        /// 下移按钮被单击
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (lbxTools.Items.Count > 0)
            {
                int i = lbxTools.SelectedIndex;
                if (i < (lbxTools.Items.Count - 1))
                {
                    object temp = lbxTools.SelectedItem;
                    lbxTools.Items.Remove(temp);
                    // Reinsert at i+1 after removal places the item below its former next
                    // neighbour.
                    lbxTools.Items.Insert(i + 1, temp);
                    lbxTools.SelectedItem = temp;
                }
                IsChanged = true;
            }
        }        
        #endregion
    }
}
