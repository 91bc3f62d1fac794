/*
 * A panel for building a scanned document and filing it into a folder. The user creates a
 * document, scans pages to append or insert, deletes pages or the whole working document, fills
 * index fields, and commits everything to the default object store area. Call InitUserControl
 * first: it sets the scan root path and loads the index templates. Every handler that changes
 * ucScanDoc1.Document then calls RefreshButtons and RefreshStateBar, which derive toolbar and
 * status-bar state from that document. The scan and insert buttons share one CheckedChanged
 * handler, which picks the scan mode and shows or hides the scan panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SeldeNor.Utility;
using SeldeNor.Entity.ObjectStoreArea;
using SeldeNor.Entity.FolderAndDocument;
using System.IO;
using SeldeNor.Control.Scan;
using SeldeNor.Control.Folder;
using SeldeNor.Control.Index;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Rau;
using SeldeNor.Control.Pane;
using SeldeNor.Control;
using Telerik.WinControls.Themes;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using ZALRAREX.TwainFast;

namespace SeldeNor.Office
{
    /// <summary>
    /// 影像归档控件
    /// </summary>
    public class CO_ScanDocPanel : BasePane
    {
        /// <summary>
        /// Only builds the child controls; data is not loaded until InitUserControl is called.
        /// </summary>
        public CO_ScanDocPanel()
            : base()
        {
            InitializeComponent();
        }


        #region 获取数据、绑定数据

        /// <summary>
        /// 绑定数据
        /// </summary>
        public void InitUserControl()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // ScanFileManager resolves every working-document path under this root. Later
                // calls such as GetDocumentPath, GetDocumentIndexPath and GetPageImagePath depend
                // on it being set before any document is created or committed.
                ScanFileManager.DocumentsRootPath = Path.Combine(Application.StartupPath, Module.Cmile_96_B2A53A7A8E<string>(2396851626u));
                ucIndexTemplate1.FillIndexTemplateList();
                RefreshButtons();
            }
            catch (Exception ex)
            {
                // A failure is logged and shown, and the finally block still restores the cursor;
                // the index-pane sync below runs either way.
                SeldeNor.Utility.Log.AddErrorLog(Module.Cmile_96_AF91824183<string>(2552370257u), Module.Cmile_96_58B756F3C5<string>(4028563891u), Module.Cmile_96_B2A53A7A8E<string>(969879013u), ex.Message);
                MessageBox.Show(Module.Cmile_96_58B756F3C5<string>(2253943282u) + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            // Called directly with null arguments so the collapsed state of the index pane matches
            // btnDocIndex. Assigning Checked a value it already holds would not raise
            // CheckedChanged.
            btnDocIndex_CheckedChanged(null, null);
            RefreshStateBar();
        }

        #region 功能菜单

        /// <summary>
        /// 根据当前文档刷新按钮状态
        /// </summary>
        private void RefreshButtons()
        {
            // With no document, only Create is usable. Clearing the checked scan buttons raises
            // the shared CheckedChanged handler, which hides the scan panel.
            if (ucScanDoc1.Document == null)
            {
                btnCreateDoc.Enabled = true;
                btnDeleteDoc.Enabled = false;
                btnCommitDoc.Enabled = false;
                btnScanPage.Enabled = false;
                btnScanPage.Checked = false;
                btnScanInsertPage.Enabled = false;
                btnScanInsertPage.Checked = false;
                btnDeletePage.Enabled = false;
                btnAdnDocImgProcess.Enabled = false;
                btnDocIndex.Enabled = false;
                btnDocIndex.Checked = false;
                lblDocName.Text = "";
            }
            else
            {
                btnCreateDoc.Enabled = false;
                btnScanPage.Enabled = true;
                // Inserting or deleting pages needs at least one existing page. For example, a new
                // document with PagesCount 0 can only have pages appended. This branch enables
                // buttons but leaves their checked states alone.
                btnScanInsertPage.Enabled = ucScanDoc1.Document.PagesCount > 0;
                btnDeletePage.Enabled = ucScanDoc1.Document.PagesCount > 0;
                btnAdnDocImgProcess.Enabled = true;
                btnDeleteDoc.Enabled = true;
                btnCommitDoc.Enabled = true;
                btnDocIndex.Enabled = true;
            }
        }
        #endregion

        #region 刷新面板状态

        /// <summary>
        /// 加载批次名称和图片数量属性
        /// </summary>
        private void RefreshStateBar()
        {
            // Shows the document's name and page count, or blanks them when there is no document.
            // Errors are only logged, and tsState is repainted in every case.
            try
            {
                if (ucScanDoc1.Document != null)
                {
                    txtCurrentDocName.Text = ucScanDoc1.Document.DocumentName;
                    txtPageCount.Text = ucScanDoc1.Document.PagesCount.ToString();
                }
                else
                {
                    txtCurrentDocName.Text = "";
                    txtPageCount.Text = "";
                }
            }
            catch (Exception ex)
            {
                SeldeNor.Utility.Log.AddErrorLog(Module.Cmile_96_CA96B813E2<string>(4191377650u), Module.Cmile_96_AF91824183<string>(2803460715u), Module.Cmile_96_58B756F3C5<string>(2046820244u), ex.Message);
            }
            finally
            {
                tsState.Refresh();
            }
        }
        #endregion

        #region 创建新文档

        /// <summary>
        /// 创建新为文档
        /// </summary>
        private void btnCreateDoc_Click(object sender, EventArgs e)
        {
            // A modal dialog; a null Document afterwards means no document was created, and the
            // panel is left unchanged.
            FRM_CreateDocument frm_CreateDocument;
            frm_CreateDocument = new FRM_CreateDocument();
            frm_CreateDocument.ShowDialog();
            if (frm_CreateDocument.Document != null)
            {
                ucScanDoc1.Document = frm_CreateDocument.Document;
                RefreshButtons();
                RefreshStateBar();
                lblDocName.Text = Module.Cmile_96_58B756F3C5<string>(3078654444u) + frm_CreateDocument.Document.DocumentName;
                // RefreshButtons has already enabled these buttons. Checking btnScanPage raises
                // the shared handler, which selects Append and opens the scan panel. Checking
                // btnDocIndex opens the index pane.
                btnScanPage.Checked = true;
                btnDocIndex.Checked = true;
            }
            frm_CreateDocument.Dispose();
        }

        #endregion

        #region 创建新页

        /// <summary>
        /// Click fires after CheckOnClick has toggled the button. Unchecking insert keeps the
        /// append and insert modes mutually exclusive.
        /// </summary>
        private void btnScanPage_Click(object sender, EventArgs e)
        {
            if (btnScanInsertPage.Checked)
            {
                btnScanInsertPage.Checked = false;
            }
        }

        #endregion

        #region 插入页
        /// <summary>
        /// 单击按钮插入页
        /// </summary>
        private void btnScanInsertPage_Click(object sender, EventArgs e)
        {
            // Same exclusivity rule as btnScanPage_Click, seen from the insert side.
            bool scanPageChecked;
            scanPageChecked = btnScanPage.Checked;
            if (scanPageChecked)
            {
                btnScanPage.Checked = false;
            }
        }

        /// <summary>
        /// Wired to CheckedChanged of both scan buttons. Append takes precedence when both are
        /// momentarily checked. Insert needs a selected page: with SelectPageIndex below 0, a
        /// warning is shown and ScanType keeps its previous value.
        /// </summary>
        private void btnScanInsertPage_CheckedChanged(object sender, EventArgs e)
        {
            if (btnScanPage.Checked)
            {
                ucScanDoc1.ScanType = enmScanType.Append;
            }
            else if (btnScanInsertPage.Checked)
            {
                if (ucScanDoc1.SelectPageIndex < 0)
                {
                    MessageBox.Show(Module.Cmile_96_AF91824183<string>(1338246779u), Module.Cmile_96_58B756F3C5<string>(4109647323u), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    ucScanDoc1.ScanType = enmScanType.Insert;
                }
            }
            // The scan panel stays visible while either mode is checked. ScanDoc_CloseScanPanel
            // unchecks both buttons to hide it.
            ucScanDoc1.ShowScanPanel = btnScanPage.Checked || btnScanInsertPage.Checked;
            RefreshButtons();
            RefreshStateBar();
        }
        #endregion

        #region 删除文档

        private void btnDeleteDoc_Click(object sender, EventArgs e)
        {
            bool confirmed;
            if (ucScanDoc1.Document == null)
            {
                confirmed = false;
            }
            else
            {
                // The confirmation is asked only when a document exists, so a click with no
                // document just refreshes the UI.
                confirmed = MessageBox.Show(Module.Cmile_96_975B559C60<string>(2435426540u) + ucScanDoc1.Document.DocumentName + Module.Cmile_96_CA96B813E2<string>(240132107u), Module.Cmile_96_58B756F3C5<string>(4109647323u), MessageBoxButtons.YesNo) == DialogResult.Yes;
            }

            if (confirmed)
            {
                // The document is closed and cleared only if its working folder was actually
                // deleted; otherwise it stays loaded.
                bool deleted = ScanFileManager.DeleteFolder(ScanFileManager.GetDocumentPath(ucScanDoc1.Document.DocumentName));
                if (deleted)
                {
                    MessageBox.Show(Module.Cmile_96_975B559C60<string>(3419877770u) + ucScanDoc1.Document.DocumentName + Module.Cmile_96_B2A53A7A8E<string>(2969369382u), Module.Cmile_96_975B559C60<string>(3972446670u));
                    ucScanDoc1.Close();
                    ucScanDoc1.Document = null;
                }
            }
            RefreshButtons();
            RefreshStateBar();
        }
        #endregion

        #region 删除页
        private void btnDeletePage_Click(object sender, EventArgs e)
        {
            // DeletePage acts on the scan control's own selection. The refresh afterwards disables
            // insert and delete once the page count reaches 0.
            ucScanDoc1.DeletePage();
            RefreshButtons();
            RefreshStateBar();
        }
        #endregion

        #region 打开索引框

        //切换索引 和扫描
        private void btnDocIndex_CheckedChanged(object sender, EventArgs e)
        {
            // Opening the index pane unchecks insert mode, and through the shared handler this
            // hides the scan panel unless append is checked. Unchecking collapses the pane.
            bool flag = btnDocIndex.Checked;
            if (flag)
            {
                scMain.Panel2Collapsed = false;
                btnScanInsertPage.Checked = false;
            }
            else
            {
                scMain.Panel2Collapsed = true;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ucIndexTemplate1.ClearFieldsValue();
        }
        #endregion

        #region 提交文档

        private void btnCommitDoc_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in this order: registration check, document present, at least one
                // page, folder chosen. Every early return still passes through finally, which
                // unchecks the index button and refreshes the UI.
                if (!AU.AddScanFileCheckSystemRegister())
                {
                    MessageBox.Show(AU.ErrorMsg, Module.Cmile_96_CA96B813E2<string>(999077252u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (ucScanDoc1.Document == null)
                {
                    MessageBox.Show(Module.Cmile_96_975B559C60<string>(133993592u), Module.Cmile_96_CA96B813E2<string>(999077252u), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (ucScanDoc1.Document.PagesCount <= 0)
                {
                    MessageBox.Show(Module.Cmile_96_B2A53A7A8E<string>(3050724824u), Module.Cmile_96_AF91824183<string>(1667517959u), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                dlgScanCommitFolderView folderView;
                folderView = new dlgScanCommitFolderView(Module.Cmile_96_58B756F3C5<string>(3972264747u));
                folderView.ShowDialog();
                bool flag = folderView.SelectedFolder != null;
                if (!flag)
                {
                    return;
                }

                // The progress overlay is shown and painted right away, because the copy below
                // runs on the UI thread.
                ucProcessMsg1.Visible = true;
                ucProcessMsg1.InitShowMsg(Module.Cmile_96_AF91824183<string>(2139249809u), Module.Cmile_96_975B559C60<string>(195573312u));
                ucProcessMsg1.Refresh();

                ObjectStoreArea storeArea = ObjectStoreAreaProxy.GetDefaultObjectStoreArea();
                DocumentProperty documentProperty;
                documentProperty = new DocumentProperty();
                // The new document takes its parent ID and path from the chosen folder, its name
                // and title from the working document, and its index values from the template
                // control.
                documentProperty.ParentID = folderView.SelectedFolder.ID;
                documentProperty.PathString = folderView.SelectedFolder.PathString;
                documentProperty.Name = ucScanDoc1.Document.DocumentName;
                documentProperty.Title = documentProperty.Name;
                documentProperty.PageCount = ucScanDoc1.Document.PagesCount;
                documentProperty.IndexTemplate = ucIndexTemplate1.IndexTemplate;
                documentProperty.DocumentType = Module.Cmile_96_CA96B813E2<string>(499670255u);

                string storePath;
                // Files go into a folder named after the new document's ID, under the store area's
                // default path. The failure branch deletes this same folder.
                storePath = Path.Combine(FileManager.GetDocumentDefaultStorePath(storeArea), documentProperty.ID);

                string[] sourcePaths;
                string[] targetPaths;
                // Two extra slots: 0 holds the index file, 1 holds the first page's thumbnail, and
                // the rest hold page images. For example, 3 pages give length 5, and i runs 2..4,
                // mapping to pages 0..2. Document[0] is safe here only because PagesCount > 0 was
                // checked above.
                sourcePaths = new string[ucScanDoc1.Document.PagesCount + 2];
                targetPaths = new string[ucScanDoc1.Document.PagesCount + 2];
                sourcePaths[0] = ScanFileManager.GetDocumentIndexPath(ucScanDoc1.Document.DocumentName);
                targetPaths[0] = Path.Combine(storePath, documentProperty.CurrentVerID + Module.Cmile_96_CA96B813E2<string>(4274080331u));
                sourcePaths[1] = ScanFileManager.GetPageThumbPath(ucScanDoc1.Document.DocumentName, ucScanDoc1.Document[0].ID);
                targetPaths[1] = Path.Combine(storePath, FileManager.GetDocumentName(documentProperty) + Module.Cmile_96_AF91824183<string>(71866464u));

                long totalSize;
                // The size counts only the page images, not the index file or the thumbnail. If a
                // page file is missing, FileInfo.Length throws, and the catch block reports the
                // error.
                totalSize = 0L;
                int i;
                for (i = 2; i < sourcePaths.Length; i++)
                {
                    sourcePaths[i] = ScanFileManager.GetPageImagePath(ucScanDoc1.Document.DocumentName, ucScanDoc1.Document[i - 2].ID);
                    targetPaths[i] = Path.Combine(storePath, documentProperty.CurrentVerID + Module.Cmile_96_CA96B813E2<string>(3342325204u) + ucScanDoc1.Document[i - 2].ID + Module.Cmile_96_58B756F3C5<string>(1471664331u) + ucScanDoc1.Document[i - 2].ID + Module.Cmile_96_CA96B813E2<string>(3427989733u));
                    FileInfo fileInfo;
                    fileInfo = new FileInfo(sourcePaths[i]);
                    totalSize += fileInfo.Length;
                }
                documentProperty.Size = totalSize.ToString();

                ReturnMessage returnMessage;
                // sourcePaths and targetPaths are parallel: entry n of one is copied to entry n of
                // the other.
                returnMessage = FolderDocumentProxy.CreateScanDocument(sourcePaths, targetPaths, documentProperty, storeArea);
                bool flag2 = returnMessage.ReturnResult;
                if (flag2)
                {
                    MessageBox.Show(Module.Cmile_96_B2A53A7A8E<string>(369886310u), Module.Cmile_96_B2A53A7A8E<string>(3541233717u), MessageBoxButtons.OK);
                    // The working folder is deleted using the document's name before Document is
                    // cleared, so this order must be kept.
                    ucScanDoc1.Close();
                    ScanFileManager.DeleteFolder(ScanFileManager.GetDocumentPath(ucScanDoc1.Document.DocumentName));
                    ucScanDoc1.Document = null;
                    AU.AddTryScanFileCount();
                }
                else
                {
                    MessageBox.Show(returnMessage.Message, Module.Cmile_96_975B559C60<string>(3972446670u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // On failure, whatever was written to the store folder is removed, so a retry
                    // starts clean.
                    FileManager.DeleteDocument(storePath);
                }
            }
            catch (Exception ex)
            {
                SeldeNor.Utility.Log.AddErrorLog(Module.Cmile_96_58B756F3C5<string>(1569554365u), Module.Cmile_96_58B756F3C5<string>(1706936941u), Module.Cmile_96_975B559C60<string>(269468976u), ex.Message);
                MessageBox.Show(Module.Cmile_96_B2A53A7A8E<string>(3571530337u) + ex.Message, Module.Cmile_96_975B559C60<string>(3972446670u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Unchecking btnDocIndex collapses the index pane through its handler. State is
                // refreshed whether the commit succeeded, failed or threw.
                ucProcessMsg1.Visible = false;
                btnDocIndex.Checked = false;
                RefreshStateBar();
                RefreshButtons();
            }
        }
        #endregion

        #region 处理图片

        private void btnAdnDocImgProcess_Click(object sender, EventArgs e)
        {
            // The dialog works on the current document, and its possibly replaced Doc is written
            // back. The button is enabled only while a document exists.
            FRM_DocsImageProcess frm_DocsImageProcess = null;
            frm_DocsImageProcess = new FRM_DocsImageProcess();
            frm_DocsImageProcess.Doc = ucScanDoc1.Document;
            frm_DocsImageProcess.ShowDialog();
            ucScanDoc1.Document = frm_DocsImageProcess.Doc;
            frm_DocsImageProcess.Dispose();
            // Only the status bar is refreshed here; button states are not recalculated after
            // image processing.
            RefreshStateBar();
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when it exists; the controls are released
            // through base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 面板关闭
        private void ScanDoc_CloseScanPanel()
        {
            // Raised by ucScanDoc1. Unchecking both buttons reaches the shared handler, which sets
            // ShowScanPanel to false.
            btnScanPage.Checked = false;
            btnScanInsertPage.Checked = false;
        }
        #endregion

        #region 文档操作面板的刷新事件

        //刷新面板状态
        private void ScanDoc_ScanFinish()
        {
            // A finished scan changes the page count, so both the status bar and the
            // page-dependent buttons are recalculated.
            RefreshStateBar();
            RefreshButtons();
        }
        #endregion
        #endregion

        #region Windows 窗体设置器生成的代码

        /// <summary>
        /// Builds the toolbar, the status strip and the split view, and wires every event used
        /// above. Panel2 is the fixed panel, so the index pane keeps its width when the panel is
        /// resized. The process overlay sits in Panel1 over the scan view and starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            tsMain = new ToolStrip();
            btnCreateDoc = new ToolStripButton();
            btnDeleteDoc = new ToolStripButton();
            btn2 = new ToolStripSeparator();
            btnScanPage = new ToolStripButton();
            btnScanInsertPage = new ToolStripButton();
            btnDeletePage = new ToolStripButton();
            btn3 = new ToolStripSeparator();
            btnDocIndex = new ToolStripButton();
            btnAdnDocImgProcess = new ToolStripButton();
            btn4 = new ToolStripSeparator();
            btnCommitDoc = new ToolStripButton();
            lblDocName = new ToolStripLabel();
            tsState = new ToolStrip();
            lblCurrentDocName = new ToolStripLabel();
            txtCurrentDocName = new ToolStripLabel();
            tsSpace1 = new ToolStripSeparator();
            lblPageCount = new ToolStripLabel();
            txtPageCount = new ToolStripLabel();
            toolStripSeparator3 = new ToolStripSeparator();
            pBarLoading = new ToolStripProgressBar();
            scMain = new SplitContainer();
            ucProcessMsg1 = new CO_ProcessMsg();
            ucScanDoc1 = new CO_ScanDoc();
            ucIndexTemplate1 = new CO_IndexTemplate();
            panel1 = new System.Windows.Forms.Panel();
            btnClear = new RadButton();
            tsMain.SuspendLayout();
            tsState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)scMain).BeginInit();
            scMain.Panel1.SuspendLayout();
            scMain.Panel2.SuspendLayout();
            scMain.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnClear).BeginInit();
            SuspendLayout();
            // 
            // caption
            // 
            caption.Size = new Size(903, 20);
            // 
            // tsMain
            // 
            tsMain.BackColor = Color.White;
            tsMain.GripStyle = ToolStripGripStyle.Hidden;
            tsMain.Items.AddRange(new ToolStripItem[] { btnCreateDoc, btnDeleteDoc, btn2, btnScanPage, btnScanInsertPage, btnDeletePage, btn3, btnDocIndex, btnAdnDocImgProcess, btn4, btnCommitDoc, lblDocName });
            tsMain.Location = new Point(1, 21);
            tsMain.Name = Module.Cmile_96_B2A53A7A8E<string>(2398366457u);
            tsMain.Size = new Size(903, 31);
            tsMain.TabIndex = 1;
            tsMain.Text = Module.Cmile_96_B2A53A7A8E<string>(471795965u);
            // 
            // btnCreateDoc
            // 
            btnCreateDoc.Image = Properties.Resources.TJ_api;
            btnCreateDoc.ImageScaling = ToolStripItemImageScaling.None;
            btnCreateDoc.ImageTransparentColor = Color.Magenta;
            btnCreateDoc.Name = Module.Cmile_96_975B559C60<string>(2368100993u);
            btnCreateDoc.Size = new Size(60, 28);
            btnCreateDoc.Text = Module.Cmile_96_AF91824183<string>(3580826590u);
            btnCreateDoc.ToolTipText = Module.Cmile_96_AF91824183<string>(1940644861u);
            btnCreateDoc.Click += new EventHandler(btnCreateDoc_Click);
            // 
            // btnDeleteDoc
            // 
            btnDeleteDoc.Image = Properties.Resources.TJ_close;
            btnDeleteDoc.ImageScaling = ToolStripItemImageScaling.None;
            btnDeleteDoc.ImageTransparentColor = Color.Magenta;
            btnDeleteDoc.Name = Module.Cmile_96_58B756F3C5<string>(420925181u);
            btnDeleteDoc.Size = new Size(60, 28);
            btnDeleteDoc.Text = Module.Cmile_96_975B559C60<string>(2600455349u);
            btnDeleteDoc.Click += new EventHandler(btnDeleteDoc_Click);
            // 
            // btn2
            // 
            btn2.Name = Module.Cmile_96_CA96B813E2<string>(3925915806u);
            btn2.Size = new Size(6, 31);
            // 
            // btnScanPage
            // 
            btnScanPage.CheckOnClick = true;
            btnScanPage.Image = Properties.Resources.TJ_scan_24;
            btnScanPage.ImageScaling = ToolStripItemImageScaling.None;
            btnScanPage.ImageTransparentColor = Color.Magenta;
            btnScanPage.Margin = new Padding(5, 1, 0, 2);
            btnScanPage.Name = Module.Cmile_96_B2A53A7A8E<string>(3465076189u);
            btnScanPage.Size = new Size(72, 28);
            btnScanPage.Text = Module.Cmile_96_B2A53A7A8E<string>(1960431217u);
            btnScanPage.CheckedChanged += new EventHandler(btnScanInsertPage_CheckedChanged);
            btnScanPage.Click += new EventHandler(btnScanPage_Click);
            // 
            // btnScanInsertPage
            // 
            btnScanInsertPage.CheckOnClick = true;
            btnScanInsertPage.Image = Properties.Resources.TJ_btnAdd;
            btnScanInsertPage.ImageScaling = ToolStripItemImageScaling.None;
            btnScanInsertPage.ImageTransparentColor = Color.Magenta;
            btnScanInsertPage.Name = Module.Cmile_96_975B559C60<string>(1771189854u);
            btnScanInsertPage.Size = new Size(72, 28);
            btnScanInsertPage.Text = Module.Cmile_96_AF91824183<string>(2154245669u);
            btnScanInsertPage.CheckedChanged += new EventHandler(btnScanInsertPage_CheckedChanged);
            btnScanInsertPage.Click += new EventHandler(btnScanInsertPage_Click);
            // 
            // btnDeletePage
            // 
            btnDeletePage.Image = Properties.Resources.TJ_box;
            btnDeletePage.ImageScaling = ToolStripItemImageScaling.None;
            btnDeletePage.ImageTransparentColor = Color.Magenta;
            btnDeletePage.Name = Module.Cmile_96_B2A53A7A8E<string>(1631979787u);
            btnDeletePage.Size = new Size(72, 28);
            btnDeletePage.Text = Module.Cmile_96_975B559C60<string>(2331153161u);
            btnDeletePage.ToolTipText = Module.Cmile_96_975B559C60<string>(177511541u);
            btnDeletePage.Click += new EventHandler(btnDeletePage_Click);
            // 
            // btn3
            // 
            btn3.Name = Module.Cmile_96_CA96B813E2<string>(2592265603u);
            btn3.Size = new Size(6, 31);
            // 
            // btnDocIndex
            // 
            btnDocIndex.CheckOnClick = true;
            btnDocIndex.Image = Properties.Resources.TJ_TOP4;
            btnDocIndex.ImageScaling = ToolStripItemImageScaling.None;
            btnDocIndex.ImageTransparentColor = Color.Magenta;
            btnDocIndex.Margin = new Padding(5, 1, 0, 2);
            btnDocIndex.Name = Module.Cmile_96_AF91824183<string>(567464142u);
            btnDocIndex.Size = new Size(60, 28);
            btnDocIndex.Text = Module.Cmile_96_B2A53A7A8E<string>(3657430272u);
            btnDocIndex.ToolTipText = Module.Cmile_96_58B756F3C5<string>(2077909485u);
            btnDocIndex.CheckedChanged += new EventHandler(btnDocIndex_CheckedChanged);
            // 
            // btnAdnDocImgProcess
            // 
            btnAdnDocImgProcess.Image = Properties.Resources.TJ_stack_of_photos;
            btnAdnDocImgProcess.ImageScaling = ToolStripItemImageScaling.None;
            btnAdnDocImgProcess.ImageTransparentColor = Color.Magenta;
            btnAdnDocImgProcess.Name = Module.Cmile_96_CA96B813E2<string>(3861401500u);
            btnAdnDocImgProcess.Size = new Size(84, 28);
            btnAdnDocImgProcess.Text = Module.Cmile_96_975B559C60<string>(872950232u);
            btnAdnDocImgProcess.Click += new EventHandler(btnAdnDocImgProcess_Click);
            // 
            // btn4
            // 
            btn4.Name = Module.Cmile_96_AF91824183<string>(338638801u);
            btn4.Size = new Size(6, 31);
            // 
            // btnCommitDoc
            // 
            btnCommitDoc.Image = Properties.Resources.TJ_Delay;
            btnCommitDoc.ImageScaling = ToolStripItemImageScaling.None;
            btnCommitDoc.ImageTransparentColor = Color.Magenta;
            btnCommitDoc.Margin = new Padding(5, 1, 0, 2);
            btnCommitDoc.Name = Module.Cmile_96_B2A53A7A8E<string>(3274236937u);
            btnCommitDoc.Size = new Size(60, 28);
            btnCommitDoc.Text = Module.Cmile_96_B2A53A7A8E<string>(1769591965u);
            btnCommitDoc.ToolTipText = Module.Cmile_96_B2A53A7A8E<string>(1714850060u);
            btnCommitDoc.Click += new EventHandler(btnCommitDoc_Click);
            // 
            // lblDocName
            // 
            lblDocName.Alignment = ToolStripItemAlignment.Right;
            lblDocName.Name = Module.Cmile_96_58B756F3C5<string>(1792642684u);
            lblDocName.Size = new Size(20, 28);
            lblDocName.Text = Module.Cmile_96_975B559C60<string>(2417364769u);
            // 
            // tsState
            // 
            tsState.Dock = DockStyle.Bottom;
            tsState.GripStyle = ToolStripGripStyle.Hidden;
            tsState.Items.AddRange(new ToolStripItem[] { lblCurrentDocName, txtCurrentDocName, tsSpace1, lblPageCount, txtPageCount, toolStripSeparator3, pBarLoading });
            tsState.Location = new Point(1, 481);
            tsState.Name = Module.Cmile_96_B2A53A7A8E<string>(3316860194u);
            tsState.RightToLeft = RightToLeft.No;
            tsState.Size = new Size(903, 25);
            tsState.TabIndex = 8;
            tsState.Text = Module.Cmile_96_CA96B813E2<string>(1245287084u);
            // 
            // lblCurrentDocName
            // 
            lblCurrentDocName.Name = Module.Cmile_96_CA96B813E2<string>(640546259u);
            lblCurrentDocName.RightToLeft = RightToLeft.No;
            lblCurrentDocName.Size = new Size(47, 22);
            lblCurrentDocName.Text = Module.Cmile_96_B2A53A7A8E<string>(2781559792u);
            // 
            // txtCurrentDocName
            // 
            txtCurrentDocName.Name = Module.Cmile_96_B2A53A7A8E<string>(1276914820u);
            txtCurrentDocName.Size = new Size(109, 22);
            txtCurrentDocName.Text = Module.Cmile_96_B2A53A7A8E<string>(3957753334u);
            // 
            // tsSpace1
            // 
            tsSpace1.Name = Module.Cmile_96_AF91824183<string>(4222086360u);
            tsSpace1.Size = new Size(6, 25);
            // 
            // lblPageCount
            // 
            lblPageCount.Name = Module.Cmile_96_975B559C60<string>(552735688u);
            lblPageCount.RightToLeft = RightToLeft.No;
            lblPageCount.Size = new Size(47, 22);
            lblPageCount.Text = Module.Cmile_96_CA96B813E2<string>(3924434882u);
            // 
            // txtPageCount
            // 
            txtPageCount.Margin = new Padding(0, 1, 4, 2);
            txtPageCount.Name = Module.Cmile_96_975B559C60<string>(565051632u);
            txtPageCount.Size = new Size(15, 22);
            txtPageCount.Text = Module.Cmile_96_58B756F3C5<string>(738122544u);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = Module.Cmile_96_58B756F3C5<string>(530999506u);
            toolStripSeparator3.Size = new Size(6, 25);
            // 
            // pBarLoading
            // 
            pBarLoading.AutoSize = false;
            pBarLoading.Name = Module.Cmile_96_AF91824183<string>(2154474342u);
            pBarLoading.Size = new Size(550, 22);
            pBarLoading.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            pBarLoading.Visible = false;
            // 
            // scMain
            // 
            scMain.Dock = DockStyle.Fill;
            scMain.FixedPanel = FixedPanel.Panel2;
            scMain.Location = new Point(1, 52);
            scMain.Name = Module.Cmile_96_CA96B813E2<string>(670582026u);
            // 
            // scMain.Panel1
            // 
            scMain.Panel1.Controls.Add(ucProcessMsg1);
            scMain.Panel1.Controls.Add(ucScanDoc1);
            // 
            // scMain.Panel2
            // 
            scMain.Panel2.Controls.Add(ucIndexTemplate1);
            scMain.Panel2.Controls.Add(panel1);
            scMain.Panel2.Padding = new Padding(0, 0, 0, 2);
            scMain.Size = new Size(903, 429);
            scMain.SplitterDistance = 647;
            scMain.TabIndex = 9;
            // 
            // ucProcessMsg1
            // 
            ucProcessMsg1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ucProcessMsg1.Cursor = Cursors.WaitCursor;
            ucProcessMsg1.Location = new Point(282, 192);
            ucProcessMsg1.Name = Module.Cmile_96_CA96B813E2<string>(661279195u);
            ucProcessMsg1.Size = new Size(354, 58);
            ucProcessMsg1.TabIndex = 17;
            ucProcessMsg1.Visible = false;
            // 
            // ucScanDoc1
            // 
            ucScanDoc1.Dock = DockStyle.Fill;
            ucScanDoc1.Document = null;
            ucScanDoc1.Enabled = false;
            ucScanDoc1.HasModify = false;
            ucScanDoc1.Location = new Point(0, 0);
            ucScanDoc1.Name = Module.Cmile_96_B2A53A7A8E<string>(4120464218u);
            ucScanDoc1.ScanType = enmScanType.Append;
            ucScanDoc1.ShowScanPanel = false;
            ucScanDoc1.Size = new Size(647, 429);
            ucScanDoc1.TabIndex = 2;
            ucScanDoc1.CloseScanPanel += new CloseScanPanelEvent(ScanDoc_CloseScanPanel);
            ucScanDoc1.ScanFinish += new ScanFinishEvent(ScanDoc_ScanFinish);
            // 
            // ucIndexTemplate1
            // 
            ucIndexTemplate1.Dock = DockStyle.Fill;
            ucIndexTemplate1.HasModify = false;
            ucIndexTemplate1.IndexTemplate = null;
            ucIndexTemplate1.Location = new Point(0, 0);
            ucIndexTemplate1.Name = Module.Cmile_96_975B559C60<string>(3532369846u);
            ucIndexTemplate1.Size = new Size(252, 389);
            ucIndexTemplate1.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.BackColor = Color.White;
            panel1.Controls.Add(btnClear);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 389);
            panel1.Name = Module.Cmile_96_B2A53A7A8E<string>(3926595304u);
            panel1.Size = new Size(252, 38);
            panel1.TabIndex = 3;
            // 
            // btnClear
            // 
            btnClear.Image = Properties.Resources.TJ_close;
            btnClear.Location = new Point(79, 3);
            btnClear.Name = Module.Cmile_96_58B756F3C5<string>(3910927586u);
            btnClear.Size = new Size(96, 32);
            btnClear.TabIndex = 1;
            btnClear.Text = Module.Cmile_96_CA96B813E2<string>(3729411040u);
            btnClear.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            btnClear.ThemeName = Module.Cmile_96_CA96B813E2<string>(1716139238u);
            btnClear.Click += new EventHandler(btnClear_Click);
            // 
            // CO_ScanDocPanel
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(scMain);
            Controls.Add(tsState);
            Controls.Add(tsMain);
            Name = Module.Cmile_96_975B559C60<string>(1660346358u);
            Size = new Size(905, 507);
            Controls.SetChildIndex(caption, 0);
            Controls.SetChildIndex(tsMain, 0);
            Controls.SetChildIndex(tsState, 0);
            Controls.SetChildIndex(scMain, 0);
            tsMain.ResumeLayout(false);
            tsMain.PerformLayout();
            tsState.ResumeLayout(false);
            tsState.PerformLayout();
            scMain.Panel1.ResumeLayout(false);
            scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)scMain).EndInit();
            scMain.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnClear).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.ToolStripSeparator btn2;
        private System.Windows.Forms.ToolStripSeparator btn3;
        private System.Windows.Forms.ToolStripSeparator btn4;
        private System.Windows.Forms.ToolStripButton btnAdnDocImgProcess;
        private Telerik.WinControls.UI.RadButton btnClear;
        private System.Windows.Forms.ToolStripButton btnCommitDoc;
        private System.Windows.Forms.ToolStripButton btnCreateDoc;
        private System.Windows.Forms.ToolStripButton btnDeleteDoc;
        private System.Windows.Forms.ToolStripButton btnDeletePage;
        private System.Windows.Forms.ToolStripButton btnDocIndex;
        private System.Windows.Forms.ToolStripButton btnScanInsertPage;
        private System.Windows.Forms.ToolStripButton btnScanPage;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripLabel lblCurrentDocName;
        private System.Windows.Forms.ToolStripLabel lblDocName;
        private System.Windows.Forms.ToolStripLabel lblPageCount;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripProgressBar pBarLoading;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripSeparator tsSpace1;
        private System.Windows.Forms.ToolStrip tsState;
        private System.Windows.Forms.ToolStripLabel txtCurrentDocName;
        private System.Windows.Forms.ToolStripLabel txtPageCount;
        /// <summary>
        /// Supplies the IndexTemplate attached to the document at commit; its values are cleared by
        /// btnClear.
        /// </summary>
        private SeldeNor.Control.Index.CO_IndexTemplate ucIndexTemplate1;
        /// <summary>
        /// Overlay shown only while a commit is running.
        /// </summary>
        private SeldeNor.Control.CO_ProcessMsg ucProcessMsg1;
        /// <summary>
        /// Holds the working Document from which every button and status-bar state in this panel is
        /// derived.
        /// </summary>
        private SeldeNor.Control.Scan.CO_ScanDoc ucScanDoc1;
        #endregion

    }
}
