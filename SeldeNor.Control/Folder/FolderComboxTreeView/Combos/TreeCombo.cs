/*
 * Works as a folder picker whose CustomCombo popup is a TreeView rooted at a chosen folder. Every
 * open clears the tree and rebuilds it from the root's current subfolders, each given one empty
 * placeholder child so it shows an expand glyph. Expanding such a node fetches that folder and
 * replaces the placeholder with its own subfolders. Choosing a node by left click or Enter sets
 * SelectedFolder, which also updates the text, and closes the popup; only nodes whose Tag is a
 * FolderProperty can be chosen.
 */
using System;
using System.Windows.Forms;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Utility;

namespace SeldeNor.Control.Folder.FolderComboxTreeView.Combos
{
    /// <summary>
    /// 文件夹下拉树：下拉部分是以指定文件夹为根的文件夹树，展开时读出子文件夹
    /// </summary>
    public class TreeCombo : CustomCombo
    {
        /// <summary>
        /// 最上层文件夹的ID
        /// </summary>
        private const string RootFolderID = "root";

        private TreeView trvFolders;

        /// <summary>
        /// Looked up again on every open; an id that yields no folder falls back to RootFolderID.
        /// </summary>
        private string rootFolderId;

        /// <summary>
        /// Changed only through SelectedFolder so the text shown stays in step with it.
        /// </summary>
        private FolderProperty selectedFolder;

        public TreeCombo(string rootFolderId)
            : this(rootFolderId, false)
        {
        }

        /// <param name="rootFolderId">树的根文件夹；不是文件夹ID时以最上层文件夹为根</param>
        /// <param name="editable">框中文字是否可编辑</param>
        public TreeCombo(string rootFolderId, bool editable)
            : base(editable)
        {
            this.trvFolders = new TreeView();
            this.trvFolders.BorderStyle = BorderStyle.None;
            this.trvFolders.HideSelection = false;
            this.trvFolders.BeforeExpand += new TreeViewCancelEventHandler(this.trvFolders_BeforeExpand);
            this.trvFolders.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.trvFolders_NodeMouseClick);
            this.trvFolders.KeyDown += new KeyEventHandler(this.trvFolders_KeyDown);
            this.Name = "TreeCombo";
            this.rootFolderId = rootFolderId;
        }

        /// <summary>
        /// 打开下拉部分时读出文件夹树（每次重新读出，之后新建的文件夹也列出）
        /// </summary>
        protected override void OnDropDownOpening()
        {
            // Clearing drops the tree's own selection; selectedFolder and the text are kept.
            this.trvFolders.Nodes.Clear();
            this.LoadFolders();
        }

        private void LoadFolders()
        {
            try
            {
                // GetFolder turns any lookup error into null, so a bad id falls back to the top
                // folder; if that fails too the tree stays empty.
                FolderProperty root = this.GetFolder(this.rootFolderId) ?? this.GetFolder(RootFolderID);
                if (root != null)
                {
                    TreeNode rootNode = this.CreateNode(root);
                    this.trvFolders.Nodes.Add(rootNode);
                    // The root's children are real nodes, so BeforeExpand leaves them as they are.
                    rootNode.Expand();
                }
            }
            catch (Exception exception)
            {
                // Errors from reading subfolders are only logged; the root node is never added, so
                // the popup opens empty.
                Log.AddErrorLog("文件夹下拉树", "TreeCombo", "读取文件夹", exception.Message);
            }
        }

        protected override System.Windows.Forms.Control DropDownControl
        {
            get { return this.trvFolders; }
        }

        /// <summary>
        /// 树的图标：0 为文件夹，1 为选中的文件夹
        /// </summary>
        public ImageList TreeImageList
        {
            get { return this.trvFolders.ImageList; }
            set { this.trvFolders.ImageList = value; }
        }

        /// <summary>
        /// 选中的文件夹，未选时为 null
        /// </summary>
        public FolderProperty SelectedFolder
        {
            get { return this.selectedFolder; }
            set
            {
                this.selectedFolder = value;
                this.Text = value == null ? "" : value.Name;
            }
        }

        /// <summary>
        /// 选中的文件夹的名称
        /// </summary>
        public string Value
        {
            get { return this.selectedFolder == null ? "" : this.selectedFolder.Name; }
        }

        private FolderProperty GetFolder(string folderId)
        {
            try
            {
                return FolderProxy.GetFolderProperty(folderId);
            }
            catch
            {
                return null;
            }
        }

        private TreeNode CreateNode(FolderProperty folder)
        {
            // Image 0 is shown normally and image 1 when the node is selected, matching
            // TreeImageList.
            TreeNode node = new TreeNode(folder.Name, 0, 1);
            node.Tag = folder;
            ElementObject[] subFolders = folder.GetSubFolders();
            if (subFolders != null)
            {
                foreach (ElementObject subFolder in subFolders)
                {
                    TreeNode subNode = new TreeNode(subFolder.Name, 0, 1);
                    // Tag holds the ElementObject from GetSubFolders; SelectNode accepts it only
                    // if it is a FolderProperty, and expanding the node replaces it with a freshly
                    // fetched one.
                    subNode.Tag = subFolder;
                    // 子文件夹的下级在展开时读出
                    subNode.Nodes.Add(new TreeNode());
                    node.Nodes.Add(subNode);
                }
            }
            return node;
        }

        private void trvFolders_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // A node whose only child is a real subfolder has a non-null Tag on that child, so it
            // is not mistaken for an unloaded one.
            if (e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Tag != null)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                FolderProperty folder = this.GetFolder(((ElementObject)e.Node.Tag).ID);
                // The placeholder is removed even when the fetch fails, leaving the node with no
                // children.
                e.Node.Nodes.Clear();
                if (folder != null)
                {
                    e.Node.Tag = folder;
                    foreach (TreeNode subNode in this.CreateNode(folder).Nodes)
                    {
                        // Children are cloned because a node still held by the temporary parent
                        // can't be added to another collection, and moving it would change the
                        // collection being enumerated.
                        e.Node.Nodes.Add((TreeNode)subNode.Clone());
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void trvFolders_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Bounds covers only the label, so clicks on the expand glyph or the indent to its
            // left don't choose the node.
            if (e.Button == MouseButtons.Left && e.X >= e.Node.Bounds.Left)
            {
                this.SelectNode(e.Node);
            }
        }

        private void trvFolders_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && this.trvFolders.SelectedNode != null)
            {
                this.SelectNode(this.trvFolders.SelectedNode);
            }
        }

        private void SelectNode(TreeNode node)
        {
            FolderProperty folder = node.Tag as FolderProperty;
            if (folder == null)
            {
                // A Tag that isn't a FolderProperty, such as a placeholder's null, is ignored and
                // the popup stays open.
                return;
            }
            this.trvFolders.SelectedNode = node;
            this.SelectedFolder = folder;
            this.CloseDropDown();
        }
    }
}
