/*
 * Handles mouse events and edition rights for the document list pane, and adds a file on disk as a
 * new document. Hovering over an item sets its tooltip, loading the index template once and
 * keeping it on the item's DocumentProperty. Releasing any button except the middle one switches
 * tabMain between a folder page set and a document page set, depending on whether an item was hit.
 * tabMain.Tag holds "folders" or "docs" to record which set is loaded. The click then fills the
 * matching detail view and raises afterSelect. AddDocument builds a DocumentProperty from file
 * metadata and stores it in the default store area; on success it adds the document to the list
 * and raises afterAdd.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using SeldeNor.Control.Pane;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Utility;
using ZALRAREX.Imaging;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.Rau;
using SeldeNor.Entity.ObjectStoreArea;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.Xml.Xsl;
using SeldeNor.OperateProxy.Template;
using Telerik.WinControls.UI.Docking;

namespace SeldeNor.Control.Doc
{
    /// <summary>
    /// 文件文件夹浏览。
    /// </summary>
    public partial class CO_FolderDocListView : BasePane
    {

        #region 初始化显示界面的控件内容
        /// <summary>
        /// 文档列表中鼠标悬浮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvDocument_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // Items without a Tag get no tooltip; any other Tag must be a DocumentProperty, or the
            // cast below throws.
            bool isExit = e.Item.Tag == null;
            if (!isExit)
            {
                DocumentProperty document = (DocumentProperty)e.Item.Tag;
                if (listViewMode == enmDocListView.eIndexTemplate)
                {
                    // The template is written back onto the object held in Tag, so later hovers
                    // over the same item skip the proxy call.
                    if (document.IndexTemplate == null)
                    {
                        document.IndexTemplate = ObjectIndexTemplateProxy.GetObjectIndexTemplate(document.ID);
                    }
                    e.Item.ToolTipText = GetIndexTemplateText(document.IndexTemplate);
                }
                else
                {
                    e.Item.ToolTipText = FolderOrDocumentToolTip(document);
                }
            }
            
        }
        private void lsvDocument_MouseUp(object sender, MouseEventArgs e)
        {
            // A middle-button release does nothing, not even the tab refresh.
            if (e.Button != MouseButtons.Middle)
            {
                // When Tag is unset this stays empty, so both comparisons below are true and the
                // first click rebuilds whichever page set applies.
                string selectedPageTag = "";
                if (tabMain.Tag != null)
                {
                    selectedPageTag = tabMain.Tag.ToString();
                }
                // True whenever the document page set is not the one loaded. For example, with Tag
                // "folders", isSelectedDocs is true and isSelectedFolders is false.
                bool isSelectedDocs = selectedPageTag != "docs";
                bool isSelectedFolders = selectedPageTag != "folders";
                bool isSelectedFolder = tabMain.SelectedPage == null;
                // Hit test in the list's client coordinates; null means the click landed on empty
                // space.
                bool isClickEmpty = lsvDocument.GetItemAt(e.X, e.Y) == null;
                bool isHaveRight = SeldeNor.OperateProxy.Rau.AU.CheckSystemEditionRight(SeldeNor.OperateProxy.Rau.eSystemEditionRight.eSystemIndex);
                bool isHaveRight2 = SeldeNor.OperateProxy.Rau.AU.CheckSystemEditionRight(SeldeNor.OperateProxy.Rau.eSystemEditionRight.eDocInfoDetail);
                bool isExitevent = afterSelect != null;
                if (isClickEmpty)
                {
                    // The folder pages are rebuilt only when they are not already loaded, so
                    // repeated clicks on empty space keep the current tab; FullFolderProperty
                    // still runs each time.
                    if (isSelectedFolders || isSelectedFolder)
                    {
                        tabMain.Tag = "folders";
                        tabMain.Pages.Clear();
                        tabMain.Pages.Add(tpFolderIndex);
                        tabMain.Pages.Add(tpFolderInfo);
                        tabMain_Selected(null, null);
                    }
                    FullFolderProperty();
                }
                else
                {
                    // A null sender skips the page rebuild but still fills the document info and
                    // raises afterSelect.
                    if (sender != null && (isSelectedDocs || isSelectedFolder))
                    {
                        tabMain.Tag = "docs";
                        tabMain.Pages.Clear();
                        // tpDocIndex needs the eSystemIndex right, and tpAbstract and tpDatePlan
                        // need eDocInfoDetail; tpDocInfo and tpOpLog are always added.
                        if (isHaveRight)
                        {
                            tabMain.Pages.Add(tpDocIndex);
                        }
                        tabMain.Pages.Add(tpDocInfo);
                        if (isHaveRight2)
                        {
                            tabMain.Pages.Add(tpAbstract);
                            tabMain.Pages.Add(tpDatePlan);
                        }
                        tabMain.Pages.Add(tpOpLog);
                        tabMain.SelectedPage = tpDocInfo;
                        tabMain_Selected(null, null);
                    }
                    FullDocumentInfo();
                    lsvDocument.Focus();
                    if (isExitevent)
                    {
                        // Raised after FullDocumentInfo and carries the current SelectedDocument.
                        afterSelect(sender, new SeldeNor.OperateProxy.EventArgs.ElementEventArgs(SelectedDocument));
                    }
                }
                tabMain.Refresh();
            }
        }
        /// <summary>
        /// 根据系统版本权限设置工具栏按钮。
        /// </summary>
        private void ApplyEditionRights()
        {
            bool isHaveRight = SeldeNor.OperateProxy.Rau.AU.CheckSystemEditionRight(SeldeNor.OperateProxy.Rau.eSystemEditionRight.eReport);

            // Exactly one of the two import buttons is visible at any time.
            btnDocFastImport.Visible = SeldeNor.OperateProxy.Rau.AU.SystemEdition == eSystemEdition.eSeldeNorCom;//专业版支持快速导入。
            btnDocImport.Visible = !btnDocFastImport.Visible;

            if (isHaveRight)
            {
                btnDocOutput.Visible = true;
                mnuOutputExcel.Visible = true;
            }
            else {
                btnDocOutput.Visible = false;
                mnuOutputExcel.Visible = false;
            }

            // The separator ls6 is shown or hidden together with the scan output button.
            if (SeldeNor.OperateProxy.Rau.AU.CheckSystemEditionRight(SeldeNor.OperateProxy.Rau.eSystemEditionRight.eScanning))
            {
                btnDocScrOutput.Visible = true;
                ls6.Visible = true;               
            }
            else {
                btnDocScrOutput.Visible = false;
                ls6.Visible = false;
            }
        }

        #endregion

        #region 文档操作
        /// <summary>
        /// 添加文档。
        /// </summary>
        /// <param name="filePath"></param>
        private void AddDocument(string filePath)
        {
            try
            {
                DocumentProperty document = new DocumentProperty();
                document.Name = System.IO.Path.GetFileNameWithoutExtension(filePath);
                // The document goes under parentFolder; if parentFolder is null, the exception is
                // caught below.
                document.PathString = parentFolder.PathString;
                document.Title = document.Name;
                // GetExtension keeps the leading dot: "report.pdf" gives Name "report" and
                // DocumentType ".pdf".
                document.DocumentType = System.IO.Path.GetExtension(filePath);
                document.ParentID = parentFolder.ID;
                document.ModifyType = enmObjectModifyType.eInsert;
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
                // The byte count is stored as a string, e.g. a 2048-byte file gives "2048".
                document.Size = fileInfo.Length.ToString();
                document.CreateDate = fileInfo.CreationTime;
                ObjectStoreArea storageArea = ObjectStoreAreaProxy.GetDefaultObjectStoreArea();
                ReturnMessage message = FolderDocumentProxy.CreateNewDocument(filePath, document, storageArea, true);
                // On failure the proxy's message is shown, and neither the list nor afterAdd is
                // touched.
                if (!message.ReturnResult)
                {
                    MessageBox.Show(message.Message, Module1.Cmile_96_05D28C916D<string>(1456711552u), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                AddDocumentToList(document);
                if (afterAdd != null)
                {
                    afterAdd();
                }
                
            }
            catch (System.Exception ex)
            {
                // Any exception, such as a missing file, a null parentFolder or a proxy error, is
                // logged and shown but not rethrown, so the caller carries on.
                Log.AddErrorLog(Module1.Cmile_96_E2F0622090<string>(605087079u), Module1.Cmile_96_05D28C916D<string>(3866637005u), Module1.Cmile_96_E65BC236DD<string>(3751141571u), ex.Message);
                MessageBox.Show(Module1.Cmile_96_05D28C916D<string>(800803828u) + ex.Message, Module1.Cmile_96_C8DD2DF4E0<string>(431311043u), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
