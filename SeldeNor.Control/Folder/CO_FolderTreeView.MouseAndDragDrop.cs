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
            if (treeNode_0 != null)
            {
                treeNode_0.BackColor = SystemColors.Window;
            }

            if (treeNode_1 != null)
            {
                treeNode_1.BackColor = SystemColors.Window;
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

            System.Drawing.Point point = new System.Drawing.Point();
            TreeView tree = sender as TreeView;
            point = tree.PointToClient(Cursor.Position);
            TreeViewHitTestInfo hitInfo = tree.HitTest(point.X, point.Y);

            TreeNode treeNode = hitInfo.Node;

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

                if (!(isParentNode && !reselectOnParentClick) && trvFolders.SelectedNode != e.Node)
                {
                    trvFolders.SelectedNode = e.Node;
                }

                if (folder_AfterSelect_0 != null)
                {
                    ElementEventArgs args = new ElementEventArgs(SelectedFolder);
                    folder_AfterSelect_0(sender, args);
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

                FolderProperty targetFolder = (FolderProperty)treeNode_0.Tag;
                enmObjectType objectType = elementObject_0.ObjectType;

                if (treeNode_1 != null)
                {
                    if (objectType == enmObjectType.Document || objectType == enmObjectType.SignDocument)
                    {
                        //複製檔案
                        returnMessage = FolderDocumentProxy.CopyDocument(SelectedFolder, (DocumentProperty)elementObject_0, targetFolder);
                        bool isCopyFailed = !returnMessage.ReturnResult;

                        if (!isCopyFailed)
                        {
                            //如果是左(移動)
                            if (e.Effect == DragDropEffects.Move)
                            {
                                //刪除檔案
                                returnMessage = FolderDocumentProxy.MoveDocument(SelectedFolder, (DocumentProperty)elementObject_0, targetFolder);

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
                        returnMessage = FolderProxy.CopyFolder((FolderProperty)elementObject_0, targetFolder);
                        bool isCopyFailed = !returnMessage.ReturnResult;

                        if (!isCopyFailed)
                        {
                            //如果是左(移動)
                            if (e.Effect == DragDropEffects.Move)
                            {
                                //刪除文件夾
                                returnMessage = FolderProxy.MoveFolder((FolderProperty)elementObject_0, targetFolder);

                                if (returnMessage.ReturnResult)
                                {
                                    //樹狀結構移動
                                    treeNode_1.Remove();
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
                    LoadSubFolders(trvFolders.SelectedNode);
                    isSuccess = true;
                }

                if (isSuccess && folder_AfterDragDrop_0 != null)
                {
                    //結束之後執行的事件
                    folder_AfterDragDrop_0(null, null);
                }
            }
            catch (Exception ex)
            {
                //錯誤訊息
                Log.AddErrorLog(this.GetType().FullName, Language.GetMessageString("M096"), "DragDrop", ex.Message);
                MessageBox.Show(Language.GetMessageString("M016") + ex.Message, Language.GetMessage("M072"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                elementObject_0 = null;

                if (treeNode_0 != null)
                {
                    treeNode_0.BackColor = Color.White;
                }
            }
        }

        #endregion

        #region CO_FolderTreeView_DragEnter

        private void CO_FolderTreeView_DragEnter(object sender, DragEventArgs e)
        {
        }

        #endregion
    }
}
