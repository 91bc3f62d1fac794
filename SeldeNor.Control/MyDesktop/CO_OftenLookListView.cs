using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Control.Pane;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.Query;
using SeldeNor.OperateProxy.DataBase;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Utility;

namespace SeldeNor.Control.MyDesktop
{
    /// <summary>
    /// 常看的文档：阅读次数最多的文档，双击定位到文档所在的文件夹
    /// </summary>
    public class CO_OftenLookListView : BasePaneEx
    {
        /// <summary>
        /// 程序目录下有标记文件（见 FRM_InitView）时为真，才允许导出文档；启动时设置
        /// </summary>
        public static bool filestr = false;

        /// <summary>
        /// Upper bound on rows read from the database. It is spliced into the TOP clause, so it
        /// must stay a positive integer.
        /// </summary>
        private const int MaxCount = 20;

        private ListView lsvDocument;

        public event Folder_GotoSelectFolder GotoSelectFolder;

        public CO_OftenLookListView()
        {
            this.lsvDocument = new ListView();
            this.SuspendLayout();
            this.lsvDocument.Dock = DockStyle.Fill;
            this.lsvDocument.FullRowSelect = true;
            this.lsvDocument.HideSelection = false;
            this.lsvDocument.MultiSelect = false;
            this.lsvDocument.Name = "lsvDocument";
            this.lsvDocument.View = View.Details;
            this.lsvDocument.DoubleClick += new EventHandler(this.lsvDocument_DoubleClick);
            this.Controls.Add(this.lsvDocument);
            // Child index 0 is docked last, so the Fill-docked list takes only the space left by
            // the pane's other docked children.
            this.Controls.SetChildIndex(this.lsvDocument, 0);
            this.Name = "CO_OftenLookListView";
            this.Size = new Size(400, 308);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 按给出的列显示阅读次数最多的文档（第一列为文档名称，其余列按 TableField 列名填入）
        /// </summary>
        public void InitUserControl(ColumnHeader[] columnHeaders)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Paired with EndUpdate in finally, so drawing resumes even after the early return
                // or an exception.
                this.lsvDocument.BeginUpdate();
                this.lsvDocument.Columns.Clear();
                this.lsvDocument.Items.Clear();
                if (columnHeaders != null && columnHeaders.Length > 0)
                {
                    foreach (ColumnHeader header in columnHeaders)
                    {
                        // A ColumnHeader can belong to only one ListView, so the caller's headers
                        // are cloned. Name is copied explicitly because GetColumnText matches
                        // columns by it.
                        ColumnHeader column = (ColumnHeader)header.Clone();
                        column.Name = header.Name;
                        this.lsvDocument.Columns.Add(column);
                    }
                }
                else
                {
                    // With only this column, the subitem loop below adds nothing.
                    this.lsvDocument.Columns.Add("Name", "文档名称", 250);
                }
                // Never-read documents (DocReadNums 0) are left out. At most MaxCount IDs come
                // back, most-read first, and that order is kept in the list.
                DataTable table = DataBaseProxy.SelectTable("SELECT TOP " + MaxCount.ToString() + " ID FROM Document WHERE DocReadNums > 0 ORDER BY DocReadNums DESC");
                if (table == null)
                {
                    return;
                }
                foreach (DataRow row in table.Rows)
                {
                    // Documents that cannot be loaded are skipped, so the list may hold fewer than
                    // MaxCount items.
                    DocumentProperty document = DocumentProxy.GetDocumentInfoHasParentID(row[0].ToString());
                    if (document == null)
                    {
                        continue;
                    }
                    ListViewItem item = new ListViewItem(document.Name);
                    // The double-click handler reads the folder and version from this Tag.
                    item.Tag = document;
                    // Starts at 1 because column 0 is the item text (the name). Unknown column
                    // names get "" so subitems stay aligned with their columns.
                    for (int i = 1; i < this.lsvDocument.Columns.Count; i++)
                    {
                        item.SubItems.Add(this.GetColumnText(this.lsvDocument.Columns[i].Name, document));
                    }
                    this.lsvDocument.Items.Add(item);
                }
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("我的桌面", "CO_OftenLookListView.InitUserControl", "读取常看的文档", exception.Message);
                MessageBox.Show("读取常看的文档出错：" + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.lsvDocument.EndUpdate();
                this.Cursor = Cursors.Default;
            }
        }

        private string GetColumnText(string columnName, DocumentProperty document)
        {
            // Matching is case-insensitive, so a column named "title" matches TableField.TITLE.
            columnName = columnName.ToUpper();
            if (columnName == TableField.TITLE.ToUpper()) return document.Title;
            if (columnName == TableField.DOCUMENTTYPE.ToUpper() || columnName == TableField.FILETYPE.ToUpper()) return document.DocumentType;
            if (columnName == TableField.CREATEDATE.ToUpper()) return document.CreateDate.ToString("yyyy-MM-dd");
            if (columnName == TableField.SIZE.ToUpper()) return document.Size;
            return "";
        }

        private void lsvDocument_DoubleClick(object sender, EventArgs e)
        {
            // Nothing happens without a selection or a subscriber.
            if (this.lsvDocument.SelectedItems.Count == 0 || this.GotoSelectFolder == null)
            {
                return;
            }
            DocumentProperty document = (DocumentProperty)this.lsvDocument.SelectedItems[0].Tag;
            this.GotoSelectFolder(document.ParentID, document.CurrentVerID);
        }
    }
}
