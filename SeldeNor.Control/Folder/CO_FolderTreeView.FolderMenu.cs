/*
 * Builds and navigates the folder tree for this pane and routes its context-menu commands to
 * folder operations. Each tree node's Tag holds a FolderProperty whose PathString is the
 * backslash-joined chain of names from the loaded node down. LoadChildNodes re-fetches a folder
 * through FolderProxy, rebuilds its children and also loads grandchildren one level ahead.
 * FindNodeByPath walks those node texts one path segment at a time. The menu handlers act on the
 * shared SelectedFolder and trvFolders selection, then reload or refresh the tree so the change
 * shows.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

using SeldeNor.Utility;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.FolderAndDocument;


namespace SeldeNor.Control.Folder
{
    public partial class CO_FolderTreeView : SeldeNor.Control.Pane.BasePane
    {
        /// <summary>
        /// 加载树节点
        /// </summary>
        /// <param name="treeNode"></param>
        private void LoadChildNodes(System.Windows.Forms.TreeNode treeNode)
        {
            // The wait cursor is reset to Default in finally, including on the early returns
            // below. Any exception is logged and shown in a message box and is not rethrown to the
            // caller.
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if ((treeNode == null) || (treeNode.Tag == null))
                {
                    return;
                }
                string pathString = "";
                // A Tag of any other type makes this cast throw, which lands in the catch block.
                FolderProperty folder = (FolderProperty)treeNode.Tag;
                if (folder == null)
                {
                    return;
                }
                // The old path is kept because the fetched folder's own PathString is overwritten
                // with it, and that path is the base for every child path built below.
                pathString = folder.PathString;
                // Fetching with the current sort type makes the child order follow the user's
                // folder sort setting.
                folder = SeldeNor.OperateProxy.FolderAndDocument.FolderProxy.GetFolderProperty(folder.ID, FolderHelper.GetFolderSortType());
                if (folder == null)
                {
                    return;
                }
                folder.PathString = pathString;
                // With no subfolders the existing child nodes are left untouched rather than
                // cleared.
                if (folder.SubFoldersCount > 0)
                {
                    // Clearing first keeps repeated loads of the same node from adding duplicate
                    // children.
                    treeNode.Nodes.Clear();
                    FolderProperty specialFolder = null;
                    for (int i = 0; i < folder.SubFoldersCount; i++)
                    {
                        FolderProperty subFolder = folder[i];
                        // For example, a parent path "A\B" and a child named "C" give "A\B\C", the
                        // format FindNodeByPath splits.
                        subFolder.PathString = folder.PathString + @"\" + subFolder.Name;
                        // The subfolder matching this ID is held back and added after the loop, so
                        // it always ends up as the last child, with image pair 4/5.
                        if (subFolder.ID == Module1.Cmile_96_83AAD33E1D<string>(1980219324u))
                        {
                            specialFolder = subFolder;
                            continue;
                        }
                        // Image pair 0/1 is used for folders; document entries switch to 2/3 just
                        // below.
                        TreeNode node = new TreeNode(subFolder.Name, 0, 1);
                        node.Tag = subFolder;
                        if (subFolder.ObjectType == enmObjectType.文档)
                        {
                            node.ImageIndex = 2;
                            node.SelectedImageIndex = 3;
                            node.ToolTipText = Module1.Cmile_96_05D28C916D<string>(1301536596u);
                        }
                        else
                        {
                            node.ForeColor = subFolder.Color;
                        }
                        // Folders always get their own children loaded now, and documents only
                        // when showFolderDocument is set. This second fetch passes no sort type.
                        if (showFolderDocument || subFolder.ObjectType != enmObjectType.文档)
                        {
                            FolderProperty childFolder = SeldeNor.OperateProxy.FolderAndDocument.FolderProxy.GetFolderProperty(subFolder.ID);
                            childFolder.PathString = subFolder.PathString;
                            for (int j = 0; j < childFolder.SubFoldersCount; j++)
                            {
                                FolderProperty grandChild = childFolder[j];
                                grandChild.PathString = childFolder.PathString + Module1.Cmile_96_83AAD33E1D<string>(3663069135u) + grandChild.Name;
                                int imageIndex = 0;
                                if (grandChild.ObjectType == enmObjectType.文档)
                                {
                                    imageIndex = 2;
                                }
                                // The selected image is the next index: 0→1 for folders and 2→3
                                // for documents, the same pairs used for direct children.
                                TreeNode childNode = new TreeNode(grandChild.Name, imageIndex, imageIndex + 1);
                                node.ForeColor = subFolder.Color;
                                childNode.ToolTipText = Module1.Cmile_96_E65BC236DD<string>(2321704732u);
                                childNode.Tag = grandChild;
                                node.Nodes.Add(childNode);
                            }
                        }
                        else
                        {
                            // This replaces the tooltip set above for a document whose children
                            // are not loaded.
                            node.ToolTipText = Module1.Cmile_96_83AAD33E1D<string>(1464250668u);
                        }
                        treeNode.Nodes.Add(node);
                    }
                    if (specialFolder != null)
                    {
                        TreeNode specialNode = new TreeNode(specialFolder.Name, 4, 5);
                        specialNode.ToolTipText = Module1.Cmile_96_C8DD2DF4E0<string>(502535922u);
                        specialNode.Tag = specialFolder;
                        treeNode.Nodes.Add(specialNode);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged and shown.
                SeldeNor.Utility.Log.AddErrorLog(Module1.Cmile_96_C8DD2DF4E0<string>(4061145689u),
                    Module1.Cmile_96_E2F0622090<string>(409562242u), Module1.Cmile_96_E2F0622090<string>(3777032568u), ex.Message);
                System.Windows.Forms.MessageBox.Show(Module1.Cmile_96_E65BC236DD<string>(3214067814u) + ex.Message,
                    Module1.Cmile_96_E2F0622090<string>(1594697836u), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 重命名节点
        /// </summary>
        private void RenameNode_Click(object sender, EventArgs e)
        {
            RenameFolder();
        }

        /// <summary>
        /// 搜索节点
        /// </summary>
        /// <param name="nodes">搜索范围</param>
        /// <param name="path">节点路径</param>
        private TreeNode FindNodeByPath(TreeNodeCollection nodes, string path)
        {
            TreeNode result = null;
            if (nodes.Count < 1)
            {
                return null;
            }
            // The path is split at its first backslash: "A\B\C" gives name "A" and restPath "B\C",
            // and the recursion drops one segment per level. A path with no backslash, or one
            // starting with a backslash (index 0), is matched whole as a single name.
            int index = path.IndexOf('\\', 0);
            string name = null;
            string restPath = null;
            if (index > 0)
            {
                name = path.Substring(0, index);
                restPath = path.Substring(index + 1);
            }
            else
            {
                name = path;
            }
            TreeNode treeNode = null;
            // Node texts are compared exactly. If a deeper search under one matching node fails,
            // the loop goes on to later siblings with the same text.
            for (int num = 0; num < nodes.Count; num++)
            {
                if (nodes[num].Text == name)
                {
                    if (restPath != null)
                    {
                        TreeNode node2 = FindNodeByPath(nodes[num].Nodes, restPath);
                        if (node2 != null)
                        {
                            treeNode = node2;
                            break;
                        }
                    }
                    else
                    {
                        treeNode = nodes[num];
                        break;
                    }
                }
            }
            if (treeNode != null)
            {
                // Each recursion level runs this on the same found node, so its direct parent is
                // the one expanded.
                if (treeNode.Parent != null)
                {
                    treeNode.Parent.Expand();
                }
                result = treeNode;
            }
            return result;
        }

        /// <summary>
        /// 增加子节点
        /// </summary>
        private void mnuAddsubFolder_Click(object sender, EventArgs e)
        {
            AddSubFolder();
        }

        /// <summary>
        /// 复制节点
        /// </summary>
        private void mnuCopyFolder_Click(object sender, EventArgs e)
        {
            // Only this menu command passes the sender and event arguments on.
            CopySubFolder(sender, e);
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        private void mnuDeleteFolder_Click(object sender, EventArgs e)
        {
            DeleteSubFolder();
        }

        /// <summary>
        /// 移动节点
        /// </summary>
        private void mnuMoveFolder_Click(object sender, EventArgs e)
        {
            MoveSubFolder();
        }
        
        /// <summary>
        /// 属性
        /// </summary>
        private void mnuProprety_Click(object sender, EventArgs e)
        {
            ModifyFolderProperty();
        }

        /// <summary>
        /// 关注文件夹
        /// </summary>
        private void mnuFolderFlag_Click(object sender, EventArgs e)
        {
            // CheckOnClick：Click 之前勾选已切换，Checked 即要设的标记
            FolderProperty folder = SelectedFolder;
            // With CheckOnClick set, Checked already holds the new state. Setting the flag first
            // requires AddFlagFolderCheckSystemRegister to succeed; otherwise its ErrorMsg is
            // shown and the flag is not changed.
            if (mnuFolderFlag.Checked)
            {
                bool flag = !SeldeNor.OperateProxy.Rau.AU.AddFlagFolderCheckSystemRegister();
                if (flag)
                {
                    System.Windows.Forms.MessageBox.Show(SeldeNor.OperateProxy.Rau.AU.ErrorMsg, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
                // Passing 1 sets the flag on the folder and 0 clears it.
                SeldeNor.OperateProxy.FolderAndDocument.FolderProxy.FlagRedFolder(SelectedFolder.ID, 1);
            }
            else
            {
                SeldeNor.OperateProxy.FolderAndDocument.FolderProxy.FlagRedFolder(SelectedFolder.ID, 0);
            }
            // Reloading the parent's children rebuilds the sibling nodes so the new flag state
            // shows.
            LoadSubFolders(SelectedFolderNode.Parent);
            // 重新加载上级的下级节点后选中的节点已不在树中，重新选中该文件夹
            SelectedFolder = folder;
        }

        /// <summary>
        /// 文件夹排序
        /// </summary>
        private void mnuFolderSoft_Click(object sender, EventArgs e)
        {
            // Without a selected node the menu command does nothing.
            if (trvFolders.SelectedNode != null)
            {
                FRM_FolderSortSet set = new FRM_FolderSortSet();
                // The dialog gets a freshly fetched copy sorted by the current sort type, not the
                // tree node's cached object.
                set.RootFolder = SeldeNor.OperateProxy.FolderAndDocument.FolderProxy.GetFolderProperty(SelectedFolder.ID, FolderHelper.GetFolderSortType());
                set.ShowDialog();
                // The modal form is disposed once ShowDialog returns.
                set.Dispose();
                // The tree is refreshed whatever the dialog result was, so any new sort order
                // shows.
                mnuRefresh_Click(sender, e);
            }
        }

        private void mnuOutputFolder_Click(object sender, EventArgs e)
        {
            // The export command runs no checks of its own here; OutputFolder does all the work.
            OutputFolder();
        }
    }
}
