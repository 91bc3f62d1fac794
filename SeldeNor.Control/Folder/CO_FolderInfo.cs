/*
 * A user control showing a folder's general properties. Name and remarks are editable, location
 * and creation date are read-only labels, and the type drop-down is enabled only when Create is
 * set. The constructor builds the layout, then loads the given folder with a loading flag raised
 * so the shared change handler does not treat the load as an edit. Reading Folder writes edits
 * back into the same FolderProperty instance, but only after a change, and writes the type only in
 * create mode. CheckInputError validates the name without touching the folder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Utility;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.Folder
{
    /// <summary>
    /// 文件夹的常规属性：名称、类型（新建时可选）、位置、创建日期、备注
    /// </summary>
    public class CO_FolderInfo : UserControl
    {
        private TableLayoutPanel tableLayoutPanel1;
        private RadTextBox txtName;
        private RadDropDownList cboType;
        private RadLabel lblPath;
        private RadLabel lblCreateDate;
        private RadTextBox txtDescription;
        private FolderProperty folder;
        /// <summary>
        /// Enables type selection and decides whether the Folder getter writes the chosen type
        /// back.
        /// </summary>
        private bool create;
        private bool hasModify;
        private bool loading;

        public CO_FolderInfo(FolderProperty folder)
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.txtName = new RadTextBox();
            this.cboType = new RadDropDownList();
            this.lblPath = new RadLabel();
            this.lblCreateDate = new RadLabel();
            this.txtDescription = new RadTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 72f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.AddRow(0, "名称：", this.txtName, 30f);
            this.AddRow(1, "类型：", this.cboType, 30f);
            // Location and creation date use labels in shorter 26-pixel rows, which is why this
            // AddRow accepts any Control.
            this.AddRow(2, "位置：", this.lblPath, 26f);
            this.AddRow(3, "创建日期：", this.lblCreateDate, 26f);
            this.AddRow(4, "备注：", this.txtDescription, 120f);
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            // 文件夹下放子文件夹，文档夹下放文档
            this.cboType.Items.Add("文件夹");
            // Item order fixes the indexes: 0 is the first item and 1 this one. Both the load
            // below and the Folder getter map index 1 to eDocumentFolder and every other index to
            // eFolder.
            this.cboType.Items.Add("文档夹");
            // DropDownList style allows no free text, so the choice is always one of the two
            // items.
            this.cboType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.txtDescription.AutoSize = false;
            this.txtDescription.Multiline = true;
            this.txtName.KeyPress += new KeyPressEventHandler(this.txtName_KeyPress);
            this.txtName.TextChanged += new EventHandler(this.Value_Changed);
            this.txtDescription.TextChanged += new EventHandler(this.Value_Changed);
            // SelectedIndexChanged uses a different handler signature, so a lambda forwards it to
            // the shared Value_Changed.
            this.cboType.SelectedIndexChanged += (sender, e) => this.Value_Changed(sender, EventArgs.Empty);
            this.Controls.Add(this.tableLayoutPanel1);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "CO_FolderInfo";
            this.Size = new Size(324, 321);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

            // Raised before any control is filled, because setting Text and SelectedIndex raises
            // the change events. folder is dereferenced here and must not be null.
            this.loading = true;
            this.folder = folder;
            this.txtName.Text = folder.Name;
            // Any ObjectType other than eDocumentFolder is shown as index 0.
            this.cboType.SelectedIndex = folder.ObjectType == enmObjectType.eDocumentFolder ? 1 : 0;
            this.lblPath.Text = folder.PathString;
            // Shown in 24-hour form to the minute. This label is never written back.
            this.lblCreateDate.Text = folder.CreateDate.ToString("yyyy-MM-dd HH:mm");
            this.txtDescription.Text = folder.Description;
            // Type stays locked after loading; only setting Create to true unlocks it.
            this.cboType.Enabled = false;
            this.loading = false;
        }

        private void AddRow(int row, string text, System.Windows.Forms.Control input, float height)
        {
            PropertyRows.Add(this.tableLayoutPanel1, row, text, input, height);
        }

        /// <summary>
        /// 新建文件夹：类型可选
        /// </summary>
        public bool Create
        {
            get { return this.create; }
            set
            {
                this.create = value;
                this.cboType.Enabled = value;
            }
        }

        public bool HasModify
        {
            get { return this.hasModify; }
        }

        /// <summary>
        /// 文件夹；取出时名称、类型、备注为录入的值
        /// </summary>
        public FolderProperty Folder
        {
            get
            {
                // Without any change the folder comes back exactly as passed in. With create mode
                // on but the drop-down untouched, a name edit is written while ObjectType keeps
                // its loaded value.
                if (this.hasModify)
                {
                    this.folder.Name = this.txtName.Text.Trim();
                    this.folder.Description = this.txtDescription.Text;
                    if (this.create)
                    {
                        this.folder.ObjectType = this.cboType.SelectedIndex == 1 ? enmObjectType.eDocumentFolder : enmObjectType.eFolder;
                    }
                }
                return this.folder;
            }
        }

        /// <summary>
        /// 检查录入
        /// </summary>
        /// <returns>有错误返回true</returns>
        public bool CheckInputError()
        {
            string name = this.txtName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("请输入文件夹名称！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtName.Focus();
                return true;
            }
            // Text set from code, such as the loaded name, never passes the key-press filter, so
            // the whole trimmed name is checked here. The first rejected character stops the scan.
            foreach (char c in name)
            {
                if (FunctionTool.IsLawlessChar(c))
                {
                    MessageBox.Show("文件夹名称不允许输入如下特殊字符:\n \\ / : ? \" < > | *", "验证文件夹名称", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtName.Focus();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 焦点放到名称
        /// </summary>
        public void SetFocus()
        {
            this.txtName.Focus();
            // Selecting all lets typing replace the existing name at once.
            this.txtName.SelectAll();
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            if (!this.loading)
            {
                this.hasModify = true;
            }
        }

        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the rejected character before it reaches the name box.
            if (FunctionTool.IsLawlessChar(e.KeyChar))
            {
                e.Handled = true;
                MessageBox.Show("文件夹名称不允许输入如下特殊字符:\n \\ / : ? \" < > | *", "验证文件夹名称");
            }
        }
    }
}
