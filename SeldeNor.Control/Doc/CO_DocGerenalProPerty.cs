/*
 * An edit panel for a document's general properties, which doubles as a search form. The
 * DocumentProperty setter fills the fields with the loading flag raised, so those assignments
 * don't count as edits. Later typing sets hasModify through Value_Changed, and only then does the
 * getter copy name, title and remarks back into the object. IsSearchType switches the rows:
 * display mode shows size, location and creation date, and search mode shows an entry-date range
 * instead. GerenalIndexSearchSql turns the non-empty fields into LIKE conditions on the Document
 * table joined to Folder.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SeldeNor.Control.Search;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.Search;
using SeldeNor.Utility;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.Doc
{
    /// <summary>
    /// 文档的常规属性：名称、标题、类型、大小、位置、创建日期、备注。
    /// 用于检索（IsSearchType）时按名称、标题、类型、备注与录入日期组成通用查询语句。
    /// </summary>
    public class CO_DocGerenalProPerty : UserControl
    {
        private TableLayoutPanel tableLayoutPanel1;
        private RadTextBox txtName;
        private RadTextBox txtTitle;
        private RadTextBox txtType;
        private RadTextBox txtDescription;
        private RadLabel lblSize;
        private RadLabel lblPath;
        private RadLabel lblCreateDate;
        private CO_SearchDateTimePicker ucCreateDate;
        /// <summary>
        /// The object being shown; the getter writes edits back into it.
        /// </summary>
        private DocumentProperty documentProperty;
        /// <summary>
        /// Set by Value_Changed when the user edits name, title or remarks; the setter of
        /// DocumentProperty clears it.
        /// </summary>
        private bool hasModify;
        private bool isSearchType;
        /// <summary>
        /// True only while the DocumentProperty setter fills the fields, so their TextChanged
        /// events are ignored.
        /// </summary>
        private bool loading;

        public CO_DocGerenalProPerty()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 用于检索或显示文档属性
        /// </summary>
        public CO_DocGerenalProPerty(bool isSearchType)
            : this()
        {
            this.IsSearchType = isSearchType;
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.txtName = new RadTextBox();
            this.txtTitle = new RadTextBox();
            this.txtType = new RadTextBox();
            this.txtDescription = new RadTextBox();
            this.lblSize = new RadLabel();
            this.lblPath = new RadLabel();
            this.lblCreateDate = new RadLabel();
            this.ucCreateDate = new CO_SearchDateTimePicker();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 72f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.AddRow(0, "名称：", this.txtName, 30f);
            this.AddRow(1, "标题：", this.txtTitle, 30f);
            this.AddRow(2, "类型：", this.txtType, 30f);
            this.AddRow(3, "大小：", this.lblSize, 26f);
            this.AddRow(4, "位置：", this.lblPath, 26f);
            this.AddRow(5, "创建日期：", this.lblCreateDate, 26f);
            this.AddRow(6, "录入日期：", this.ucCreateDate, 80f);
            this.AddRow(7, "备注：", this.txtDescription, 90f);
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.txtDescription.Multiline = true;
            this.txtDescription.AutoSize = false;
            this.txtType.ReadOnly = true;
            this.txtName.KeyPress += new KeyPressEventHandler(this.txtName_KeyPress);
            this.txtName.TextChanged += new EventHandler(this.Value_Changed);
            this.txtTitle.TextChanged += new EventHandler(this.Value_Changed);
            this.txtDescription.TextChanged += new EventHandler(this.Value_Changed);
            this.ucCreateDate.InitControl();
            this.Controls.Add(this.tableLayoutPanel1);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Name = "CO_DocGerenalProPerty";
            this.Size = new Size(246, 400);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.IsSearchType = false;
        }

        private void AddRow(int row, string text, System.Windows.Forms.Control input, float height)
        {
            // Puts a label with the given text in column 0 and the input in column 1 of the given
            // row.
            PropertyRows.Add(this.tableLayoutPanel1, row, text, input, height);
        }

        /// <summary>
        /// Hides or shows both cells of a row. A hidden row switches to AutoSize, so with its
        /// controls hidden it takes no height. This relies on a RowStyle existing at the same index
        /// as the row.
        /// </summary>
        private void ShowRow(int row, bool visible)
        {
            this.tableLayoutPanel1.GetControlFromPosition(0, row).Visible = visible;
            this.tableLayoutPanel1.GetControlFromPosition(1, row).Visible = visible;
            this.tableLayoutPanel1.RowStyles[row].SizeType = visible ? SizeType.Absolute : SizeType.AutoSize;
        }

        /// <summary>
        /// 文档属性；取出时名称、标题、备注为录入的值
        /// </summary>
        public DocumentProperty DocumentProperty
        {
            get
            {
                // Copies the inputs back only after an edit, so reading the property without
                // editing leaves the object as it was set. Name and title are trimmed; remarks are
                // kept as typed.
                if (this.documentProperty != null && this.hasModify)
                {
                    this.documentProperty.Name = this.txtName.Text.Trim();
                    this.documentProperty.Title = this.txtTitle.Text.Trim();
                    this.documentProperty.Description = this.txtDescription.Text;
                }
                return this.documentProperty;
            }
            set
            {
                // Raised before any Text assignment below, because each of them fires TextChanged
                // and would otherwise mark the panel as modified.
                this.loading = true;
                this.documentProperty = value;
                // A null value clears every field and leaves the stored property null.
                this.txtName.Text = value == null ? "" : value.Name;
                this.txtTitle.Text = value == null ? "" : value.Title;
                this.txtType.Text = value == null ? "" : value.DocumentType;
                this.txtDescription.Text = value == null ? "" : value.Description;
                this.lblSize.Text = value == null ? "" : value.Size;
                this.lblPath.Text = value == null ? "" : value.PathString;
                this.lblCreateDate.Text = value == null ? "" : value.CreateDate.ToString("yyyy-MM-dd HH:mm");
                // Cleared after filling, so a freshly loaded document never counts as modified.
                this.hasModify = false;
                this.loading = false;
            }
        }

        public bool HasModify
        {
            get { return this.hasModify; }
            set { this.hasModify = value; }
        }

        /// <summary>
        /// 用于检索：类型可录入，显示录入日期区间，不显示大小、位置、创建日期
        /// </summary>
        public bool IsSearchType
        {
            get { return this.isSearchType; }
            set
            {
                this.isSearchType = value;
                // Search mode shows the entry-date range (row 6) in place of size, location and
                // creation date (rows 3–5), and lets the type be typed in.
                this.txtType.ReadOnly = !value;
                this.ShowRow(3, !value);
                this.ShowRow(4, !value);
                this.ShowRow(5, !value);
                this.ShowRow(6, value);
            }
        }

        /// <summary>
        /// 验证输入的合法性
        /// </summary>
        /// <returns>无错误返回true, 有错误返回false</returns>
        public bool CheckInputError()
        {
            // A name of only spaces counts as empty.
            if (this.txtName.Text.Trim() == "")
            {
                MessageBox.Show("请输入文档名称！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtName.Focus();
                return false;
            }
            // Checks the whole name as well as typed keys, because pasted text does not pass
            // through the KeyPress filter.
            foreach (char c in this.txtName.Text)
            {
                if (FunctionTool.IsLawlessChar(c))
                {
                    MessageBox.Show("文档名称不允许输入如下特殊字符:\n \\ / : ? \" < > | *", "验证文档名称", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtName.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 通用查询的语句：前两列为文档ID与所在文件夹ID，F_CABINET_ID 为所在文件夹的路径（供按文件夹限定）
        /// </summary>
        public string GerenalIndexSearchSql
        {
            get
            {
                string result = "";
                try
                {
                    StringBuilder fields = new StringBuilder(200);
                    // ID and FolderID come first so the results can be mapped back to a document
                    // and its folder; the remaining columns carry Chinese display names.
                    fields.Append("x1.ID,x1.FolderID,x1.wzh_sName AS 文档名称,x1.Title AS 标题,x1.FileType AS 类型,x1.Size AS 大小,x1.CreateDate AS 创建日期,x2.Name AS 所在文件夹,x1.sDescription AS 备注");
                    string view = SearchSettings.DocGerenalIndexSearchView;
                    if (!string.IsNullOrEmpty(view))
                    {
                        // Extra columns from SearchSettings go after the fixed ones, so the first
                        // two columns stay ID and FolderID.
                        fields.Append("," + view);
                    }
                    // Folder's FPath is exposed as F_CABINET_ID so a search can be limited by
                    // folder path. The LEFT JOIN keeps documents whose folder row is missing.
                    string from = " Document AS x1 LEFT JOIN (SELECT ObjectID, Name, FPath AS F_CABINET_ID FROM Folder) AS x2 ON x1.FolderID = x2.ObjectID";

                    StringBuilder where = new StringBuilder(200);
                    this.AppendLike(where, "x1.wzh_sName", this.txtName.Text);
                    this.AppendLike(where, "x1.Title", this.txtTitle.Text);
                    this.AppendLike(where, "x1.FileType", this.txtType.Text);
                    this.AppendLike(where, "x1.sDescription", this.txtDescription.Text);
                    if (this.isSearchType)
                    {
                        where.Append(this.ucCreateDate.GetDateTimeSearchSql("x1.CreateDate", true));
                    }
                    // "where 1=1" lets every condition start with " and". Name 报告 plus type pdf
                    // gives "... where 1=1 and x1.wzh_sName like '%报告%' and x1.FileType like
                    // '%pdf%'", while all-empty fields give no conditions.
                    result = "select " + fields.ToString() + " from" + from + " where 1=1" + where.ToString();
                }
                catch (Exception ex)
                {
                    // On any error the statement is empty and the error is logged, not thrown.
                    result = "";
                    Log.AddErrorLog("常规索引查询", "CO_DocGerenalProPerty", "GerenalIndexSearchSql", ex.Message);
                }
                return result;
            }
        }

        /// <summary>
        /// Adds a contains-match on one column, skipping blank input. The text goes through
        /// SearchProxy.ReplaceSearchWildcard, then single quotes are doubled, so O'Neil becomes
        /// O''Neil inside the literal.
        /// </summary>
        private void AppendLike(StringBuilder where, string column, string text)
        {
            text = text.Trim();
            if (text != "")
            {
                where.Append(" and " + column + " like '%" + SearchProxy.ReplaceSearchWildcard(text).Replace("'", "''") + "%'");
            }
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            // Edits made while the setter fills the fields are ignored.
            if (!this.loading)
            {
                this.hasModify = true;
            }
        }

        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 查询时允许输入通配符*
            if (FunctionTool.IsLawlessChar(e.KeyChar) && !(this.isSearchType && e.KeyChar == '*'))
            {
                // Handled drops the typed character, so it never reaches the box.
                e.Handled = true;
                MessageBox.Show("文档名称不允许输入如下特殊字符:\n \\ / : ? \" < > | *", "验证文档名称");
            }
        }
    }
}
