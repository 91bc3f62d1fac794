/*
 * Handles mouse release, node clicks and drops on the folder tree, with the drop doing the file
 * work. MouseUp and the end of a drop clear the highlight on dropTargetNode, and MouseUp also
 * clears draggedNode. A click selects a node and tells the afterSelect subscriber. A drop reads
 * dropTargetNode, draggedNode and draggedObject, which must already hold the drag's target, source
 * node and source item. It calls the folder and document proxies, reports failures in a message
 * box, and raises afterDragDrop only when the operation succeeded.
 */
using SeldeNor.Control.Pane;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.EventArgs;
using SeldeNor.Utility;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SeldeNor.Control.Folder
{
    public partial class CO_FolderTreeView : BasePane
    {
        #region MouseUp

        /// <summary>
        /// 滑鼠放開
        /// </summary>
        private void trvFolders_MouseUp(object sender, MouseEventArgs e)
        {
            // Both highlight resets are null-checked, so releasing the mouse with no drag in
            // progress is harmless.
            if (dropTargetNode != null)
            {
                dropTargetNode.BackColor = SystemColors.Window;
            }

            if (draggedNode != null)
            {
                draggedNode.BackColor = SystemColors.Window;
            }
        }
        #endregion

        #region NodeMouseClick

        /// <summary>
        /// 用來辨認Node的左右鍵
        /// </summary>
        private void trvFolders_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            bool isValidClick;
            // A click counts only when it is not the middle button and names a node; otherwise the
            // handler returns without touching the selection.
            if (e.Button != MouseButtons.Middle && e.Node != null)
            {
                isValidClick = true;
            }
            else
            {
                isValidClick = false;
            }

            //中鍵不會有作用
            if (!isValidClick)
            {
                return;
            }

            // The node is hit-tested at the live cursor position, converted to tree coordinates,
            // rather than taken from the event arguments.
            System.Drawing.Point point = new System.Drawing.Point();
            TreeView tree = sender as TreeView;
            point = tree.PointToClient(Cursor.Position);
            TreeViewHitTestInfo hitInfo = tree.HitTest(point.X, point.Y);

            TreeNode treeNode = hitInfo.Node;

            // A right-click needs the hit test to find a node; it selects that node, then loads
            // children for e.Node.
            if (treeNode != null && MouseButtons.Right == e.Button)
            {
                //右鍵
                tree.SelectedNode = treeNode;
                LoadChildNodes(e.Node);
            }
            else
            {
                // Mono 在改变选中节点之前就引发 NodeMouseClick：先选中所点的节点，再判断与通知
                trvFolders.SelectedNode = e.Node;
                // isParentNode is true only when the selected node has a parent, and either that
                // parent is the clicked node or the clicked node is the first child (Index 0).
                bool isParentNode;
                if (trvFolders.SelectedNode != null)
                {
                    if (trvFolders.SelectedNode.Parent != null)
                    {
                        if (trvFolders.SelectedNode.Parent == e.Node || e.Node.Index == 0)
                        {
                            isParentNode = true;
                        }
                        else
                        {
                            isParentNode = false;
                        }
                    }
                    else
                    {
                        isParentNode = false;
                    }
                    
                }
                else
                {
                    isParentNode = false;
                }

                // Reselection is skipped when isParentNode is true and reselectOnParentClick is
                // false, and otherwise happens only if the selection differs from e.Node.
                if (!(isParentNode && !reselectOnParentClick) && trvFolders.SelectedNode != e.Node)
                {
                    trvFolders.SelectedNode = e.Node;
                }

                // Subscribers receive SelectedFolder as it stands after the selection steps above.
                if (afterSelect != null)
                {
                    ElementEventArgs args = new ElementEventArgs(SelectedFolder);
                    afterSelect(sender, args);
                }
            }
        }

        #endregion

        #region DragDrop

        /// <summary>
        /// DragDrop
        /// </summary>
        private void CO_FolderTreeView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                ReturnMessage returnMessage = null;

                //判斷當有Copy到移動或刪除時就執行事件
                //有Copy不一定成功(權限)
                bool isSuccess = false;

                // The drop target node's Tag must hold a FolderProperty, or this cast throws and
                // the catch block reports the error.
                FolderProperty targetFolder = (FolderProperty)dropTargetNode.Tag;
                enmObjectType objectType = draggedObject.ObjectType;

                if (draggedNode != null)
                {
                    // Documents and signed documents share one path: copy first, then move if the
                    // effect is Move.
                    if (objectType == enmObjectType.Document || objectType == enmObjectType.SignDocument)
                    {
                        //複製檔案
                        returnMessage = FolderDocumentProxy.CopyDocument(SelectedFolder, (DocumentProperty)draggedObject, targetFolder);
                        // A failed copy ends the document path with an error box, and MoveDocument
                        // is never called.
                        bool isCopyFailed = !returnMessage.ReturnResult;

                        if (!isCopyFailed)
                        {
                            //如果是左(移動)
                            if (e.Effect == DragDropEffects.Move)
                            {
                                //刪除檔案
                                returnMessage = FolderDocumentProxy.MoveDocument(SelectedFolder, (DocumentProperty)draggedObject, targetFolder);

                                // A Copy effect succeeds as soon as the copy does, while a Move
                                // effect succeeds only if MoveDocument also returns true.
                                if (returnMessage.ReturnResult)
                                {
                                    isSuccess = true;
                                }
                                else
                                {
                                    MessageBox.Show(returnMessage.Message, Language.GetMessage("M072"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (e.Effect == DragDropEffects.Copy)
                            {
                                isSuccess = true;
                            }
                        }
                        else
                        {
                            MessageBox.Show(returnMessage.Message, Language.GetMessage("M072"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    //先移動再複製文件夾會造成問題
                    if (objectType == enmObjectType.Folder)
                    {
                        
                        //複製文件夾
                        returnMessage = FolderProxy.CopyFolder((FolderProperty)draggedObject, targetFolder);
                        // Folders follow the same copy-then-move sequence through FolderProxy.
                        bool isCopyFailed = !returnMessage.ReturnResult;

                        if (!isCopyFailed)
                        {
                            //如果是左(移動)
                            if (e.Effect == DragDropEffects.Move)
                            {
                                //刪除文件夾
                                returnMessage = FolderProxy.MoveFolder((FolderProperty)draggedObject, targetFolder);

                                // Only a successful folder move removes draggedNode from the tree;
                                // a copy leaves the source node in place.
                                if (returnMessage.ReturnResult)
                                {
                                    //樹狀結構移動
                                    draggedNode.Remove();
                                    isSuccess = true;
                                }
                                else
                                {
                                    MessageBox.Show(returnMessage.Message, Language.GetMessage("M072"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (e.Effect == DragDropEffects.Copy)
                            {
                                isSuccess = true;
                            }
                        }
                        else
                        {
                            MessageBox.Show(returnMessage.Message, Language.GetMessage("M072"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // With no dragged node, the drop just reloads the selected node's subfolders
                    // and always counts as a success.
                    LoadSubFolders(trvFolders.SelectedNode);
                    isSuccess = true;
                }

                // The callback is raised with null sender and null arguments, so subscribers
                // cannot read drop details from it.
                if (isSuccess && afterDragDrop != null)
                {
                    //結束之後執行的事件
                    afterDragDrop(null, null);
                }
            }
            catch (Exception ex)
            {
                //錯誤訊息
                Log.AddErrorLog(this.GetType().FullName, Language.GetMessageString("M096"), "DragDrop", ex.Message);
                // Any exception, including a failed cast, is logged and then shown with the
                // message text appended.
                MessageBox.Show(Language.GetMessageString("M016") + ex.Message, Language.GetMessage("M072"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success, failure and exception alike, so the next drag starts with no
                // leftover dragged object.
                draggedObject = null;

                if (dropTargetNode != null)
                {
                    // This drop-end reset uses Color.White, whereas MouseUp restores
                    // SystemColors.Window.
                    dropTargetNode.BackColor = Color.White;
                }
            }
        }

        #endregion

        #region CO_FolderTreeView_DragEnter

        /// <summary>
        /// The handler body is empty, so entering the control sets no drag effect and changes no
        /// state here.
        /// </summary>
        private void CO_FolderTreeView_DragEnter(object sender, DragEventArgs e)
        {
        }

        #endregion
    }
}
