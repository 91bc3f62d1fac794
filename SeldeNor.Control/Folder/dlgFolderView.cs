/*
 * Shows a dialog for picking a target folder, built on dlgScanCommitFolderView with the tree
 * rooted at "root". Documents are hidden in the tree when moving or copying a folder, and OK is
 * enabled only for a selected folder that is not operateFolder.
 */
using System.Windows.Forms;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.EventArgs;

namespace SeldeNor.Control.Folder
{
    /// <summary>
    /// 选择目标文件夹（移动、复制文件夹或文档）的对话框：可选任一文件夹，要移动的文件夹本身除外
    /// </summary>
    public class dlgFolderView : dlgScanCommitFolderView
    {
        private FolderProperty operateFolder;

        public dlgFolderView(string title, FolderViewType viewType, FolderProperty operateFolder)
            : base("root")
        {
            this.operateFolder = operateFolder;
            this.Text = title;
            this.ucFolderTreeView1.ShowFolderDocument = viewType != FolderViewType.MoveFolder && viewType != FolderViewType.CopyFolder;
            this.ucFolderTreeView1.AfterSelect += new Folder_AfterSelect(this.FolderTreeView_AfterSelect);
        }

        /// <summary>
        /// 选中的文件夹结点
        /// </summary>
        public TreeNode SelectedFolderNode
        {
            get { return this.ucFolderTreeView1.SelectedFolderNode; }
        }

        private void FolderTreeView_AfterSelect(object sender, ElementEventArgs e)
        {
            FolderProperty folder = e.ElementObject as FolderProperty;
            // Folders are compared by ID; a selected document, which is not a FolderProperty,
            // disables OK, and with no operateFolder any folder is accepted.
            this.btnOK.Enabled = folder != null && (this.operateFolder == null || folder.ID != this.operateFolder.ID);
        }
    }
}
