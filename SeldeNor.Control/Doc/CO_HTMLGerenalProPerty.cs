/*
 * A user control for editing the general properties of a web-page document: name, URL, logon
 * account, logon password and description, each in a labelled text box laid out in a two-column
 * table. Assigning HTMLProperty fills the boxes from that object. Reading HTMLProperty writes the
 * edited values back into the same object. A loading flag is raised while the setter fills the
 * boxes, so only the user's own edits set the modified flag. CheckInputError validates the name
 * and URL separately and does not touch the object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Entity.FolderAndDocument;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.Doc
{
    /// <summary>
    /// 网页文档（常用网站）的常规属性：名称、网址、登录帐号、登录密码、说明
    /// </summary>
    public class CO_HTMLGerenalProPerty : UserControl
    {
        private TableLayoutPanel tableLayoutPanel1;
        private RadTextBox txtName;
        private RadTextBox txtWWW;
        private RadTextBox txtLogonName;
        private RadTextBox txtLogonPws;
        private RadTextBox txtDescription;
        private HTMLDocumentProperty htmlProperty;
        /// <summary>
        /// Set by any text change outside a load and cleared whenever a new property is assigned;
        /// it decides whether the getter writes the boxes back.
        /// </summary>
        private bool hasModify;
        /// <summary>
        /// True only while the setter is assigning box texts, so the TextChanged events those
        /// assignments raise are not counted as edits.
        /// </summary>
        private bool loading;

        public CO_HTMLGerenalProPerty()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.txtName = new RadTextBox();
            this.txtWWW = new RadTextBox();
            this.txtLogonName = new RadTextBox();
            this.txtLogonPws = new RadTextBox();
            this.txtDescription = new RadTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 2;
            // The label column is fixed at 72 pixels and the input column takes all remaining
            // width.
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 72f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // Six rows: five field rows from AddRow plus a final percent row that absorbs leftover
            // height, keeping the field rows packed at the top.
            this.tableLayoutPanel1.RowCount = 6;
            this.AddRow(0, "名称：", this.txtName, 30f);
            this.AddRow(1, "网址：", this.txtWWW, 30f);
            this.AddRow(2, "登录帐号：", this.txtLogonName, 30f);
            this.AddRow(3, "登录密码：", this.txtLogonPws, 30f);
            this.AddRow(4, "说明：", this.txtDescription, 120f);
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.txtLogonPws.PasswordChar = '*';
            this.txtDescription.Multiline = true;
            this.txtDescription.AutoSize = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "CO_HTMLGerenalProPerty";
            this.Size = new Size(376, 361);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Subscribes the box to change tracking before handing label, box, row index and height to
        /// PropertyRows.Add, so every field row is tracked.
        /// </summary>
        private void AddRow(int row, string text, RadTextBox input, float height)
        {
            input.TextChanged += new EventHandler(this.Value_Changed);
            PropertyRows.Add(this.tableLayoutPanel1, row, text, input, height);
        }

        /// <summary>
        /// 网页文档；取出时各项为录入的值
        /// </summary>
        public HTMLDocumentProperty HTMLProperty
        {
            get
            {
                // Writes back only when an object was assigned and something was edited; otherwise
                // it returns the object as assigned, or null. Name and URL are trimmed, but
                // account, password and description are stored exactly as typed. The assigned
                // instance itself is modified.
                if (this.htmlProperty != null && this.hasModify)
                {
                    this.htmlProperty.Name = this.txtName.Text.Trim();
                    this.htmlProperty.WWW = this.txtWWW.Text.Trim();
                    this.htmlProperty.LogonName = this.txtLogonName.Text;
                    this.htmlProperty.LogonPws = this.txtLogonPws.Text;
                    this.htmlProperty.Description = this.txtDescription.Text;
                }
                return this.htmlProperty;
            }
            set
            {
                // The flag must be raised before the five assignments below. A null value clears
                // every box to empty, and hasModify is reset afterwards so an earlier edit does
                // not carry over to the new object.
                this.loading = true;
                this.htmlProperty = value;
                this.txtName.Text = value == null ? "" : value.Name;
                this.txtWWW.Text = value == null ? "" : value.WWW;
                this.txtLogonName.Text = value == null ? "" : value.LogonName;
                this.txtLogonPws.Text = value == null ? "" : value.LogonPws;
                this.txtDescription.Text = value == null ? "" : value.Description;
                this.hasModify = false;
                this.loading = false;
            }
        }

        public bool HasModify
        {
            get { return this.hasModify; }
        }

        /// <summary>
        /// 检查录入
        /// </summary>
        /// <returns>有错误返回true</returns>
        public bool CheckInputError()
        {
            // Name is checked before URL, and only the first failure is reported. Text of spaces
            // only counts as empty; the check ignores hasModify.
            if (this.txtName.Text.Trim() == "")
            {
                MessageBox.Show("请输入名称！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtName.Focus();
                return true;
            }
            if (this.txtWWW.Text.Trim() == "")
            {
                MessageBox.Show("请输入网址！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtWWW.Focus();
                return true;
            }
            return false;
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            if (!this.loading)
            {
                this.hasModify = true;
            }
        }
    }
}
