/*
 * Hosts a folder browser: a folder tree on the left and, on the right, either a list of subfolders
 * or a list of documents, depending on the type of the folder selected in the tree.
 * InitUserControl builds the child views and must run once after construction. Selection, add,
 * delete, drag-drop and double-click events from the tree and the folder list end in LoadListView,
 * which swaps the right-hand view and refreshes the folder and document totals in the bottom
 * status strip. Document selection is passed on to outside subscribers through
 * AfterSelectDocument, and two strip buttons toggle whether the tree pane is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.EventArgs;

using SeldeNor.Utility;
using SeldeNor.Control.Folder;
using SeldeNor.Control.Doc;
using SeldeNor.Control;
using SeldeNor.OperateProxy;
using SeldeNor.Entity.FolderAndDocument;

namespace SeldeNor.Office
{
    public class CO_FolderDocPanel : UserControl
    {
        /// <summary>
        /// Backing delegate for AfterSelectDocument; it stays null until someone subscribes.
        /// </summary>
        private SeldeNor.Control.Document_AfterSelect afterSelectDocument;

        public event SeldeNor.Control.Document_AfterSelect AfterSelectDocument
        {
            add
            {
                afterSelectDocument += value;
            }
            remove
            {
                afterSelectDocument -= value;
            }
        }

        public CO_FolderDocPanel()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Builds the three child views, wires their events and fills the right pane for the
        /// current tree selection. Every other public member uses these views, so this must be
        /// called before them; a second call would add a second set of views and handlers. Both
        /// lists start hidden, and LoadListView, called last, makes at most one of them visible.
        /// Any exception is logged and shown, and the cursor is reset either way.
        /// </summary>
        public void InitUserControl(ColumnHeader[] docColumnHeaders, ColumnHeader[] folderColumnHeaders)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                panelMain.Panel1.SuspendLayout();

                #region 左边文件夹树

                ucFolderTreeView1 = new SeldeNor.Control.Folder.CO_FolderTreeView(Module.Cmile_96_58B756F3C5<string>(3972264747u), true);
                this.ucFolderTreeView1.AfterAdd += new SeldeNor.Control.Folder_AfterAdd(this.ucFolderTreeView1_AfterAdd);
                this.ucFolderTreeView1.AfterDelete += new SeldeNor.Control.Folder_AfterDelete(this.ucFolderTreeView1_AfterDelete);
                this.ucFolderTreeView1.AfterSelect += new SeldeNor.Control.Folder_AfterSelect(this.ucFolderTreeView1_AfterSelect);
                this.ucFolderTreeView1.AfterDragDrop += new SeldeNor.Control.Folder_AfterDragDrop(this.ucFolderTreeView1_AfterDragDrop);

                // Dock Fill makes the tree fill the left pane, so the Location and Size set below
                // only matter until layout runs.
                ucFolderTreeView1.Dock = DockStyle.Fill;
                ucFolderTreeView1.Location = new System.Drawing.Point(0, 29);
                ucFolderTreeView1.Name = Module.Cmile_96_B2A53A7A8E<string>(1352210938u);
                ucFolderTreeView1.CaptionText = Module.Cmile_96_CA96B813E2<string>(2064303763u);
                ucFolderTreeView1.TabIndex = 4;
                ucFolderTreeView1.Size = new System.Drawing.Size(304, 507);

                panelMain.Panel1.Controls.Add(ucFolderTreeView1);

                #endregion

                #region 右边文件Lv

                panelMain.Panel2.SuspendLayout();

                ucDocLV = new SeldeNor.Control.Doc.CO_FolderDocListView();
                ucFolderLV = new SeldeNor.Control.Folder.CO_FolderListView(Module.Cmile_96_B2A53A7A8E<string>(1251162693u));


                #region 右边文件LV控件

                ((System.Windows.Forms.Control)ucDocLV).Dock = System.Windows.Forms.DockStyle.Fill;
                ((System.Windows.Forms.Control)ucDocLV).Location = new System.Drawing.Point(0, 0);
                ((System.Windows.Forms.Control)ucDocLV).Name = Module.Cmile_96_AF91824183<string>(491341477u);
                ((SeldeNor.Control.Pane.BasePane)ucDocLV).CaptionText = Module.Cmile_96_CA96B813E2<string>(699136869u);
                ((System.Windows.Forms.Control)ucDocLV).TabIndex = 0;

                ucDocLV.AfterAdd += new SeldeNor.Control.Document_AfterAdd(ucDocLV_AfterAdd);

                ucDocLV.AfterDelete += new SeldeNor.Control.Document_AfterDelete(ucDocLV_AfterDelete);

                ucDocLV.AfterSelect += new SeldeNor.Control.Document_AfterSelect(ucDocLV_AfterSelect);

                ucDocLV.ViewColumnHeader = docColumnHeaders;
                ucDocLV.InitUserControl();
                ((System.Windows.Forms.Control)ucDocLV).Visible = false;

                panelMain.Panel2.Controls.Add(ucDocLV);

                #endregion


                #region 右边文件夹ListView

                ((System.Windows.Forms.Control)ucFolderLV).Location = new System.Drawing.Point(0, 0);
                ((System.Windows.Forms.Control)ucFolderLV).Name = Module.Cmile_96_975B559C60<string>(4010218792u);
                ((SeldeNor.Control.Pane.BasePane)ucFolderLV).CaptionText = Module.Cmile_96_58B756F3C5<string>(3872276365u);
                ((System.Windows.Forms.Control)ucFolderLV).TabIndex = 0;

                ucFolderLV.DoubleClicks += new Folder_DoubleClick(ucFolderLV_DoubleClicks);

                ucFolderLV.AfterAdd += new SeldeNor.Control.Folder_AfterAdd(ucFolderLV_AfterAdd);

                ((System.Windows.Forms.Control)ucFolderLV).Visible = false;
                ucFolderLV.ViewColumnHeader = folderColumnHeaders;
                // A reload request from the folder list refreshes the tree's selected node and
                // then the right pane, through ucFolderLV_ReLoadSelectedFolder.
                ucFolderLV.ReLoadFolder +=new Folder_ReLoad(ucFolderLV_ReLoadSelectedFolder);

                ((System.Windows.Forms.Control)ucFolderLV).Dock = System.Windows.Forms.DockStyle.Fill;

                panelMain.Panel2.Controls.Add(ucFolderLV);
                #endregion

                panelMain.Panel2.ResumeLayout();

                #endregion

                panelMain.Panel1.ResumeLayout();

                LoadListView();
            }
            catch (Exception e)
            {
                Log.AddErrorLog(Module.Cmile_96_AF91824183<string>(2552370257u), Module.Cmile_96_CA96B813E2<string>(3202930124u), Module.Cmile_96_58B756F3C5<string>(694007691u), e.Message);
                MessageBox.Show(Module.Cmile_96_CA96B813E2<string>(828165481u) + e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default; 
            }
        }

        /// <summary>
        /// 加载右边ListView,以文件列表或者文件夹列表为准
        /// </summary>
        public void LoadListView()
        {
            // With no tree selection nothing is switched, but the finally block still refreshes
            // both totals.
            try
            {

                if (ucFolderTreeView1.SelectedFolder != null)
                {
                    enmObjectType m = ucFolderTreeView1.SelectedFolder.ObjectType;

                    // Plain folders show their subfolders and document folders show their
                    // documents; any other object type leaves the right pane as it is.
                    if (m == enmObjectType.Folder)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        ((System.Windows.Forms.Control)ucDocLV).Visible = false;
                        ((System.Windows.Forms.Control)ucFolderLV).Visible = true;

                        ucFolderLV.ParentFolder = ucFolderTreeView1.SelectedFolder;

                        ucFolderLV.LoadFolderListView();
                    }
                    else if (m == enmObjectType.DocFolder)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        ((System.Windows.Forms.Control)ucFolderLV).Visible = false;
                        ((System.Windows.Forms.Control)ucDocLV).Visible = true;
                        // The document list gets a FolderDocumentProperty wrapping the selected
                        // folder, with the path copied across explicitly; unlike the folder
                        // branch, no separate load call follows.
                        FolderDocumentProperty folderDocument = new FolderDocumentProperty(ucFolderTreeView1.SelectedFolder);
                        folderDocument.PathString = ucFolderTreeView1.SelectedFolder.PathString;
                        ucDocLV.ParentFolder = folderDocument;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog(Module.Cmile_96_CA96B813E2<string>(4191377650u), Module.Cmile_96_CA96B813E2<string>(3202930124u), Module.Cmile_96_975B559C60<string>(1678408129u), ex.Message);
                MessageBox.Show(Module.Cmile_96_975B559C60<string>(3819733805u) + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Totals are read in finally so they refresh even when switching the view throws;
                // an exception raised here is not caught by this method.
                long count = FolderProxy.GetFolderCount();
                txtFolderCount.Text = count.ToString();

                count = DocumentProxy.GetDocumentCount();
                txtDocCount.Text = count.ToString();

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Forwards the bag and the flag unchanged to the document list.
        /// </summary>
        public void AddRemoveDocumentBag(DocumentBag documentBag, bool isAdd)
        {
            ucDocLV.AddRemoveDocumentBag(documentBag, isAdd);
        }

        /// <summary>
        /// Selects a folder by id in the tree and reloads the folder list for it. This skips the
        /// type check and the visibility switch that LoadListView does, so the folder list can be
        /// filled while it is hidden.
        /// </summary>
        public void SelectFolder(string folderId)
        {
            ucFolderTreeView1.SelectedFolder = FolderProxy.GetFolderProperty(folderId);
            ucFolderLV.ParentFolder = ucFolderTreeView1.SelectedFolder;
            ucFolderLV.LoadFolderListView();
        }

        /// <summary>
        /// Opens the folder whose id is ParentID in the tree. If the tree finds and opens it,
        /// CurrentVerID is selected in the document list when falg is true, or in the folder list
        /// when it is false. A folder that cannot be found does nothing.
        /// </summary>
        public void OpenFolderDocument(bool falg, string ParentID, string CurrentVerID)
        {
            // Starts as the id so the error message still names something when the lookup throws
            // before the real name is known.
            string folderName = ParentID;
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                FolderProperty folder = FolderProxy.GetFolderProperty(ParentID, FolderHelper.GetFolderSortType());
                if (folder != null)
                {
                    folderName = folder.Name;

                    if (ucFolderTreeView1.FindAndOpenDocumentFolder(folder))
                    {
                        if (falg)
                        {
                            ucDocLV.SetSelectedDocument(CurrentVerID);
                        }
                        else
                        {
                            ucFolderLV.SetSelectedDocument(CurrentVerID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog(Module.Cmile_96_975B559C60<string>(452559556u), Module.Cmile_96_58B756F3C5<string>(4028563891u), Module.Cmile_96_58B756F3C5<string>(2348052326u), ex.Message);
                MessageBox.Show(Module.Cmile_96_58B756F3C5<string>(847355548u) + folderName + Module.Cmile_96_B2A53A7A8E<string>(368371479u), Module.Cmile_96_975B559C60<string>(3972446670u), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Refreshes the tree's selected node first so that LoadListView reads the updated folder.
        /// </summary>
        public void ucFolderLV_ReLoadSelectedFolder(object sender, ElementEventArgs e)
        {
            ucFolderTreeView1.ReLoadSelectedFolder();

            LoadListView();
        }

        /// <summary>
        /// Adding a document changes only the document total, so only that label is refreshed.
        /// </summary>
        private void ucDocLV_AfterAdd()
        {
            long count = DocumentProxy.GetDocumentCount();
            txtDocCount.Text = count.ToString();
        }

        private void ucDocLV_AfterDelete()
        {
            long count = DocumentProxy.GetDocumentCount();
            txtDocCount.Text = count.ToString();
        }

        private void ucDocLV_AfterSelect(object sender, ElementEventArgs e)
        {
            // Copying the delegate to a local before the null check means a subscriber removed
            // between the check and the call cannot cause a null invocation.
            SeldeNor.Control.Document_AfterSelect handler = afterSelectDocument;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private void ucFolderTreeView1_AfterSelect(object sender, ElementEventArgs e)
        {
            LoadListView();
        }

        private void ucFolderLV_DoubleClicks(object sender, ElementEventArgs e)
        {
            // If the double-clicked folder is not found under the tree's current node, the node is
            // reloaded and the selection is tried once more. The second result is not checked, and
            // the right pane is reloaded in either case.
            bool notSelected = !ucFolderTreeView1.SelectSubFolder((FolderProperty)e.ElementObject);

            if (notSelected)
            {
                ucFolderTreeView1.ReLoadSelectedFolder();
                ucFolderTreeView1.SelectSubFolder((FolderProperty)e.ElementObject);
            }

            LoadListView();
        }

        private void ucFolderLV_AfterAdd(object sender, ElementEventArgs e)
        {
            // Reloads the tree's current node so the folder added from the list appears in it,
            // then refreshes only the folder total.
            ucFolderTreeView1.ReLoadSelectedFolder();

            long count = FolderProxy.GetFolderCount();
            txtFolderCount.Text = count.ToString();
        }

        private void ucFolderTreeView1_AfterDragDrop(object sender, ElementEventArgs e)
        {
            // After a drag-drop the right pane is reloaded only while the tree still has a
            // selection.
            bool hasSelection = ucFolderTreeView1.SelectedFolder != null;

            if (hasSelection)
            {
                LoadListView();
            }
        }

        private void ucFolderTreeView1_AfterDelete(object sender, ElementEventArgs e)
        {
            // A delete in the tree is handled as a new selection, with null passed as sender.
            ucFolderTreeView1_AfterSelect(null, e);
        }

        private void ucFolderTreeView1_AfterAdd(object sender, ElementEventArgs e)
        {
            LoadListView();
        }

        private void HelpLink_Click(object sender, EventArgs e)
        {
            Process.Start(Module.Cmile_96_975B559C60<string>(643044543u));
        }

        private void HelpLink_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        private void HelpLink_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// The two layout buttons work as a pair with exactly one checked. Clicking the button that
        /// is already checked hands off to the other handler, so each click flips the layout.
        /// Example: with btnMiniature checked, a click on it calls btnNoMiniature_Click, which
        /// finds its own button unchecked, collapses the tree pane and checks btnNoMiniature. The
        /// calls stop there because the other handler sees its button unchecked.
        /// </summary>
        private void btnMiniature_Click(object sender, EventArgs e)
        {
            if (btnMiniature.Checked)
            {
                btnNoMiniature_Click(sender, e);
            }
            else
            {
                panelMain.Panel1Collapsed = false;
                panelMain.Panel2Collapsed = false;
                btnMiniature.Checked = true;
                btnNoMiniature.Checked = false;
            }
        }

        /// <summary>
        /// Collapses the tree pane so that only the right-hand list is shown.
        /// </summary>
        private void btnNoMiniature_Click(object sender, EventArgs e)
        {
            if (btnNoMiniature.Checked)
            {
                btnMiniature_Click(sender, e);
            }
            else
            {
                panelMain.Panel1Collapsed = true;
                panelMain.Panel2Collapsed = false;
                btnNoMiniature.Checked = true;
                btnMiniature.Checked = false;
            }
        }

        /// <summary>
        /// These properties read the child views, so InitUserControl must have run first.
        /// SelectedDocument reads the document list even while that list is hidden.
        /// </summary>
        public List<DocumentBag> SelectedDocumentInDocBags
        {
            get
            {
                return ucDocLV.SelectedDocumentInDocBags;
            }
        }

        public FolderProperty SelectedFolder
        {
            get
            {
                return ucFolderTreeView1.SelectedFolder;
            }
        }

        public DocumentProperty SelectedDocument
        {
            get
            {
                return ucDocLV.SelectedDocument;
            }
        }

        public delegate void ChangingMenu(object sender, enmObjectType objectType);

        public event CO_FolderDocPanel.ChangingMenu ChangingMenuEvent;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // base.Dispose also disposes the child controls, including the views added in
            // InitUserControl.
            base.Dispose(disposing);
        }

        private IContainer components;
        private SplitContainer panelMain;
        /// <summary>
        /// The three view fields are left null by InitializeComponent and are only assigned in
        /// InitUserControl.
        /// </summary>
        private CO_FolderTreeView ucFolderTreeView1;
        private CO_FolderDocListView ucDocLV;
        private CO_FolderListView ucFolderLV;
        private ToolStripLabel lblFolder;
        /// <summary>
        /// txtFolderCount and txtDocCount hold the totals written by LoadListView and by the add
        /// and delete handlers.
        /// </summary>
        private ToolStripLabel txtFolderCount;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripLabel lblDoc;
        private ToolStripLabel txtDocCount;
        private ToolStripSeparator sLine2;
        private ToolStripButton btnMiniature;
        private ToolStripButton btnNoMiniature;
        private ToolStripLabel lblLayout;
        private ToolStripProgressBar pBarLoading;
        private CO_ProcessMsg ucProcessMsg1;
        private ToolStrip tsState;

        /// <summary>
        /// Builds only the splitter and the bottom status strip. FixedPanel.Panel1 keeps the tree
        /// pane's width when the control is resized. btnMiniature starts checked to match the
        /// visible tree pane, while pBarLoading and ucProcessMsg1 start hidden. panelMain is added
        /// before tsState so that the fill-docked splitter takes the space the bottom-docked strip
        /// leaves.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CO_FolderDocPanel));
            this.panelMain = new SplitContainer();
            this.tsState = new ToolStrip();
            this.lblFolder = new ToolStripLabel();
            this.txtFolderCount = new ToolStripLabel();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.lblDoc = new ToolStripLabel();
            this.txtDocCount = new ToolStripLabel();
            this.sLine2 = new ToolStripSeparator();
            this.btnMiniature = new ToolStripButton();
            this.btnNoMiniature = new ToolStripButton();
            this.lblLayout = new ToolStripLabel();
            this.pBarLoading = new ToolStripProgressBar();
            this.ucProcessMsg1 = new CO_ProcessMsg();
            this.panelMain.SuspendLayout();
            this.tsState.SuspendLayout();
            this.SuspendLayout();
            this.panelMain.Location = new Point(0, 0);
            this.panelMain.Name = Module.Cmile_96_975B559C60<string>(2675175303u);
            this.panelMain.Size = new Size(1197, 486);
            this.panelMain.SplitterDistance = 237;
            this.panelMain.TabIndex = 11;
            this.panelMain.BorderStyle = BorderStyle.FixedSingle;
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.FixedPanel = FixedPanel.Panel1;


            this.tsState.Dock = DockStyle.Bottom;
            this.tsState.GripStyle = ToolStripGripStyle.Hidden;
            this.tsState.Items.AddRange(new ToolStripItem[] {
            this.lblFolder,this.txtFolderCount,this.toolStripSeparator5,this.lblDoc,this.txtDocCount,
            this.sLine2,this.btnMiniature,this.btnNoMiniature,this.lblLayout,this.pBarLoading});
            this.tsState.Location = new Point(0, 486);
            this.tsState.Name = Module.Cmile_96_CA96B813E2<string>(2709446823u);
            this.tsState.RightToLeft = RightToLeft.No;
            this.tsState.Size = new Size(1197, 25);
            this.tsState.TabIndex = 7;
            this.tsState.Text = Module.Cmile_96_B2A53A7A8E<string>(471795965u);
            this.lblFolder.Name = Module.Cmile_96_CA96B813E2<string>(3595939656u);
            this.lblFolder.RightToLeft = RightToLeft.No;
            this.lblFolder.Size = new Size(59, 22);
            this.lblFolder.Text = Module.Cmile_96_CA96B813E2<string>(4244044564u);
            this.txtFolderCount.Name = Module.Cmile_96_CA96B813E2<string>(2454351447u);
            this.txtFolderCount.Size = new Size(15, 22);
            this.txtFolderCount.Text = Module.Cmile_96_CA96B813E2<string>(429232253u);
            this.toolStripSeparator5.Name = Module.Cmile_96_CA96B813E2<string>(2229291838u);
            this.toolStripSeparator5.Size = new Size(6, 25);
            this.lblDoc.Name = Module.Cmile_96_AF91824183<string>(1406871514u);
            this.lblDoc.RightToLeft = RightToLeft.No;
            this.lblDoc.Size = new Size(59, 22);
            this.lblDoc.Text = Module.Cmile_96_58B756F3C5<string>(1859443477u);
            this.txtDocCount.Name = Module.Cmile_96_975B559C60<string>(1616828409u);
            this.txtDocCount.Size = new Size(15, 22);
            this.txtDocCount.Text = Module.Cmile_96_58B756F3C5<string>(738122544u);
            this.txtDocCount.Margin = new Padding(0, 1, 4, 2);
            this.sLine2.Name = Module.Cmile_96_B2A53A7A8E<string>(3953208841u);

            this.sLine2.Size = new Size(6, 25);
            this.btnMiniature.Name = Module.Cmile_96_AF91824183<string>(1834073130u);
            this.btnMiniature.Checked = true;
            this.btnMiniature.CheckState = CheckState.Checked;
            this.btnMiniature.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnMiniature.Image = (Image)Properties.Resources.miniature;
            this.btnMiniature.ImageTransparentColor = Color.Magenta;
            this.btnMiniature.Alignment = ToolStripItemAlignment.Right;
            this.btnMiniature.Size = new Size(23, 22);
            this.btnMiniature.Text = Module.Cmile_96_CA96B813E2<string>(439598721u);
            this.btnMiniature.Click += new EventHandler(this.btnMiniature_Click);

            this.btnNoMiniature.Name = Module.Cmile_96_CA96B813E2<string>(2877396746u);
            this.btnNoMiniature.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnNoMiniature.Image = (Image)Properties.Resources.nominiature;
            this.btnNoMiniature.ImageTransparentColor = Color.Magenta;
            this.btnNoMiniature.Alignment = ToolStripItemAlignment.Right;
            this.btnNoMiniature.Size = new Size(23, 22);
            this.btnNoMiniature.ToolTipText = Module.Cmile_96_B2A53A7A8E<string>(3404274960u);
            this.btnNoMiniature.Click += new EventHandler(this.btnNoMiniature_Click);

            this.lblLayout.Name = Module.Cmile_96_58B756F3C5<string>(1030951325u);
            this.lblLayout.Alignment = ToolStripItemAlignment.Right;
            this.lblLayout.Size = new Size(35, 22);

            this.lblLayout.Text = Module.Cmile_96_58B756F3C5<string>(3403413787u);
            this.pBarLoading.Name = Module.Cmile_96_B2A53A7A8E<string>(3679499316u);
            this.pBarLoading.AutoSize = false;
            this.pBarLoading.Style = ProgressBarStyle.Marquee;
            this.pBarLoading.Size = new Size(450, 22);
            this.pBarLoading.Visible = false;

            this.ucProcessMsg1.BorderStyle = BorderStyle.FixedSingle;
            this.ucProcessMsg1.Cursor = Cursors.WaitCursor;
            this.ucProcessMsg1.Location = new Point(186, 228);
            this.ucProcessMsg1.Name = Module.Cmile_96_975B559C60<string>(101143007u);
            this.ucProcessMsg1.Size = new Size(347, 55);
            this.ucProcessMsg1.TabIndex = 9;
            this.ucProcessMsg1.Visible = false;

            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.tsState);
            this.Controls.Add(this.ucProcessMsg1);
            this.Name = Module.Cmile_96_AF91824183<string>(117540063u);
            this.Size = new Size(1197, 511);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.tsState.ResumeLayout(false);
            this.tsState.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
