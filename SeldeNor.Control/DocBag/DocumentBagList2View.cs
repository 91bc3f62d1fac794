/*
 * Fills the document list view from a list of document objects and handles its context-menu
 * actions. One loader shows every document with the fixed general columns. The other shows only
 * documents whose index template matches the current template id, with that template's field
 * values as sub-items. Both loaders set alternating row shading, store the document in each item's
 * Tag and call the ac delegate. The style menu handlers reload the bag, set the check marks and
 * save the chosen style to the registry under DocList2Style, and OpenDocument opens the first
 * selected item's Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.Query;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy;
using SeldeNor.Utility;

namespace SeldeNor.Control.DocBag
{
    /// <summary>
    /// 文档包要件明细展示形式：大图标
    /// </summary>
    public partial class CO_DocumentBagList2View : SeldeNor.Control.Pane.BasePane
    {
        /// <summary>
        /// 要件列表全部显示
        /// </summary>
        /// <param name="lists">要件列表</param>
        private void LoadLargeLargeIconList(List<object> lists)
        {
            try
            {
                if (lists.Count > 0)
                {
                    // i drives alternate shading: it becomes 1 on the first row, which stays
                    // plain, and 2 on the second, which is shaded and resets i to 0, so rows 0, 2,
                    // 4 are plain and rows 1, 3, 5 are WhiteSmoke.
                    int i = 0, j = 0;
                    for (; j < lists.Count; j++)
                    {
                        // Each element must be a DocumentProperty; any other type throws here, and
                        // the catch below ends the load with the rows added so far left in place.
                        DocumentProperty p = (DocumentProperty)lists[j];
                        ListViewItem li = new ListViewItem(GetDocumentDisplayName(p), GeneralFunction.GetDocSmallListIconIndex(ref this.smallImageList, p.DocumentType));
                        li.Tag = p;
                        i++;
                        if (i != 1)
                        {
                            i = 0;
                            li.BackColor = Color.WhiteSmoke;
                        }
                        li.ForeColor = p.Color;
                        // Sub-items are appended in column order, and names are compared
                        // case-insensitively through ToUpper; a column matching none of the five
                        // names adds no sub-item for that row.
                        foreach (ColumnHeader col in lsvDocument.Columns)
                        {
                            string columnName = col.Name.ToUpper();
                            if (columnName == TableField.TITLE.ToUpper())
                            {
                                li.SubItems.Add(p.Title);
                                continue;
                            }
                            if (columnName == TableField.DOCUMENTTYPE.ToUpper())
                            {
                                li.SubItems.Add(p.DocumentType);
                                continue;
                            }
                            if (columnName == TableField.FILETYPE.ToUpper())
                            {
                                li.SubItems.Add(p.DocumentType);
                                continue;
                            }
                            if (columnName == TableField.CREATEDATE.ToUpper())
                            {
                                li.SubItems.Add(p.CreateDate.ToString(GeneralSettings.DateFormat));
                                continue;
                            }
                            if (columnName == TableField.SIZE.ToUpper())
                            {
                                // Size is converted to double and shown with a unit suffix, for
                                // example 1536 gives "2KB".
                                li.SubItems.Add(HumanReadableFilesize(Convert.ToDouble(p.Size)));
                                continue;
                            }
                        }
                        lsvDocument.Items.Add(li);
                        
                        // In this loader the ac delegate is called once after every added row, not
                        // once per load.
                        if ((this.ac != null))
                        {
                            this.ac.DynamicInvoke(null);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("要件号-要件", "加载要件", "文档视图", ex.Message);
                MessageBox.Show("操作失败，错误消息：" + ex.Message, "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 返回文件大小文本
        /// </summary>
        /// <param name="size">大小</param>
        /// <returns></returns>
        string HumanReadableFilesize(double size)
        {
            string[] sizes = { "B", "KB", "MB", "GB", "TB", "PB" };
            double mod = 1024;
            int i = 0;
            // The value is divided by 1024 until it falls below 1024, and each division moves one
            // unit up the list; a negative or sub-1024 value stays in bytes.
            while (size >= mod)
            {
                size /= mod;
                i++;
            }
            // Math.Round uses round-half-to-even, so 1536 bytes (1.5) gives "2KB" and 2560 bytes
            // (2.5) gives "2KB".
            var result = Math.Round(size) + sizes[i];
            return result;
        }

        /// <summary>
        /// 要件列表按索引模板筛选
        /// </summary>
        /// <param name="lists">要件列表</param>
        private void LoadLargeListFilterByOrder(List<object> lists)
        {
            try
            {
                if (lists.Count > 0)
                {
                    int i = 0, j = 0, k = 0;
                    for (; j < lists.Count; j++)
                    {
                        DocumentProperty p = (DocumentProperty)lists[j];
                        // Only documents whose index template has the id held in indexTemplateId
                        // are shown; documents without a template are skipped.
                        if (p.IndexTemplate == null) continue;
                        if (p.IndexTemplate.ID != this.indexTemplateId) continue;
                        ListViewItem li = new ListViewItem(GetDocumentDisplayName(p), GeneralFunction.GetDocSmallListIconIndex(ref this.smallImageList, p.DocumentType));
                        //添加子项信息
                        li.Tag = p;
                        
                        // i counts only rows actually added, so shading alternates over the
                        // visible rows rather than over the input list.
                        i++;
                        if (i != 1)
                        {
                            i = 0;
                            li.BackColor = Color.WhiteSmoke;
                        }
                        li.ForeColor = p.Color;
                        k = 0;
                        // Sub-items are the template's field values in field order and are not
                        // matched to column names; a null field value throws on ToString and the
                        // load is abandoned through the catch.
                        for (; k < p.IndexTemplate.FieldsCount; k++)
                        {
                            li.SubItems.Add(p.IndexTemplate[k].Value.ToString());
                        }

                        lsvDocument.Items.Add(li);
                    }
                    // Here ac runs once after the loop, and it still runs when no document matched
                    // the filter.
                    if ((this.ac != null))
                    {
                        this.ac.DynamicInvoke(null);
                    }

                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("要件拼音-要件", "要件拼音", "文档视图", ex.Message);
                MessageBox.Show("操作失败，错误消息：" + ex.Message, "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 得到索引列表生成的文本
        /// </summary>
        /// <param name="indexTemplate">索引模板</param>
        /// <returns></returns>
        private string GetItemText(IndexTemplate indexTemplate)
        {
            string itemText = "";
            if (indexTemplate != null)
            {
                // Each field becomes "Name：Value；", so fields A=1 and B=2 give "A：1；B：2；"; a null
                // template gives an empty string.
                for (int j = 0; j < indexTemplate.FieldsCount; j++)
                {
                    itemText += indexTemplate[j].Name + "：" + indexTemplate[j].Value + "；";
                }
            }
            return itemText;
        }
        #region 右键

        /// <summary>
        /// 输出到桌面事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuDocOutSF_Desktop_Click(object sender, EventArgs e)
        {
            OutputDocumentToDesktop();
        }
        #endregion

        /// <summary>
        /// 大图标--样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuLargeIcon_Click(object sender, EventArgs e)
        {
            // The new check state is read before the reload; clicking an item that is already
            // checked leaves it checked, because only the other two items are cleared.
            bool checkedValue = !mnuLargeIcon.Checked;
            this.Cursor = Cursors.WaitCursor;
            // The bag is reloaded before the check marks change.
            LoadDocumentBag();
            mnuIndexInfo.Checked = false;
            mnuGeneralInfo.Checked = false;
            if (checkedValue)
                mnuLargeIcon.Checked = true;
            this.Cursor = Cursors.Default;
            // Saves the style under DocList2Style so the same style can be restored later.
            SystemAndNet.WriteRegistry("DocList2Style", "Large");
        }
        /// <summary>
        /// 一般信息--样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuGeneralInfo_Click(object sender, EventArgs e)
        {
            // Works the same as the large-icon handler, but for the general-info style.
            bool checkedValue = !mnuGeneralInfo.Checked;
            this.Cursor = Cursors.WaitCursor;
            LoadDocumentBag();

            mnuIndexInfo.Checked = false;
            mnuLargeIcon.Checked = false;
            if (checkedValue)
                mnuGeneralInfo.Checked = true;
            this.Cursor = Cursors.Default;
            // Saves "General" under the same DocList2Style registry value that the large-icon
            // handler writes.
            SystemAndNet.WriteRegistry("DocList2Style", "General");
        }

        /// <summary>
        /// 列表视图全选，仅限于自定义列表样式可用
        /// </summary>
        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
            // Selecting every item in turn raises the list view's selection events once per item.
            foreach (ListViewItem info in lsvDocument.Items)
            {
                info.Selected = true;
            }
        }

        /// <summary>
        /// 打开要件文档
        /// </summary>
        public void OpenDocument()
        {
            // With several items selected, only the first is opened; with none selected, nothing
            // happens.
            if (lsvDocument.SelectedItems.Count > 0)
            {
                this.Cursor = Cursors.WaitCursor;
                // The Tag is the DocumentProperty stored by either loader.
                DocumentHelper.OpenDocument(((SeldeNor.Entity.FolderAndDocument.DocumentProperty)lsvDocument.SelectedItems[0].Tag));
                this.Cursor = Cursors.Default;
            }
        }
    }
}
