using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SeldeNor.Entity.Search;

namespace SeldeNor.Control.Search
{
    /// <summary>
    /// 检索结果：通用查询、索引查询的结果表，或全文检索命中的文档。
    /// 表格的前两列是对象ID与所在文件夹ID（不显示），工具栏的文档操作都按它们进行。
    /// </summary>
    public class CO_SearchResultView : CO_IndexCountSearchResultView
    {
        private bool isExecFullTextSearch;

        private bool showCheckBoxColumn;

        private string checkBoxColumnName = "";

        private DataGridViewCheckBoxColumn checkBoxColumn;

        /// <summary>
        /// 双击结果行：定位到文档（或文件夹）所在的文件夹
        /// </summary>
        public new event FolderOrDocument_GotoSelectFolder GotoSelectDocumentFolder;

        public CO_SearchResultView()
        {
            // 检索结果没有合计行，最后一行不另加底色
            this.dgView.RowPrePaint -= this.dgView_RowPrePaint;
            this.dgView.CellDoubleClick += new DataGridViewCellEventHandler(this.dgView_CellDoubleClick);
            // 表格填满其余部分：放到最前，在标题栏与工具栏之后停靠，不被它们盖住
            this.dgView.BringToFront();
        }

        /// <summary>
        /// 勾选列的列名
        /// </summary>
        public string CheckBoxColumnName
        {
            get { return this.checkBoxColumnName; }
            // Null is stored as empty, so the column Name that SetCheckBoxColumn assigns is never
            // null.
            set { this.checkBoxColumnName = value ?? ""; }
        }

        /// <summary>
        /// 是否在结果表前显示勾选列
        /// </summary>
        public bool ShowCheckBoxColumn
        {
            get { return this.showCheckBoxColumn; }
            set
            {
                this.showCheckBoxColumn = value;
                // The column is rebuilt at once. With no bound source, this only removes it.
                this.SetCheckBoxColumn();
            }
        }

        /// <summary>
        /// 当前是否为全文检索：全文检索的命中文档没有索引模板，不用显示模板
        /// </summary>
        public bool IsExecFullTextSearch
        {
            get { return this.isExecFullTextSearch; }
            set
            {
                this.isExecFullTextSearch = value;
                if (value)
                {
                    // Turning full-text mode off does not bring back the earlier filter.
                    this.IndexTemplateFilter = null;
                }
            }
        }

        /// <summary>
        /// 结果表；为 null 时清空
        /// </summary>
        public new DataTable DataSource
        {
            get { return base.DataSource; }
            set
            {
                // The check box column is detached before rebinding and added back after binding,
                // so it never mixes with the incoming table's columns.
                this.RemoveCheckBoxColumn();
                if (value == null)
                {
                    // A null value clears only the grid binding and the count, leaving the label
                    // with no number.
                    this.dgView.DataSource = null;
                    this.lblRowCount.Text = "记录数：";
                    return;
                }
                base.DataSource = value;
                // For example, 25 rows shows "记录数：25行".
                this.lblRowCount.Text = "记录数：" + value.Rows.Count.ToString() + "行";
                this.SetCheckBoxColumn();
            }
        }

        /// <summary>
        /// 显示全文检索命中的文档
        /// </summary>
        public void LoadDataForFullText(List<LuceneHit> luceneHits)
        {
            DataTable table = new DataTable("FullText");
            // DocID and FolderID must stay the first two columns. The double-click handler reads
            // cells 0 and 1.
            table.Columns.Add("DocID");
            table.Columns.Add("FolderID");
            table.Columns.Add("文档名称");
            table.Columns.Add("类型");
            table.Columns.Add("所在文件夹");
            table.Columns.Add("内容摘要");
            if (luceneHits != null)
            {
                // A HighlightText of "<b>合同</b>条款" is shown as "合同条款". A null highlight gives an
                // empty summary.
                foreach (LuceneHit hit in luceneHits)
                {
                    // 摘要中的高亮标记不在表格中显示
                    string text = Regex.Replace(hit.HighlightText ?? "", "<[^>]*>", "");
                    table.Rows.Add(hit.DocID, hit.FolderID, hit.DocName, hit.DocType, hit.FolderName, text);
                }
            }
            // The type is set before binding, so double-clicking treats these rows as documents.
            this.UseSearchType = enmSearchType.Document;
            this.DataSource = table;
        }

        /// <summary>
        /// 清除全文检索的结果
        /// </summary>
        public void ClearDataForFullText()
        {
            DataTable table = this.DataSource;
            // Only the table built by LoadDataForFullText, named "FullText", is cleared. Other
            // search results stay.
            if (table != null && table.TableName == "FullText")
            {
                this.DataSource = null;
            }
        }

        private void dgView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row has RowIndex -1.
            if (e.RowIndex < 0 || this.GotoSelectDocumentFolder == null)
            {
                return;
            }
            DataGridViewRow row = this.dgView.Rows[e.RowIndex];
            string id = Convert.ToString(row.Cells[0].Value);
            // GSI rows are folders. Cell 0 is the folder itself, so it is passed as both the
            // folder and the target.
            if (this.UseSearchType == enmSearchType.GSI)
            {
                // 文件夹：打开该文件夹
                this.GotoSelectDocumentFolder(false, id, id);
            }
            else
            {
                // 文档：打开所在文件夹并选中该文档
                this.GotoSelectDocumentFolder(true, Convert.ToString(row.Cells[1].Value), id);
            }
        }

        private void RemoveCheckBoxColumn()
        {
            if (this.checkBoxColumn != null && this.dgView.Columns.Contains(this.checkBoxColumn))
            {
                this.dgView.Columns.Remove(this.checkBoxColumn);
            }
        }

        /// <summary>
        /// 勾选列加在结果列之后、显示在最前面，结果列的序号不变
        /// </summary>
        private void SetCheckBoxColumn()
        {
            this.RemoveCheckBoxColumn();
            // With no data bound there is nothing to tick, so the column is added only after
            // binding.
            if (!this.showCheckBoxColumn || this.dgView.DataSource == null)
            {
                return;
            }
            if (this.checkBoxColumn == null)
            {
                // Created once and reused on every rebind.
                this.checkBoxColumn = new DataGridViewCheckBoxColumn();
                this.checkBoxColumn.HeaderText = "";
                this.checkBoxColumn.Width = 24;
            }
            this.checkBoxColumn.Name = this.checkBoxColumnName;
            // The grid becomes editable only for the check boxes, so every data column is locked
            // first.
            this.dgView.ReadOnly = false;
            foreach (DataGridViewColumn column in this.dgView.Columns)
            {
                column.ReadOnly = true;
            }
            // Added last so the result columns keep indexes 0 and 1. DisplayIndex 0 only moves it
            // on screen.
            this.dgView.Columns.Add(this.checkBoxColumn);
            this.checkBoxColumn.ReadOnly = false;
            this.checkBoxColumn.DisplayIndex = 0;
        }
    }
}
