/*
 * Shows a folder hierarchy in a tree pane and lets the user manage folders through a context menu;
 * each node's Tag holds its FolderProperty. The parameterized constructors fetch the root folder
 * through FolderProxy using the configured sort type, then build, select and expand the root node
 * after loading its children. AddSubFolder creates a folder through FolderHelper under the
 * selected node and raises AfterAdd. The menu's Opening handler first selects the node under the
 * cursor, then enables items by the selected folder's object type, its ID and whether it is the
 * root.
 */
using System;
using System.Windows.Forms;
using SeldeNor.Control.Pane;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Entity.FolderAndDocument;
using System.Drawing;
using SeldeNor.OperateProxy.EventArgs;
using SeldeNor.Utility;
using SeldeNor.Entity;

namespace SeldeNor.Control.Folder
{
    /// <summary>
    /// 文件夹树控件
    /// </summary>
    public partial class CO_FolderTreeView : BasePane
    {
        #region 变量
        private bool editable;
        /// <summary>
        /// Set from the third constructor; when true, that constructor also calls LoadSubFolders on
        /// the root node.
        /// </summary>
        private bool manageable;
        private ContextMenuStrip cMnuFolders;
        private ElementObject draggedObject;
        /// <summary>
        /// Filled by the parameterized constructors; the menu handler compares the selected folder
        /// with it to tell the root apart.
        /// </summary>
        private FolderProperty rootFolder;
        private System.ComponentModel.IContainer extraContainer;
        private ImageList imageList_0;
        private ToolStripMenuItem mnuAddsubFolder;
        private ToolStripMenuItem mnuCopyFolder;
        private ToolStripMenuItem mnuDeleteFolder;
        private ToolStripMenuItem mnuFolderFlag;
        private ToolStripMenuItem mnuFolderSoft;
        private ToolStripMenuItem mnuMoveFolder;
        private ToolStripMenuItem mnuOutputFolder;
        private ToolStripMenuItem mnuProprety;
        private ToolStripMenuItem mnuRefresh;
        private ToolStripMenuItem mnuSort;
        private ToolStripMenuItem mnuSortCreateDate;
        private ToolStripMenuItem mnuSortFolderName;
        private ToolStripMenuItem mnuSortNone;
        private Point dragStartPoint;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripSeparator toolStripMenuItem1;
        private TreeNode draggedNode;
        private TreeNode dropTargetNode;
        private TreeView trvFolders;
        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem mnuSortDoczZhiNeng;


        #endregion

        #region 事件
        /// <summary>
        /// Raised by AddSubFolder with a null sender once the new node is in the tree and selected.
        /// </summary>
        public event Folder_AfterAdd AfterAdd;

        /// <summary>
        /// Subscriptions are forwarded to the afterDelete delegate, and the next two events forward
        /// to their own delegates in the same way.
        /// </summary>
        public event Folder_AfterDelete AfterDelete { add { afterDelete += value; } remove { afterDelete -= value; } }

        public event Folder_AfterDragDrop AfterDragDrop { add { afterDragDrop += value; } remove { afterDragDrop -= value; } }

        public event Folder_AfterSelect AfterSelect { add { afterSelect += value; } remove { afterSelect -= value; } }

        #endregion

        #region 构造
        public CO_FolderTreeView()
        {
            // Both flags default to true, so a control built without arguments allows editing and
            // management.
            this.manageable = true;
            this.editable = true;
            this.dragStartPoint = new Point(0, 0);
            this.InitializeComponent();
        }

        public CO_FolderTreeView(string rootFolderId, bool editable)
        {
            // Defaults are set before InitializeComponent and the editable argument is applied
            // afterwards; manageable stays true.
            this.editable = true;
            this.manageable = true;
            this.dragStartPoint = new Point(0, 0);
            this.InitializeComponent();
            this.editable = editable;
            this.rootFolder = FolderProxy.GetFolderProperty(rootFolderId, FolderHelper.GetFolderSortType());
            // The root node uses image indices 0 and 1 for its unselected and selected states, the
            // same pair AddSubFolder gives non-patient folders.
            TreeNode treeNode = new TreeNode(this.rootFolder.Name, 0, 1) { Tag = this.rootFolder, ToolTipText = "医学影像" };
            // Children are loaded before the node is added to the tree; only then is it selected
            // and expanded.
            this.LoadChildNodes(treeNode);
            this.trvFolders.Nodes.Add(treeNode);
            this.trvFolders.SelectedNode = treeNode;
            treeNode.Expand();

        }

        public CO_FolderTreeView(string rootFolderId, bool editable, bool manageable)
        {            
            this.editable = true;
            this.manageable = true;
            this.dragStartPoint = new Point(0, 0);
            InitializeComponent();
            this.editable = editable;
            this.manageable = manageable;
            this.rootFolder = FolderProxy.GetFolderProperty(rootFolderId, FolderHelper.GetFolderSortType());
            TreeNode treeNode = new TreeNode(this.rootFolder.Name, 0, 1) { Tag = this.rootFolder, ToolTipText = "医学影像" };
            this.LoadChildNodes(treeNode);
            this.trvFolders.Nodes.Add(treeNode);
            this.trvFolders.SelectedNode = treeNode;
            treeNode.Expand();
            // Only this constructor loads sub folders, and only when manageable is true; new
            // CO_FolderTreeView(id, true, false) shows the root and its loaded children without
            // this extra step.
            if (manageable)
            {
                this.LoadSubFolders(treeNode);
            }
        }

