/*
 * Fills the index pane of a folder and document list view with index templates fetched through the
 * proxy classes. One method rebuilds the document list's columns from the template chosen by
 * indexTemplateId: a fixed name column, then one column per template field. Two parallel methods
 * show the index template of the selected document or of a given folder. In each, the first six
 * fields become columns and one value row in a first list view, and any further fields go to a
 * second list view. Another method fills the abstract box for word and image document types.
 */
using System;
using System.Windows.Forms;
using SeldeNor.Entity.FolderAndDocument;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using SeldeNor.Entity.Template;
using SeldeNor.Entity;
using SeldeNor.Control.Pane;
using SeldeNor.Utility;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Template;

namespace SeldeNor.Control.Doc
{
    public partial class CO_FolderDocListView : BasePane
    {
        /// <summary>
        /// The columns are rebuilt from scratch on each call, so switching templates leaves no
        /// stale field columns. With no template, or a template with zero fields, only the 200-wide
        /// name column remains.
        /// </summary>
        private void SetIndexViewColumns()
        {
            IndexTemplate localTemplate = IndexTemplateProxy.GetIndexTemplate(this.indexTemplateId);
            bool hasTemplate = localTemplate != null ? true : false;

            this.lsvDocument.Columns.Clear();

            this.lsvDocument.Columns.Add("名称", 200);

            if (hasTemplate)
            {
                int priv = localTemplate.FieldsCount;
                bool hasMoreFields = 0 < priv ? true : false;
                int i = 0;
                // The loop flag is recomputed after each add. A template with FieldsCount 3
                // therefore yields columns for fields 0, 1 and 2 after the name column.
                for (; hasMoreFields; )
                {
                    this.lsvDocument.Columns.Add(localTemplate[i].Name, 150);

                    i++;
                    hasMoreFields = i < priv ? true : false;
                }
            }
        }



