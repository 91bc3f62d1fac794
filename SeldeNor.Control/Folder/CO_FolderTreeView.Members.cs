/*
 * Holds fields shared by the folder tree pane and the handlers hooked to its TreeView. Keyboard
 * selection raises afterSelect with SelectedFolder, and expanding a node loads its children
 * through LoadChildNodes. Dragging a node selects it and starts a copy-or-move drag whose data is
 * the folder's GetObjectXml string.
 */
using System;
using System.Windows.Forms;
using SeldeNor.Control.Pane;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.EventArgs;

namespace SeldeNor.Control.Folder
{
    /// <summary>
    /// 文件夹树：各片段共用的字段，以及设计器挂接的选中、展开、拖动处理
    /// </summary>
    public partial class CO_FolderTreeView : BasePane
    {
        private bool showFolderDocument;                        // 树中显示文档（ShowFolderDocument）
        private bool reselectOnParentClick;                     // 点击上级节点时也重新选中
        private Folder_AfterDragDrop afterDragDrop;

        /// <summary>
        /// 用键盘切换节点时通知选中的文件夹（鼠标点击由 NodeMouseClick 通知）
        /// </summary>
        private void trvFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Mouse-driven selection changes are skipped here so a click doesn't notify twice.
            if (e.Action == TreeViewAction.ByKeyboard && afterSelect != null)
            {
                afterSelect(sender, new ElementEventArgs(SelectedFolder));
            }
        }

        /// <summary>
        /// 展开节点时加载其下级，使下级文件夹的子目录也显示出来
        /// </summary>
        private void trvFolders_AfterExpand(object sender, TreeViewEventArgs e)
        {
            LoadChildNodes(e.Node);
        }

        /// <summary>
        /// 开始拖动文件夹节点
        /// </summary>
        private void trvFolders_ItemDrag(object sender, ItemDragEventArgs e)
        {
            draggedNode = (TreeNode)e.Item;
            FolderProperty folder = (FolderProperty)draggedNode.Tag;
            if (folder != null)
            {
                // Selecting first keeps SelectedFolder on the dragged folder while the drag runs.
                trvFolders.SelectedNode = draggedNode;
                DoDragDrop(folder.GetObjectXml(), DragDropEffects.Copy | DragDropEffects.Move);
            }
            // DoDragDrop returns only when the drag ends, so draggedNode is set for the whole drag
            // and cleared afterwards, also when the node has no folder.
            draggedNode = null;
        }

        /// <summary>
        /// 重命名选中的文件夹：在文件夹属性窗口中修改名称
        /// </summary>
        public void RenameFolder()
        {
            if (SelectedFolder != null)
            {
                ModifyFolderProperty();
            }
        }
    }
}
