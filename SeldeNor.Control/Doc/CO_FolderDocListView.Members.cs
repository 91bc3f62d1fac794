/*
 * The shared part of a document-list pane for one folder: the fields every part uses, public
 * events and properties, and the document commands behind the toolbar and menus. FillGeneralItems
 * and FillIndexItems build ListViewItems into loadingItems instead of adding them to lsvDocument
 * directly, each tagged with its DocumentProperty. Every command later reads that tag back.
 * Delete, copy, move and link call FolderDocumentProxy one document at a time and, on success,
 * update parentFolder and the list in step. Afterwards they raise afterDelete or afterAdd once.
 * The chosen view is kept in the registry and restored by SetFolderDocListViewType.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SeldeNor.Control.Folder;
using SeldeNor.Control.Pane;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.Query;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.EventArgs;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Rau;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Utility;

namespace SeldeNor.Control.Doc
{
    /// <summary>
    /// 文件夹中的文档列表：各片段共用的字段、对外的属性与事件，以及工具栏按钮调用的文档操作
    /// </summary>
    public partial class CO_FolderDocListView : BasePane
    {
        private FolderDocumentProperty parentFolder;                    // 列出其文档的文件夹
        /// <summary>
        /// Items built by the Fill methods before they go into the list view.
        /// </summary>
        private List<ListViewItem> loadingItems;                        // 加载时先放入的列表项
        private ImageList thumbnailImages;                              // 大图标视图的缩略图
        /// <summary>
        /// Starts as the large-icon view.
        /// </summary>
        private enmDocListView listViewMode = enmDocListView.eLargeIcon;
        /// <summary>
        /// ID of the template the index view filters on, taken from the Name of the clicked
        /// template menu item.
        /// </summary>
        private string indexTemplateId = "";                            // 索引视图的索引模板
        private string indexTemplateName = "";                          // 索引视图的标题
        /// <summary>
        /// Column 0 is the document name; later columns are matched by Name in FillGeneralItems.
        /// </summary>
        private ColumnHeader[] generalColumns;                          // 常规视图的列
        private bool isSelectDocDlgMode;                                // 选择文档对话框模式
        /// <summary>
        /// Backing delegates for the three events; explicit add/remove lets this class null-check
        /// and invoke them directly.
        /// </summary>
        private Document_AfterAdd afterAdd;
        private Document_AfterDelete afterDelete;
        private Document_AfterSelect afterSelect;

        public CO_FolderDocListView()
        {
            InitializeComponent();
        }

        #region 事件

        /// <summary>
        /// 文件夹中新增了文档
        /// </summary>
        public event Document_AfterAdd AfterAdd
        {
            add { afterAdd += value; }
            remove { afterAdd -= value; }
        }

        /// <summary>
        /// 删除了文档
        /// </summary>
        public event Document_AfterDelete AfterDelete
        {
            add { afterDelete += value; }
            remove { afterDelete -= value; }
        }

        /// <summary>
        /// 选中了文档
        /// </summary>
        public event Document_AfterSelect AfterSelect
        {
            add { afterSelect += value; }
            remove { afterSelect -= value; }
        }

        #endregion

        #region 属性

        /// <summary>
        /// 列出其文档的文件夹，设置后加载文档列表
        /// </summary>
        public FolderDocumentProperty ParentFolder
        {
            get { return parentFolder; }
            set
            {
                parentFolder = value;
                // Setting null keeps the current list and loads nothing.
                if (parentFolder != null)
                {
                    LoadDocumentList();
                }
            }
        }

        /// <summary>
        /// 当前选中的文档
        /// </summary>
        public DocumentProperty SelectedDocument
        {
            get
            {
                // Each item's Tag must be a DocumentProperty. With several items selected, only
                // the first is returned.
                if (lsvDocument.SelectedItems.Count > 0)
                {
                    return (DocumentProperty)lsvDocument.SelectedItems[0].Tag;
                }
                return null;
            }
        }

        /// <summary>
        /// 包含当前选中文档的自定义档案袋
        /// </summary>
        public List<DocumentBag> SelectedDocumentInDocBags
        {
            get
            {
                // One proxy query runs per user-defined bag, so the cost grows with the number of
                // bags. With nothing selected the list is empty.
                List<DocumentBag> bags = new List<DocumentBag>();
                if (SelectedDocument != null)
                {
                    foreach (DocumentBag bag in DocumentBagProxy.GetAllUserDefineDocBagInfoNoContainDocs())
                    {
                        if (DocumentBagProxy.IsExistDocument(SelectedDocument.ID, bag.ID))
                        {
                            bags.Add(bag);
                        }
                    }
                }
                return bags;
            }
        }

        /// <summary>
        /// 选择文档对话框模式：只浏览与选择，不显示修改文档的按钮、菜单和属性页
        /// </summary>
        public bool IsSelectDocDlgMode
        {
            set
            {
                isSelectDocDlgMode = value;
                btnDocNew.Visible = !value;
                btnDocImport.Visible = !value;
                btnDocFastImport.Visible = !value;
                btnDocDel.Visible = !value;
                btnDocCopy.Visible = !value;
                btnDocMove.Visible = !value;
                btnDocLink.Visible = !value;
                btnDocOutput.Visible = !value;
                btnDocScrOutput.Visible = !value;
                btnDocEmail.Visible = !value;
                btnDocFlag.Visible = !value;
                btnDocSoft.Visible = !value;
                btnDocPro.Visible = !value;
                tabMain.Visible = !value;
                // The context menu is removed along with the buttons, so right-click offers no
                // edit commands either.
                lsvDocument.ContextMenuStrip = value ? null : cMnuLocalDoc;
            }
        }

        /// <summary>
        /// 常规视图的列
        /// </summary>
        public ColumnHeader[] ViewColumnHeader
        {
            set { generalColumns = value; }
        }

        #endregion

        #region 初始化与加载

        /// <summary>
        /// 按版本权限设置按钮，读取上次的显示方式
        /// </summary>
        public void InitUserControl()
        {
            try
            {
                // The dialog mode is re-applied after ApplyEditionRights, so buttons hidden for
                // dialog mode stay hidden whatever that call set.
                ApplyEditionRights();
                if (isSelectDocDlgMode)
                {
                    IsSelectDocDlgMode = true;
                }
                SetFolderDocListViewType();
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("CO_FolderDocListView", "InitUserControl", "初始化文档列表", ex.Message);
                MessageBox.Show("初始化文档列表出错：" + ex.Message, "文档管理", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 按注册表中上次的显示方式勾选视图菜单
        /// </summary>
        public void SetFolderDocListViewType()
        {
            string viewType = SystemAndNet.ReadRegistry(Module1.Cmile_96_83AAD33E1D<string>(2087324144u));
            // An empty or missing value checks the large-icon view. A value that matches none of
            // the three leaves all of them unchecked.
            mnuLargeIcon.Checked = string.IsNullOrEmpty(viewType) || viewType == Module1.Cmile_96_E2F0622090<string>(1998330296u);
            mnuGeneralInfo.Checked = viewType == Module1.Cmile_96_E65BC236DD<string>(893391875u);
            mnuIndexInfo.Checked = viewType == Module1.Cmile_96_C8DD2DF4E0<string>(2069372840u);
        }

        /// <summary>
        /// 重新加载文档列表
        /// </summary>
        public void RefreshDocumentList()
        {
            // Without a folder there is nothing to reload.
            if (parentFolder != null)
            {
                LoadDocumentList();
            }
        }

        private void mnuRefresh_Click(object sender, EventArgs e)
        {
            RefreshDocumentList();
        }

        /// <summary>
        /// 选中指定的文档
        /// </summary>
        public void SetSelectedDocument(string id)
        {
            // Matches on the document ID or its current version ID. Each match clears the earlier
            // selection, so if several items match, the last one ends up selected.
            foreach (ListViewItem item in lsvDocument.Items)
            {
                DocumentProperty document = (DocumentProperty)item.Tag;
                if (document.ID != id && document.CurrentVerID != id)
                {
                    continue;
                }
                lsvDocument.SelectedItems.Clear();
                item.Focused = true;
                item.Selected = true;
                item.EnsureVisible();
                lsvDocument.Select();
            }
        }

        /// <summary>
        /// 选择索引模板作为索引视图
        /// </summary>
        private void IndexTemplateMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // The menu item's Name carries the template ID and its Text the view title.
            indexTemplateId = item.Name;
            indexTemplateName = item.Text;
            // The index view is stored as the last view, so SetFolderDocListViewType restores it
            // next time.
            SystemAndNet.WriteRegistry(Module1.Cmile_96_83AAD33E1D<string>(2087324144u), Module1.Cmile_96_C8DD2DF4E0<string>(2069372840u));
            mnuIndexInfo.Checked = true;
            mnuLargeIcon.Checked = false;
            mnuGeneralInfo.Checked = false;
            LoadDocumentList();
        }

        /// <summary>
        /// 常规视图：每个文档一行，列按 ViewColumnHeader 的列名取文档的属性
        /// </summary>
        private void FillGeneralItems(FolderDocumentProperty folder)
        {
            for (int i = 0; i < folder.DocumentsCount; i++)
            {
                DocumentProperty document = folder[i];
                ListViewItem item = new ListViewItem(GetDocumentDisplayName(document), GeneralFunction.GetDocSmallListIconIndex(ref smallImageList, document.DocumentType));
                item.Tag = document;
                item.ForeColor = document.Color;
                // Starts at 1 because column 0 already holds the name. With no columns set, each
                // item holds only the name.
                for (int j = 1; generalColumns != null && j < generalColumns.Length; j++)
                {
                    string columnName = generalColumns[j].Name.ToUpper();
                    if (columnName == TableField.TITLE.ToUpper())
                    {
                        item.SubItems.Add(document.Title);
                    }
                    else if (columnName == TableField.DOCUMENTTYPE.ToUpper() || columnName == TableField.FILETYPE.ToUpper())
                    {
                        item.SubItems.Add(document.DocumentType);
                    }
                    else if (columnName == TableField.CREATEDATE.ToUpper())
                    {
                        item.SubItems.Add(document.CreateDate.ToString(GeneralSettings.DateFormat));
                    }
                    else if (columnName == TableField.SIZE.ToUpper())
                    {
                        item.SubItems.Add(document.Size);
                    }
                    else
                    {
                        // Unknown columns get an empty cell, so later cells stay under their own
                        // headers.
                        item.SubItems.Add("");
                    }
                }
                loadingItems.Add(item);
            }
        }

        /// <summary>
        /// 索引视图：列出用当前索引模板的文档，各列为索引值
        /// </summary>
        private void FillIndexItems(FolderDocumentProperty folder)
        {
            for (int i = 0; i < folder.DocumentsCount; i++)
            {
                DocumentProperty document = folder[i];
                // Documents whose IndexTemplate is still null are skipped, so
                // LoadDocumentIndexTemplates must run first for them to appear.
                if (document.IndexTemplate == null || document.IndexTemplate.ID != indexTemplateId)
                {
                    continue;
                }
                ListViewItem item = new ListViewItem(GetDocumentDisplayName(document), GeneralFunction.GetDocSmallListIconIndex(ref smallImageList, document.DocumentType));
                item.Tag = document;
                item.ForeColor = document.Color;
                // Cells follow the template's field order; a document with fields year 2020 and
                // number A1 shows those two values after its name.
                for (int j = 0; j < document.IndexTemplate.FieldsCount; j++)
                {
                    item.SubItems.Add(document.IndexTemplate[j].Value.ToString());
                }
                loadingItems.Add(item);
            }
        }

        /// <summary>
        /// 取得各文档的索引模板
        /// </summary>
        private void LoadDocumentIndexTemplates(FolderDocumentProperty folder)
        {
            for (int i = 0; i < folder.DocumentsCount; i++)
            {
                // Only missing templates are fetched, one proxy call per document, and the result
                // is kept on the document for later calls.
                if (folder[i].IndexTemplate == null)
                {
                    folder[i].IndexTemplate = ObjectIndexTemplateProxy.GetObjectIndexTemplate(folder[i].ID);
                }
            }
        }

        /// <summary>
        /// 把新建的文档加到列表中
        /// </summary>
        private void AddDocumentToList(DocumentProperty document)
        {
            // The folder object is updated along with the list view, so counts and later reloads
            // include the new document.
            parentFolder.AddDocument(document);
            int imageIndex = GeneralFunction.GetDocSmallListIconIndex(ref smallImageList, document.DocumentType);
            if (lsvDocument.View == View.LargeIcon && thumbnailImages != null)
            {
                Image image = DocumentHelper.GetThumbnailImageForDoc(document);
                // In the large-icon view with thumbnails, the document's thumbnail is used; with
                // no image it falls back to image 0. Other views use the small type icon.
                imageIndex = image != null ? AddThumbnail(ref image) : 0;
            }
            ListViewItem item = new ListViewItem(GetDocumentDisplayName(document), imageIndex);
            item.Tag = document;
            item.ForeColor = document.Color;
            lsvDocument.Items.Add(item);
        }

        #endregion

        #region 属性页

        /// <summary>
        /// 属性页显示文件夹的信息与索引
        /// </summary>
        private void FullFolderProperty()
        {
            // Without a folder the page keeps its previous text.
            if (parentFolder == null)
            {
                return;
            }
            txtFolderInfo.Text = "名称：" + parentFolder.Name
                + "\r\n路径：" + parentFolder.PathString
                + "\r\n创建日期：" + parentFolder.CreateDate.ToString(GeneralSettings.DateTimeFormat)
                + "\r\n文档数：" + parentFolder.DocumentsCount
                + "\r\n描述：" + parentFolder.Description;
            ShowFolderIndex(parentFolder);
        }

        /// <summary>
        /// 属性页显示选中文档的信息、索引与摘要
        /// </summary>
        private void FullDocumentInfo()
        {
            DocumentProperty document = SelectedDocument;
            if (document == null)
            {
                return;
            }
            txtDocInfo.Text = "名称：" + document.Name
                + "\r\n标题：" + document.Title
                + "\r\n类型：" + document.DocumentType
                + "\r\n大小：" + document.Size
                + "\r\n创建日期：" + document.CreateDate.ToString(GeneralSettings.DateTimeFormat)
                + "\r\n位置：" + parentFolder.PathString;
            ShowDocumentIndex();
            ShowDocumentAbstract();
        }

        private void tabMain_Selected(object sender, EventArgs e)
        {
            // The tab control's Tag decides which page is filled: "docs" fills the document page,
            // anything else fills the folder page.
            if (tabMain.Tag != null && tabMain.Tag.ToString() == "docs")
            {
                FullDocumentInfo();
            }
            else
            {
                FullFolderProperty();
            }
        }

        private string GetIndexTemplateText(IndexTemplate indexTemplate)
        {
            string text = "";
            // Builds "name：value；" for each field, such as "年份：2020；编号：A1；". A null template gives
            // an empty string.
            for (int i = 0; indexTemplate != null && i < indexTemplate.FieldsCount; i++)
            {
                text += indexTemplate[i].Name + "：" + indexTemplate[i].Value + "；";
            }
            return text;
        }

        private string FolderOrDocumentToolTip(DocumentProperty document)
        {
            return GeneralFunction.GetDocumentDetailMessage(document);
        }

        #endregion

        #region 文档操作

        private void lsvDocument_DoubleClick(object sender, EventArgs e)
        {
            OpenDocument();
        }

        /// <summary>
        /// 打开选中的文档
        /// </summary>
        public void OpenDocument()
        {
            if (SelectedDocument != null)
            {
                this.Cursor = Cursors.WaitCursor;
                DocumentHelper.OpenDocument(SelectedDocument);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 选择文件导入到当前文件夹
        /// </summary>
        public void AddDocument()
        {
            // Returns before the dialog opens when no folder is set.
            if (parentFolder == null || importFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            foreach (string fileName in importFileDialog.FileNames)
            {
                // Each chosen file is added on its own through the single-file overload.
                AddDocument(fileName);
            }
        }

        /// <summary>
        /// 删除选中的文档
        /// </summary>
        public void DeleteSelectedDocument()
        {
            if (lsvDocument.SelectedItems.Count == 0)
            {
                MessageBox.Show("请先选择要删除的文档。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("确定删除选中的 " + lsvDocument.SelectedItems.Count + " 个文档吗？", "删除文档", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The selection is copied to an array because removing items from lsvDocument
                // while looping over SelectedItems would change the collection being looped.
                ListViewItem[] items = new ListViewItem[lsvDocument.SelectedItems.Count];
                lsvDocument.SelectedItems.CopyTo(items, 0);
                foreach (ListViewItem item in items)
                {
                    DocumentProperty document = (DocumentProperty)item.Tag;
                    ReturnMessage returnMessage = FolderDocumentProxy.DeleteDocument(document, parentFolder);
                    if (!returnMessage.ReturnResult)
                    {
                        MessageBox.Show(returnMessage.Message, "删除文档", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // A failed delete is reported and skipped; the remaining documents are
                        // still processed.
                        continue;
                    }
                    parentFolder.RemoveDocument(document);
                    lsvDocument.Items.Remove(item);
                }
                // Runs the list's MouseUp handler with a synthetic left click, so it handles the
                // new, smaller selection.
                lsvDocument_MouseUp(null, new MouseEventArgs(MouseButtons.Left, 0, -1, -1, 0));
                if (afterDelete != null)
                {
                    // Raised once after the loop, even when some deletes failed.
                    afterDelete();
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("CO_FolderDocListView", "DeleteSelectedDocument", "删除文档", ex.Message);
                MessageBox.Show("删除文档失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 把选中的文档复制到另一个文件夹
        /// </summary>
        public void CopyDocument()
        {
            MoveCopyLinkDocument(FolderViewType.CopyDocument, "请选择复制到的文件夹");
        }

        /// <summary>
        /// 把选中的文档移到另一个文件夹
        /// </summary>
        public void MoveDocument()
        {
            MoveCopyLinkDocument(FolderViewType.MoveDocument, "请选择移动到的文件夹");
        }

        /// <summary>
        /// 在另一个文件夹中建立选中文档的链接
        /// </summary>
        public void LinkDocument()
        {
            MoveCopyLinkDocument(FolderViewType.LinkDocument, "请选择建立链接的文件夹");
        }

        /// <summary>
        /// 选择目标文件夹，对选中的文档复制、移动或建立链接
        /// </summary>
        private void MoveCopyLinkDocument(FolderViewType viewType, string caption)
        {
            if (lsvDocument.SelectedItems.Count == 0)
            {
                MessageBox.Show("请先选择文档。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            dlgFolderView dlgFolderView = new dlgFolderView(caption, viewType, parentFolder);
            dlgFolderView.ShowDialog();
            // A null folder means the dialog was closed without a choice, and nothing is done.
            FolderProperty targetFolder = dlgFolderView.SelectedFolder;
            if (targetFolder == null)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ListViewItem[] items = new ListViewItem[lsvDocument.SelectedItems.Count];
                // Copied to an array for the same reason as in DeleteSelectedDocument: moved items
                // are removed during the loop.
                lsvDocument.SelectedItems.CopyTo(items, 0);
                foreach (ListViewItem item in items)
                {
                    DocumentProperty document = (DocumentProperty)item.Tag;
                    ReturnMessage returnMessage;
                    if (viewType == FolderViewType.CopyDocument)
                    {
                        returnMessage = FolderDocumentProxy.CopyDocument(parentFolder, document, targetFolder);
                    }
                    else if (viewType == FolderViewType.MoveDocument)
                    {
                        returnMessage = FolderDocumentProxy.MoveDocument(parentFolder, document, targetFolder);
                    }
                    else
                    {
                        returnMessage = FolderDocumentProxy.LinkDocument(document, targetFolder);
                    }
                    if (!returnMessage.ReturnResult)
                    {
                        MessageBox.Show(returnMessage.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (viewType == FolderViewType.MoveDocument && targetFolder.ID != parentFolder.ID)
                    {
                        parentFolder.RemoveDocument(document);
                        lsvDocument.Items.Remove(item);
                    }
                }
                // When the target is the current folder, the list is reloaded so copies or links
                // made into it appear.
                if (targetFolder.ID == parentFolder.ID)
                {
                    LoadDocumentList();
                }
                if (afterAdd != null)
                {
                    // Raised once for every copy, move or link run, after all items.
                    afterAdd();
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("CO_FolderDocListView", "method_23", caption, ex.Message);
                MessageBox.Show("操作失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 用邮件发送选中的文档
        /// </summary>
        public void SendEmail()
        {
            if (lsvDocument.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选中需要发送的文档(CTRL挨个点击即可)。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DocumentPropertyList documentProperties = new DocumentPropertyList(lsvDocument.SelectedItems.Count);
            foreach (ListViewItem item in lsvDocument.SelectedItems)
            {
                documentProperties.AddDocument((DocumentProperty)item.Tag);
            }
            this.Cursor = Cursors.WaitCursor;
            DocumentHelper.SendEmail(documentProperties);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 把选中的文档按原格式导出到选择的文件夹
        /// </summary>
        public void OutputDocument()
        {
            OutputSelectedDocument(0);
        }

        /// <summary>
        /// 把选中的文档转为 PDF 导出
        /// </summary>
        public void OutputPDFDocument()
        {
            OutputSelectedDocument(1);
        }

        /// <summary>
        /// 把选中的图像文档导出为 JPG
        /// </summary>
        public void OutputJPGDocument()
        {
            OutputSelectedDocument(2);
        }

        /// <summary>
        /// 导出选中的文档：0 原格式，1 PDF，2 JPG
        /// </summary>
        private void OutputSelectedDocument(int type)
        {
            if (SelectedDocument == null)
            {
                MessageBox.Show("请选择需要导出的文档。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (ListViewItem selectedItem in lsvDocument.SelectedItems)
            {
                // PDF and JPG export require every selected document to be an image. One non-image
                // stops the whole export before the folder dialog opens; export in the original
                // format skips this check.
                if (type != 0 && GeneralFunction.GetDocumentClass(((DocumentProperty)selectedItem.Tag).DocumentType.ToLower()) != enmDocumentClass.eImage)
                {
                    MessageBox.Show("只有图像文档才能这样导出。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            FolderBrowserDialogHelper helper = new FolderBrowserDialogHelper();
            if (helper.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                foreach (ListViewItem item in lsvDocument.SelectedItems)
                {
                    DocumentProperty document = (DocumentProperty)item.Tag;
                    ReturnMessage returnMessage;
                    if (type == 1)
                    {
                        returnMessage = DocumentHelper.OutputDocument_PDF(document, helper.DirectoryPath);
                    }
                    else if (type == 2)
                    {
                        returnMessage = DocumentHelper.OutputDocument_JPG(document, helper.DirectoryPath);
                    }
                    else
                    {
                        returnMessage = DocumentHelper.OutputDocument(document, helper.DirectoryPath);
                    }
                    // Each failure is reported separately, and the loop continues with the next
                    // document.
                    if (!returnMessage.ReturnResult)
                    {
                        MessageBox.Show("文档“" + document.Name + "”导出失败。" + returnMessage.Message, "导出文档", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 把选中的文档导出到桌面
        /// </summary>
        public void OutputDocumentToDesktop()
        {
            if (SelectedDocument == null)
            {
                MessageBox.Show("请选中需要导出的文档。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Exports each selected document to the user's desktop folder in its original format.
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            foreach (ListViewItem item in lsvDocument.SelectedItems)
            {
                DocumentProperty document = (DocumentProperty)item.Tag;
                ReturnMessage returnMessage = DocumentHelper.OutputDocument(document, desktop);
                if (!returnMessage.ReturnResult)
                {
                    MessageBox.Show("没能将“" + document.Name + "”导出到桌面。" + returnMessage.Message, "导出文档", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// 把列表导出为 Excel（csv）文件
        /// </summary>
        private void mnuOutputExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The AU check runs before the save dialog; if it fails, its message is shown and
                // nothing is written.
                if (!AU.AddOutExcelCheckSystemRegister())
                {
                    MessageBox.Show(AU.ErrorMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (saveExcelDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                StringBuilder builder = new StringBuilder();
                // The header row uses each column's Text as it is; every field, header or cell, is
                // followed by a comma and every row ends with "\n".
                foreach (ColumnHeader column in lsvDocument.Columns)
                {
                    builder.Append(column.Text + ",");
                }
                builder.Append("\n");
                foreach (ListViewItem item in lsvDocument.Items)
                {
                    foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                    {
                        builder.Append(CsvField(subItem.Text) + ",");
                    }
                    builder.Append("\n");
                }
                // Encoding.Default writes in the system's ANSI code page, with no byte order mark.
                File.WriteAllText(saveExcelDialog.FileName, builder.ToString(), Encoding.Default);
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("CO_FolderDocListView", "mnuOutputExcel_Click", "导出Excel失败", ex.Message);
                MessageBox.Show("导出Excel失败！" + ex.Message, "导出Excel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Null becomes empty text. Text without commas, quotes or line breaks is returned
        /// unchanged. Otherwise it is wrapped in quotes and inner quotes are doubled, so a"b,c
        /// becomes "a""b,c".
        /// </summary>
        internal static string CsvField(string text)
        {
            if (text == null)
            {
                return "";
            }
            if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
            {
                return text;
            }
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// 勾选或取消自定义档案袋：把选中的文档加入或移出该档案袋
        /// </summary>
        private void mnuUdDocBagManage_CheckedChanged(object sender, EventArgs e)
        {
            // Each bag item's Tag holds its DocumentBag. Checking the item adds the selected
            // documents to that bag, and unchecking removes them; CheckedChanged also fires when
            // Checked is set from code.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            AddRemoveDocumentBag((DocumentBag)item.Tag, item.Checked);
        }

        #endregion
    }
}
