/*
 * A document picker dialog: a folder tree on the left drives which list is shown on the right, and
 * picking a document fills a read-only path box that gates the OK button. Every tree event
 * (select, add, delete, drag-drop) and the folder list's double-click and reload events end in
 * LoadListView. LoadListView reads the tree's selected folder and, by its object type, shows
 * either the folder list or the document list. The three user controls are built in
 * InitUserControl after InitializeComponent, so they are null until the constructor has run both.
 * SelectSuccess, SelectedDocument and SelectedFolder expose the outcome to the caller.
 */
namespace SeldeNor.Control
{
    using SeldeNor.Control.Doc;
    using SeldeNor.Control.Folder;
    using SeldeNor.Entity.FolderAndDocument;
    using SeldeNor.OperateProxy.FolderAndDocument;
    using SeldeNor.Utility;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    public class FRM_SelectDocDlg : RadForm
    {
        /// <summary>
        /// False by default. Set true only in btnOK_Click, and only when the path box is non-empty.
        /// btnExit_Click sets it back to false.
        /// </summary>
        private bool selectSuccess;
        private RadButton btnExit;
        private RadButton btnOK;
        private IContainer components;
        private RadLabel label1;
        private Panel panel1;
        private SplitContainer panelMain;
        /// <summary>
        /// Read-only. Only ucDocLV_AfterSelect writes to it, and its emptiness alone decides
        /// whether OK may close the dialog.
        /// </summary>
        private RadTextBox txtDocPath;
        /// <summary>
        /// This and the two fields below are created in InitUserControl, not in
        /// InitializeComponent.
        /// </summary>
        private CO_FolderDocListView ucDocLV;
        private CO_FolderListView ucFolderLV;
        private CO_FolderTreeView ucFolderTreeView1;

        public FRM_SelectDocDlg()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because InitUserControl adds its controls to
            // panelMain's two panels, which must already exist.
            this.InitUserControl();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // The designer also gives btnExit a DialogResult of Cancel.
            this.selectSuccess = false;
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the text box is checked, not ucDocLV.SelectedDocument. Whatever path was last
            // written there is accepted.
            if (string.IsNullOrEmpty(this.txtDocPath.Text))
            {
                MessageBox.Show("請先選取檔案!", "選取檔案", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                this.selectSuccess = true;
                base.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a new five-column header array on each call for the document list, covering name,
        /// type, size, modified date and path. InitUserControl assigns it to
        /// ucDocLV.ViewColumnHeader.
        /// </summary>
        public ColumnHeader[] GetDocumentColumnHeaders()
        {
            ColumnHeader[] headerArray = new ColumnHeader[5];
            headerArray[0] = new ColumnHeader();
            headerArray[0].Name = "DF_SelectDocDlgDocument_0";
            headerArray[0].Text = "文件名稱";
            headerArray[0].Width = 250;
            headerArray[1] = new ColumnHeader();
            headerArray[1].Name = "DF_SelectDocDlgDocType_0";
            headerArray[1].Text = "文件類型";
            headerArray[1].Width = 100;
            headerArray[2] = new ColumnHeader();
            headerArray[2].Name = "DF_SelectDocDlgDocSize_0";
            headerArray[2].Text = "檔案大小";
            headerArray[2].Width = 100;
            headerArray[3] = new ColumnHeader();
            headerArray[3].Name = "DF_SelectDocDlgModifyDateTime_0";
            headerArray[3].Text = "修改日期";
            headerArray[3].Width = 50;
            headerArray[4] = new ColumnHeader();
            headerArray[4].Name = "DF_SelectDocDlgPathString_0";
            headerArray[4].Text = "檔案路徑";
            headerArray[4].Width = 170;
            return headerArray;
        }

        /// <summary>
        /// Builds a new four-column header array on each call for the folder list, covering name,
        /// subfolder count, document count and modified date. The modified-date column reuses the
        /// Name of the document list's date column.
        /// </summary>
        public ColumnHeader[] GetFolderColumnHeaders()
        {
            ColumnHeader[] headerArray = new ColumnHeader[4];
            headerArray[0] = new ColumnHeader();
            headerArray[0].Name = "DF_SelectDocDlgFolder_0";
            headerArray[0].Text = "文件夾名稱";
            headerArray[0].Width = 250;
            headerArray[1] = new ColumnHeader();
            headerArray[1].Name = "DF_SelectDocDlgSubFolderNum_0";
            headerArray[1].Text = "子文件夾數";
            headerArray[1].Width = 100;
            headerArray[2] = new ColumnHeader();
            headerArray[2].Name = "DF_SelectDocDlgDocNum_0";
            headerArray[2].Text = "文件數量";
            headerArray[2].Width = 100;
            headerArray[3] = new ColumnHeader();
            headerArray[3].Name = "DF_SelectDocDlgModifyDateTime_0";
            headerArray[3].Text = "修改日期";
            headerArray[3].Width = 50;
            return headerArray;
        }

        /// <summary>
        /// Lays out a bottom-docked panel holding the path label, path box, OK and Cancel, plus a
        /// fill-docked SplitContainer whose left panel keeps a fixed width when the form resizes.
        /// The panels start empty here.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDocPath = new RadTextBox();
            this.label1 = new RadLabel();
            this.btnOK = new RadButton();
            this.panel1 = new Panel();
            this.btnExit = new RadButton();
            this.panelMain = new SplitContainer();
            this.panel1.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((ISupportInitialize) this.txtDocPath).BeginInit();
            ((ISupportInitialize) this.label1).BeginInit();
            ((ISupportInitialize) this.btnOK).BeginInit();
            ((ISupportInitialize) this.btnExit).BeginInit();
            ((ISupportInitialize) this.panelMain).BeginInit();
            ((ISupportInitialize) this).BeginInit();
            base.SuspendLayout();
            this.txtDocPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDocPath.BackColor = SystemColors.Window;
            this.txtDocPath.Location = new Point(81, 0x15);
            this.txtDocPath.Name = "txtDocPath";
            this.txtDocPath.ReadOnly = true;
            this.txtDocPath.Size = new Size(0x247, 30);
            this.txtDocPath.TabIndex = 10;
            this.txtDocPath.ThemeName = "TelerikMetroTouch";
            this.label1.Location = new Point(14, 0x19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x47, 0x17);
            this.label1.TabIndex = 9;
            this.label1.Text = "檔案路徑";
            this.label1.ThemeName = "TelerikMetroTouch";
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOK.Image = Properties.Resources.TJ_ok;
            this.btnOK.Location = new Point(0x2aa, 20);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(70, 0x20);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "確定";
            this.btnOK.TextAlignment = ContentAlignment.MiddleRight;
            this.btnOK.ThemeName = "TelerikMetroTouch";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtDocPath);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 410);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x350, 0x49);
            this.panel1.TabIndex = 0;
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Image = Properties.Resources.TJ_delete;
            this.btnExit.Location = new Point(0x2fd, 20);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(0x47, 0x20);
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "取消";
            this.btnExit.TextAlignment = ContentAlignment.MiddleRight;
            this.btnExit.ThemeName = "TelerikMetroTouch";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.FixedPanel = FixedPanel.Panel1;
            this.panelMain.Location = new Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(0x350, 410);
            this.panelMain.SplitterDistance = 0xed;
            this.panelMain.TabIndex = 11;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x350, 0x1e3);
            base.Controls.Add(this.panelMain);
            base.Controls.Add(this.panel1);
            base.Name = "FRM_SelectDocDlg";
            base.ShowIcon = false;
            this.Text = "選擇檔案";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.ThemeName = "TelerikMetroTouch";
            base.RootElement.ApplyShapeToControl = true;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelMain.ResumeLayout(false);
            ((ISupportInitialize) this.txtDocPath).EndInit();
            ((ISupportInitialize) this.label1).EndInit();
            ((ISupportInitialize) this.btnOK).EndInit();
            ((ISupportInitialize) this.btnExit).EndInit();
            ((ISupportInitialize) this.panelMain).EndInit();
            ((ISupportInitialize) this).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Creates the folder list and document list in the right split panel and the folder tree
        /// in the left, wires their events to this form's handlers, and then calls LoadListView
        /// once. Any exception is logged and shown in a message box and is not rethrown, so the
        /// dialog can still open in a partly built state.
        /// </summary>
        public void InitUserControl()
        {
            try
            {
                // The finally block restores the default cursor even when construction fails.
                this.Cursor = Cursors.WaitCursor;
                // Layout is suspended while both lists are added to the same panel, then resumed
                // once both are in place.
                this.panelMain.Panel2.SuspendLayout();
                this.ucFolderLV = new CO_FolderListView("DF_SelectDocDlgFolderList_0");
                this.ucFolderLV.Name = "DF_SelectDocDlgFolderList_0";
                this.ucFolderLV.CaptionText = "文件夾列表";
                this.ucFolderLV.Location = new Point(0, 0);
                this.ucFolderLV.TabIndex = 0;
                this.ucFolderLV.IsSelectDocDlgMode = true;
                this.ucFolderLV.ViewColumnHeader = this.GetFolderColumnHeaders();
                this.ucFolderLV.Dock = DockStyle.Fill;
                // Both lists start hidden and fill the same area. LoadListView decides which one
                // becomes visible.
                this.ucFolderLV.Visible = false;
                this.ucFolderLV.DoubleClicks += new Folder_DoubleClick(this.ucFolderLV_DoubleClicks);
                this.ucFolderLV.ReLoadFolder += new Folder_ReLoad(this.ucFolderLV_ReLoadSelectedFolder);
                this.ucFolderLV.AfterAdd += new Folder_AfterAdd(this.ucFolderLV_AfterAdd);
                this.panelMain.Panel2.Controls.Add(this.ucFolderLV);
                this.ucDocLV = new CO_FolderDocListView();
                this.ucDocLV.Name = "DF_SelectDocDlgSubDocList_0";
                this.ucDocLV.CaptionText = "文件列表";
                this.ucDocLV.Location = new Point(0, 0);
                this.ucDocLV.TabIndex = 0;
                this.ucDocLV.IsSelectDocDlgMode = true;
                this.ucDocLV.ViewColumnHeader = this.GetDocumentColumnHeaders();
                this.ucDocLV.Dock = DockStyle.Fill;
                this.ucDocLV.Visible = false;
                this.ucDocLV.AfterSelect += new Document_AfterSelect(this.ucDocLV_AfterSelect);
                // Only the document list gets an explicit InitUserControl call. Its header columns
                // are assigned before this call.
                this.ucDocLV.InitUserControl();
                this.panelMain.Panel2.Controls.Add(this.ucDocLV);
                this.panelMain.Panel2.ResumeLayout();
                this.panelMain.Panel1.SuspendLayout();
                // The tree is added to the left panel. Its AfterSelect is the main trigger for
                // refreshing the right side.
                this.ucFolderTreeView1 = new CO_FolderTreeView("root", true, false);
                this.ucFolderTreeView1.Name = "DF_SelectDocDlgFolderTV_0";
                this.ucFolderTreeView1.CaptionText = "文件夾樹";
                this.ucFolderTreeView1.Dock = DockStyle.Fill;
                this.ucFolderTreeView1.Location = new Point(0, 0x1d);
                this.ucFolderTreeView1.Size = new Size(0x130, 0x1fb);
                this.ucFolderTreeView1.TabIndex = 4;
                this.ucFolderTreeView1.AfterSelect += new Folder_AfterSelect(this.ucFolderTreeView1_AfterSelect);
                this.ucFolderTreeView1.AfterDragDrop += new Folder_AfterDragDrop(this.ucFolderTreeView1_AfterDragDrop);
                this.ucFolderTreeView1.AfterAdd += new Folder_AfterAdd(this.ucFolderTreeView1_AfterAdd);
                this.ucFolderTreeView1.AfterDelete += new Folder_AfterDelete(this.ucFolderTreeView1_AfterDelete);
                this.panelMain.Panel1.Controls.Add(this.ucFolderTreeView1);
                this.panelMain.Panel1.ResumeLayout();
                // If the tree has no selected folder yet, this does nothing and both lists stay
                // hidden.
                this.LoadListView();
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("SFDial_ucfTvFile_AS", "FRM_SelectDocDlg:InitUserControl", "BasicFunction", exception.Message);
                MessageBox.Show("文件夾異常，資料訊息:" + exception.Message, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// With no selected folder, nothing changes. Otherwise the folder list always receives the
        /// selection as ParentFolder and is reloaded, even when it stays hidden. A wDirFil folder
        /// shows the folder list. A wFile folder shows the document list and passes it a
        /// FolderDocumentProperty. Any other object type leaves the current visibility as it was.
        /// Errors are logged, shown, and swallowed.
        /// </summary>
        public void LoadListView()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (this.ucFolderTreeView1.SelectedFolder != null)
                {
                    this.ucFolderLV.ParentFolder = this.ucFolderTreeView1.SelectedFolder;
                    enmObjectType enumObjectType = this.ucFolderTreeView1.SelectedFolder.ObjectType;
                    if (enumObjectType != enmObjectType.wDirFil)
                    {
                        if (enumObjectType == enmObjectType.wFile)
                        {
                            this.ucFolderLV.Visible = false;
                            this.ucDocLV.Visible = true;
                            // The wrapper gets its PathString copied from the selected folder, and
                            // ucDocLV.ParentFolder is assigned that wrapper, not the
                            // FolderProperty itself.
                            FolderDocumentProperty property = new FolderDocumentProperty(this.ucFolderTreeView1.SelectedFolder) {
                                PathString = this.ucFolderTreeView1.SelectedFolder.PathString
                            };
                            this.ucDocLV.ParentFolder = property;
                        }
                    }
                    else
                    {
                        this.ucFolderLV.Visible = true;
                        this.ucDocLV.Visible = false;
                    }
                    this.ucFolderLV.LoadFolderListView();
                }
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("SDDial_tvF_AS", "FRM_SelectDocDlg:LoadListView", "BasicFunction", exception.Message);
                MessageBox.Show("文件夾瀏覽異常，資料訊息:" + exception.Message, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs when a document is picked in the document list. It fills the path box that
        /// btnOK_Click checks.
        /// </summary>
        private void ucDocLV_AfterSelect(object sender, SeldeNor.OperateProxy.EventArgs.ElementEventArgs e)
        {
            DocumentProperty elementObject = (DocumentProperty) e.ElementObject;
            if (elementObject != null)
            {
                // No separator goes between Name and DocumentType. With PathString "D:\Docs", Name
                // "report" and DocumentType ".pdf", the box shows "D:\Docs\report.pdf".
                this.txtDocPath.Text = elementObject.PathString + @"\" + elementObject.Name + elementObject.DocumentType;
            }
        }

        /// <summary>
        /// A double-clicked folder is selected in the tree. If the first SelectSubFolder call
        /// returns false, the tree reloads its selected node and tries once more. The result of
        /// that retry is not checked before the lists are refreshed.
        /// </summary>
        private void ucFolderLV_DoubleClicks(object sender, SeldeNor.OperateProxy.EventArgs.ElementEventArgs e)
        {
            if (!this.ucFolderTreeView1.SelectSubFolder((FolderProperty) e.ElementObject))
            {
                this.ucFolderTreeView1.ReLoadSelectedFolder();
                this.ucFolderTreeView1.SelectSubFolder((FolderProperty) e.ElementObject);
            }
            this.LoadListView();
        }

        /// <summary>
        /// A folder added from the folder list is shown by reloading the tree's selected node. The
        /// right-hand lists are not reloaded here.
        /// </summary>
        private void ucFolderLV_AfterAdd(object sender, SeldeNor.OperateProxy.EventArgs.ElementEventArgs e)
        {
            this.ucFolderTreeView1.ReLoadSelectedFolder();
        }

        /// <summary>
        /// Refreshes the tree node first, so LoadListView reads the updated selection.
        /// </summary>
        public void ucFolderLV_ReLoadSelectedFolder(object sender, SeldeNor.OperateProxy.EventArgs.ElementEventArgs e)
        {
            this.ucFolderTreeView1.ReLoadSelectedFolder();
            this.LoadListView();
        }

        private void ucFolderTreeView1_AfterAdd(object sender, SeldeNor.OperateProxy.EventArgs.ElementEventArgs e)
        {
            this.LoadListView();
        }

        /// <summary>
        /// A delete is handled like a new selection, with a null sender, so the lists follow
        /// whatever the tree selects after the delete.
        /// </summary>
        private void ucFolderTreeView1_AfterDelete(object sender, SeldeNor.OperateProxy.EventArgs.ElementEventArgs e)
        {
            this.ucFolderTreeView1_AfterSelect(null, e);
        }

        /// <summary>
        /// Reloads the lists only while the tree still has a selected folder after the drop.
        /// </summary>
        private void ucFolderTreeView1_AfterDragDrop(object sender, SeldeNor.OperateProxy.EventArgs.ElementEventArgs e)
        {
            if (this.ucFolderTreeView1.SelectedFolder != null)
            {
                this.LoadListView();
            }
        }

        private void ucFolderTreeView1_AfterSelect(object sender, SeldeNor.OperateProxy.EventArgs.ElementEventArgs e)
        {
            this.LoadListView();
        }

        /// <summary>
        /// Looks up the folder for folderPath using the sort order from FolderHelper and asks the
        /// tree to find and open it. If the lookup returns null, nothing happens. fileName is used
        /// only in the error message.
        /// </summary>
        public void OpenFolderDocument(string folderPath, string fileName)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                FolderProperty folderProperty = SeldeNor.OperateProxy.FolderAndDocument.FolderProxy.GetFolderProperty(folderPath, FolderHelper.GetFolderSortType());
                if (folderProperty != null)
                {
                    this.ucFolderTreeView1.FindAndOpenDocumentFolder(folderProperty);
                }
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("SeldeNor.BasicFun.SelectDocDlg:OpenFolderDocument", "SFDial_ucsLvDoc_AS", "BasicFunction", exception.Message);
                MessageBox.Show("文件[" + fileName + "]資料訊息:", "打開檔案", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets the tree's selection directly and reloads only the folder list. LoadListView is
        /// bypassed, so list visibility and the document list stay unchanged. The lookup here
        /// passes no sort type.
        /// </summary>
        public void SelectFolder(string folderPath)
        {
            this.ucFolderTreeView1.SelectedFolder = SeldeNor.OperateProxy.FolderAndDocument.FolderProxy.GetFolderProperty(folderPath);
            this.ucFolderLV.ParentFolder = this.ucFolderTreeView1.SelectedFolder;
            this.ucFolderLV.LoadFolderListView();
        }

        /// <summary>
        /// Read from the document list's own selection, which can differ from the text in the path
        /// box.
        /// </summary>
        public DocumentProperty SelectedDocument
        {
            get
            {
                return this.ucDocLV.SelectedDocument;
            }
        }

        public FolderProperty SelectedFolder
        {
            get
            {
                return this.ucFolderTreeView1.SelectedFolder;
            }
        }

        /// <summary>
        /// True only when the dialog was closed by OK with a non-empty path.
        /// </summary>
        public bool SelectSuccess
        {
            get
            {
                return this.selectSuccess;
            }
        }
    }
}
