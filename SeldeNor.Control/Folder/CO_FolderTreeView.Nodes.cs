/*
 * Builds and searches the pane's folder tree. FindNode goes through each root of trvFolders and
 * hands it to FindNodeInBranch, a depth-first search that matches each node's Tag against a
 * FolderProperty with Equals. LoadSubFolders fetches a folder again through the proxy and rebuilds
 * its child nodes. It calls itself for every child that is not a document, so one call loads the
 * whole subtree below the node. Children whose ID is "0" are held back and added after all the
 * others.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Control.Pane;
using SeldeNor.Utility;

namespace SeldeNor.Control.Folder
{
    public partial class CO_FolderTreeView : BasePane
    {
        /// <summary>
        /// Pre-order search that returns the first match, checking the branch itself before its
        /// children. Every node's Tag must be a FolderProperty or null, otherwise the cast throws.
        /// </summary>
        private TreeNode FindNodeInBranch(FolderProperty folder, TreeNode branch, bool flag)
        {
            TreeNode found = null;
            if (branch == null)
            {
                return null;
            }
            FolderProperty tag = (FolderProperty)branch.Tag;
            if (folder.Equals(tag))
            {
                return branch;
            }
            foreach (TreeNode child in branch.Nodes)
            {
                found = this.FindNodeInBranch(folder, child, flag);
                if (found != null)
                {
                    return found;
                }
            }
            return found;
        }

        /// <summary>
        /// Searches the roots in order and returns null when no node in any root matches.
        /// </summary>
        private TreeNode FindNode(FolderProperty folder, bool flag)
        {
            foreach (TreeNode root in this.trvFolders.Nodes)
            {
                TreeNode found = this.FindNodeInBranch(folder, root, flag);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private void LoadSubFolders(TreeNode parentNode)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (parentNode == null || parentNode.Tag == null)
                {
                    return;
                }
                // The path string is kept from the old Tag and copied onto the fetched folder,
                // because the children's paths below are built from it.
                string pathString = "";
                FolderProperty folder = (FolderProperty)parentNode.Tag;
                pathString = folder.PathString;
                folder = SeldeNor.OperateProxy.FolderAndDocument.FolderProxy.GetFolderProperty(folder.ID, FolderHelper.GetFolderSortType());
                if (folder != null)
                {
                    folder.PathString = pathString;
                }
                if (folder != null)
                {
                    // Clearing first means reloading a node replaces its children instead of
                    // adding duplicates.
                    parentNode.Nodes.Clear();
                    if (folder.SubFoldersCount > 0)
                    {
                        FolderProperty lastFolder = null;
                        for (int i = 0; i < folder.SubFoldersCount; i++)
                        {
                            FolderProperty child = folder[i];
                            // For example, parent path "Root\A" and child "B" give "Root\A\B".
                            // This is set even for children that are skipped below.
                            child.PathString = folder.PathString + @"\" + child.Name;
                            // Documents are skipped unless showFolderDocument is set.
                            if (!(this.showFolderDocument || child.ObjectType != enmObjectType.otDocument))
                            {
                                continue;
                            }
                            // If several children have ID "0", only the last one is kept. It is
                            // added after the loop with image indexes 4 and 5.
                            if (child.ID == "0")
                            {
                                lastFolder = child;
                                continue;
                            }
                            TreeNode childNode = new TreeNode(child.Name, 0, 1);
                            childNode.ForeColor = child.Color;
                            childNode.ToolTipText = "";
                            childNode.Tag = child;
                            if (child.ObjectType == enmObjectType.otDocument)
                            {
                                childNode.ToolTipText = "";
                                childNode.ImageIndex = 2;
                                childNode.SelectedImageIndex = 3;
                            }
                            else
                            {
                                // Each nested call goes back to the proxy, so loading a deep tree
                                // makes one fetch per folder.
                                this.LoadSubFolders(childNode);
                            }
                            parentNode.Nodes.Add(childNode);
                        }
                        if (lastFolder != null)
                        {
                            TreeNode lastNode = new TreeNode(lastFolder.Name, 4, 5);
                            lastNode.Tag = lastFolder;
                            lastNode.ToolTipText = "";
                            parentNode.Nodes.Add(lastNode);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure while loading is logged and shown to the user. The finally block
                // still restores the cursor, including after the early return.
                Log.AddErrorLog("", "", "", exception.Message);
                MessageBox.Show("" + exception.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