        #endregion

        #region 公用函数
        /// <summary>
        ///  添加文件夹
        /// </summary>
        public void AddSubFolder()
        {
            try
            {
                // A null result means no folder was created and the tree is left unchanged;
                // otherwise the new folder is placed under the currently selected node.
                FolderProperty folder = FolderHelper.AddSubFolder(this.SelectedFolder);
                bool flag = folder != null;
                if (flag)
                {
                    // Patient folders get the image pair 2/3 and all others get 0/1; the selected
                    // image is always num + 1.
                    int num = (folder.ObjectType != enmObjectType.Patient) ? 0 : 2;
                    TreeNode treeNode = new TreeNode(folder.Name, num, num + 1);
                    treeNode.Tag = folder;
                    treeNode.ToolTipText = "Radio Care Program";
                    this.trvFolders.SelectedNode.Nodes.Add(treeNode);
                    // 选中收起的节点下的新节点会先展开上级，展开时重新加载下级（AfterExpand），treeNode 随之被换掉：
                    // 先展开，再按文件夹选中树中现有的节点
                    this.trvFolders.SelectedNode.Expand();
                    this.SelectedFolder = folder;
                    this.trvFolders.Refresh();
                    bool flag2 = this.AfterAdd != null;
                    if (flag2)
                    {
                        // Listeners receive the created folder in the event args, while the sender
                        // is null rather than this control.
                        this.AfterAdd(null, new ElementEventArgs(folder));
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are shown to the user and logged, not rethrown.
                MessageBox.Show("添加文件夹出现错误：" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.AddErrorLog("文件夹管理", "趋噉", "添加文件夹", ex.Message);
            }
        }
        #endregion

        #region 右键菜单设置
        private void cMnuFolders_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Mono 先打开菜单、后引发右键的 NodeMouseClick（Windows 先单击后打开）：先选中鼠标所指的节点，菜单按它设置
            TreeNode pointedNode = this.trvFolders.GetNodeAt(this.trvFolders.PointToClient(Cursor.Position));
            if (pointedNode != null)
            {
                this.trvFolders.SelectedNode = pointedNode;
            }
            // With nothing selected, only the five folder-changing items are disabled; sort,
            // refresh, flag and export keep whatever state the previous opening left them in.
            if (this.SelectedFolder == null)
            {
                this.mnuAddsubFolder.Enabled = false;
                this.mnuDeleteFolder.Enabled = false;
                this.mnuMoveFolder.Enabled = false;
                this.mnuCopyFolder.Enabled = false;
                this.mnuProprety.Enabled = false;
            }
            else
            {
                // flag marks the special OTHERS folder and flag3 marks the root folder; both are
                // applied after the switch and override what it set.
                bool flag = this.SelectedFolder.ID == "OTHERS";
                enmObjectType objectType = this.SelectedFolder.ObjectType;
                bool flag3 = this.SelectedFolder == this.rootFolder;
                // The flag item is checked when ColorValue is 1; its Enabled state is changed only
                // by the default branch and the OTHERS branch.
                this.mnuFolderFlag.Checked = (this.SelectedFolder.ColorValue == 1);
                switch (objectType)
                {
                    // Account folders enable add, sort and refresh; delete, move, copy, export,
                    // flag and properties are not touched here, so they keep their last state.
                    case enmObjectType.Account:
                        {
                            this.mnuAddsubFolder.Enabled = true;
                            this.mnuFolderSoft.Enabled = true;
                            this.mnuRefresh.Enabled = true;
                            break;
                        }
                    case enmObjectType.Patient:
                        {
                            // Patient folders cannot hold sub folders, so only the add item is
                            // disabled and the rest keep their last state.
                            this.mnuAddsubFolder.Enabled = false;
                            break;
                        }
                    default:
                        {
                            // Any other object type disables all nine items, including refresh and
                            // sort.
                            this.mnuAddsubFolder.Enabled = false;
                            this.mnuDeleteFolder.Enabled = false;
                            this.mnuMoveFolder.Enabled = false;
                            this.mnuCopyFolder.Enabled = false;
                            this.mnuOutputFolder.Enabled = false;
                            this.mnuFolderSoft.Enabled = false;
                            this.mnuFolderFlag.Enabled = false;
                            this.mnuProprety.Enabled = false;
                            this.mnuRefresh.Enabled = false;
                            break;
                        }
                }
                // If OTHERS is the root, flag3 is true, so add and refresh are enabled while
                // delete, move, copy, properties and flag are disabled; a non-root OTHERS folder
                // gets the reverse, with add disabled.
                if (flag)
                {
                    this.mnuRefresh.Enabled = true;
                    this.mnuDeleteFolder.Enabled = !flag3;
                    this.mnuMoveFolder.Enabled = !flag3;
                    this.mnuCopyFolder.Enabled = !flag3;
                    this.mnuProprety.Enabled = !flag3;
                    this.mnuAddsubFolder.Enabled = flag3;
                    this.mnuFolderFlag.Enabled = !flag3;
                }
            }          
        }

        #endregion
    }
}