        /// <summary>
        /// Shows the selected document's field names and values in two list views. The fetched
        /// template is stored on SelectedDocument.IndexTemplate, replacing whatever that property
        /// held.
        /// </summary>
        private void ShowDocumentIndex()
        {
            try
            {
                /// 设置索引模板提示框
                this.GroupBoxFolderIndexTmpName.Text = "索引模板";

                // Each field column gets slightly under a sixth of the tab width. Convert.ToInt16
                // rounds to the nearest value, so a width of 640 gives 640 / 6.2 ≈ 103.2 and a
                // column of 103.
                int gitFilter1Column = System.Convert.ToInt16(this.tabMain.Width / 6.2);

                // Both lists are cleared before the fetch, so a document without a template ends
                // with empty lists and the bare caption.
                this.lsvIndex1.Items.Clear();
                this.lsvIndex1.Columns.Clear();
                this.lsvIndex2.Items.Clear();
                this.lsvIndex2.Columns.Clear();

                /// 获取索引模板
                SelectedDocument.IndexTemplate = ObjectIndexTemplateProxy.GetObjectIndexTemplate(SelectedDocument.ID);
                bool hasTemplate = SelectedDocument.IndexTemplate != null ? true : false;
                /// 有索引模板
                if (hasTemplate == true)
                {
                    /// 设置索引模板提示框
                    this.GroupBoxFolderIndexTmpName.Text = "索引模板：" + SelectedDocument.IndexTemplate.Name;

                    /// 设置索引框头
                    int priv = SelectedDocument.IndexTemplate.FieldsCount;
                    for (int i = 0; i < priv; i++)
                    {
                        // Field positions 0 to 5 go to the first list and 6 onward to the second.
                        // With 8 fields, the first list gets six columns and the second gets two.
                        if (i < 6)
                        {
                            this.lsvIndex1.Columns.Add(SelectedDocument.IndexTemplate[i].Name, gitFilter1Column);
                        }
                        else
                        {
                            this.lsvIndex2.Columns.Add(SelectedDocument.IndexTemplate[i].Name, gitFilter1Column);
                        }
                    }

                    /// 填充索引框的具体内容
                    ListViewItem listViewItem = new ListViewItem(SelectedDocument.IndexTemplate[0].Value.ToString());
                    // The first row's text is field 0 and its subitems are fields 1 to 5, matching
                    // the first list's columns one to one.
                    for (int i = 1; i < SelectedDocument.IndexTemplate.FieldsCount && i < 6; i++)
                    {
                        listViewItem.SubItems.Add(SelectedDocument.IndexTemplate[i].Value.ToString());
                    }
                    this.lsvIndex1.Items.Add(listViewItem);

                    bool hasSecondRow = SelectedDocument.IndexTemplate.FieldsCount > 5;
                    if (hasSecondRow)
                    {
                        // The second row mirrors the column split, starting at field 6 with fields
                        // 7 onward as subitems. With 8 fields, that is field 6 plus one subitem
                        // for field 7.
                        ListViewItem listViewItem2 = new ListViewItem(SelectedDocument.IndexTemplate[6].Value.ToString());
                        for (int i = 7; i < SelectedDocument.IndexTemplate.FieldsCount; i++)
                        {
                            listViewItem2.SubItems.Add(SelectedDocument.IndexTemplate[i].Value.ToString());
                        }
                        this.lsvIndex2.Items.Add(listViewItem2);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the fetch or from the width conversion, is
                // logged with its message only and swallowed. The lists may keep whatever was
                // added before the failure.
                SeldeNor.Utility.Log.AddErrorLog("DIS", "CO_FolderDocListView", "Tree_AfterSelect", ex.Message);
            }
        }

        /// <summary>
        /// Only word and the listed image types get an abstract from
        /// DocumentProxy.GetFullTextAbstract. The type is lowered first, so "JPG" and "jpg" both
        /// match.
        /// </summary>
        private void ShowDocumentAbstract()
        {
            switch (this.SelectedDocument.DocumentType.ToLower())
            {
                case "word":
                case "image":
                case "img":
                case "jpeg":
                case "jpg":
                case "gif":
                case "bmp":
                case "png":
                case "tif":
                case "tiff":
                    {
                        /// 设置简要说明
                        this.txtAbstract.Text = DocumentProxy.GetFullTextAbstract(this.SelectedDocument);
                        break;
                    }
                // Every other type clears the box, so an earlier document's abstract does not stay
                // on screen.
                default:
                    {
                        this.txtAbstract.Text = "";
                        break;
                    }
            }
        }



        /// <summary>
        /// Works like ShowDocumentIndex but writes to the folder list views and stores the fetched
        /// template on the passed folder.
        /// </summary>
        private void ShowFolderIndex(FolderProperty folder)
        {
            try
            {
                /// 获取索引模板
                folder.IndexTemplate = ObjectIndexTemplateProxy.GetObjectIndexTemplate(folder.ID);
                /// 设置索引模板提示框
                this.groupBoxIndexTmpName.Text = "索引模板";


                // The column width is the same tab-width fraction used for documents.
                int gitFilter1Column = System.Convert.ToInt16(this.tabMain.Width / 6.2);

                // Here the fetch happens before the caption reset and the clearing. If the fetch
                // throws, the catch leaves the previous caption and list contents in place.
                this.lsvFolderIndex1.Items.Clear();
                this.lsvFolderIndex1.Columns.Clear();
                this.lsvFolderIndex2.Items.Clear();
                this.lsvFolderIndex2.Columns.Clear();

                bool hasTemplate = folder.IndexTemplate != null ? true : false;
                /// 有索引
                if (hasTemplate)
                {
                    /// 设置索引模板提示框
                    this.groupBoxIndexTmpName.Text = "索引模板：" + folder.IndexTemplate.Name;

                    /// 设置索引框头
                    int priv = folder.IndexTemplate.FieldsCount;
                    int i = 0;
                    for (; i < priv; )
                    {
                        if (i < 6)
                        {
                            this.lsvFolderIndex1.Columns.Add(folder.IndexTemplate[i].Name, gitFilter1Column);
                        }
                        else
                        {
                            this.lsvFolderIndex2.Columns.Add(folder.IndexTemplate[i].Name, gitFilter1Column);
                        }

                        i++;
                    }


                    /// 填充索引框的具体内容
                    ListViewItem listViewItem = new ListViewItem(folder.IndexTemplate[0].Value.ToString());

                    int i2 = 1;
                    for (; i2 < folder.IndexTemplate.FieldsCount && i2 < 6; )
                    {
                        listViewItem.SubItems.Add(folder.IndexTemplate[i2].Value.ToString());


                        i2++;
                    }

                    this.lsvFolderIndex1.Items.Add(listViewItem);

                    // The test >= 6 here selects the same field counts as > 5 in the document
                    // version.
                    bool hasSecondRow = folder.IndexTemplate.FieldsCount >= 6 ? true : false;
                    if (hasSecondRow)
                    {
                        /// 填充索引框的具体内容
                        ListViewItem listViewItem2 = new ListViewItem(folder.IndexTemplate[6].Value.ToString());

                        i2 = 7;
                        for (; i2 < folder.IndexTemplate.FieldsCount; )
                        {
                            listViewItem2.SubItems.Add(folder.IndexTemplate[i2].Value.ToString());


                            i2++;
                        }

                        this.lsvFolderIndex2.Items.Add(listViewItem2);
                    }
                }
            }
            catch (Exception ex)
            {

                // As for documents, the exception message is logged and the exception is not
                // rethrown.
                SeldeNor.Utility.Log.AddErrorLog("DIS", "CO_FolderDocListView", "Tree_AfterSelect", ex.Message);
            }
        }
    }
}
