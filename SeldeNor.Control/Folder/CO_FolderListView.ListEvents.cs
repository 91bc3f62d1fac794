/*
 * Handles the folder list's user events (column sorting, double-click, dragging folders and
 * selection changes) and reloads the current folder. A drag starts in ItemDrag, which sends the
 * dragged folder's XML as a string with Copy and Move allowed. DragEnter picks Copy or Move from
 * the key state. DragDrop rebuilds the element from that string and asks FolderProxy to move or
 * copy it into the folder under the cursor, or into currentFolder when it lands on empty space.
 * After a successful drop, LoadFolderListView fetches currentFolder again and redraws the list;
 * the handlers share currentFolder, dropPoint and dropTargetItem.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Control.Pane;
using SeldeNor.OperateProxy.EventArgs;
using SeldeNor.Utility;

namespace SeldeNor.Control.Folder
{
    /// <summary>档案夹显示列表</summary>
    public partial class CO_FolderListView : BasePane
    {
        #region 实现具体方法

        /// <summary>
        /// 加载
        /// </summary>
        public void LoadFolderListView()
        {
            // The path string is kept aside because the fetched property replaces currentFolder,
            // and the old path is copied back onto it; with no current folder the list is only
            // redrawn.
            string text2 = null;
            if (currentFolder != null)
            {
                text2 = currentFolder.PathString;
                // Fetches the folder again by ID, with the sort type from FolderHelper, so the
                // redraw shows current data in that order.
                currentFolder = FolderProxy.GetFolderProperty(currentFolder.ID, FolderHelper.GetFolderSortType());
                currentFolder.PathString = text2;
            }
            ShowFolderView();
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvFolders_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewColumnSorter listViewColumnSorter = null;
            bool flag = false;
            // The sort order only changes when listViewMode is non-zero and a ListViewColumnSorter
            // is installed; Sort() at the end runs either way.
            bool canSort = listViewMode != 0 && lsvFolders.ListViewItemSorter != null;

            if (canSort)
            {
                listViewColumnSorter = (ListViewColumnSorter)lsvFolders.ListViewItemSorter;
                flag = listViewColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending;

                // Clicking the column that is already sorted switches between Ascending and
                // Descending, while a different column starts at Ascending; for example, clicking
                // column 2 twice sorts it ascending, then descending.
                if (e.Column == listViewColumnSorter.SortColumn)
                {
                    if (flag)
                    {
                        listViewColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
                    }
                    else
                    {
                        listViewColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                    }
                }
                else
                {
                    listViewColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                    listViewColumnSorter.SortColumn = e.Column;
                }
            }
            lsvFolders.Sort();
        }

        /// <summary>
        /// 双击Item，弹出新窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvFolders_DoubleClick(object sender, EventArgs e)
        {
            if (lsvFolders.Items.Count > 0)
            {
                if (lsvFolders.SelectedItems.Count > 0)
                {
                    // Only the first selected item is used; its Tag holds the FolderProperty,
                    // which is passed to doubleClicks subscribers inside an ElementEventArgs.
                    FolderProperty folderProperty = (FolderProperty)lsvFolders.SelectedItems[0].Tag;
                    if (doubleClicks != null)
                    {
                        ElementEventArgs e2 = new ElementEventArgs(folderProperty);
                        doubleClicks(sender, e2);
                    }
                }
            }
        }

        /// <remarks>拖拽档案夹到其它档案夹中</remarks>
        private void lsvFolders_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // afterDragDrop is raised before any check, so subscribers hear of every drop,
                // including one that is then ignored.
                if (afterDragDrop != null)
                {
                    afterDragDrop(null, null);
                }

                if (!this.AllowDrop)
                {
                    return;
                }

                dropPoint.X = e.X;
                dropPoint.Y = e.Y;

                // e.X and e.Y are screen coordinates and must be converted to client coordinates
                // before GetItemAt can find the item under the cursor.
                dropPoint = lsvFolders.PointToClient(dropPoint);
                dropTargetItem = lsvFolders.GetItemAt(dropPoint.X, dropPoint.Y);

                FolderProperty folderProperty = null;
                if (dropTargetItem != null)
                {
                    // Sets the target item's background back to white when the drop lands on it.
                    dropTargetItem.BackColor = Color.White;
                    folderProperty = (FolderProperty)dropTargetItem.Tag;
                }

                if (dropTargetItem == null)
                {
                    // 拖到空白处时，目标为当前档案夹
                    folderProperty = currentFolder;
                }

                // The payload is the XML string written by ItemDrag; a drop that carries no string
                // data is ignored.
                string text = (string)e.Data.GetData(typeof(string));
                if (text == null)
                {
                    return;
                }

                ElementObject elementObject = GeneralFunction.ElementObjectFactory(text);
                // Dropping onto the folder the element already belongs to does nothing when the
                // source's allowed effects are exactly Move.
                bool flag = elementObject.ParentID == folderProperty.ID && e.AllowedEffect == DragDropEffects.Move;
                if (flag)
                {
                    return;
                }

                // flag3 marks a drop into the displayed folder itself and flag5 marks a move;
                // either one leaves the visible list out of date, so only these two cases reload
                // it at the end.
                bool flag3 = folderProperty.ID == currentFolder.ID;
                bool flag5 = e.Effect == DragDropEffects.Move;
                bool flag6 = e.Effect == DragDropEffects.Copy;
                ReturnMessage returnMessage = null;
                bool succeeded = false;
                enmObjectType objectType = elementObject.ObjectType;

                // Only folders and disks are handled; any other element type falls through with
                // succeeded still false, so nothing happens. Any effect other than Copy takes the
                // move path.
                if (objectType == enmObjectType.Folder || objectType == enmObjectType.Disk)
                {
                    if (!flag6)
                    {
                        returnMessage = FolderProxy.MoveFolder((FolderProperty)elementObject, folderProperty);

                        if (returnMessage.ReturnResult)
                        {
                            succeeded = true;
                        }
                        else
                        {
                            // A failed proxy call shows the returned message and leaves the list
                            // as it was.
                            MessageBox.Show(returnMessage.Message, "操作错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        returnMessage = FolderProxy.CopyFolder((FolderProperty)elementObject, folderProperty);

                        if (returnMessage.ReturnResult)
                        {
                            succeeded = true;
                        }
                        else
                        {
                            MessageBox.Show(returnMessage.Message, "操作错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }

                if (succeeded)
                {
                    if (flag3)
                    {
                        LoadFolderListView();
                    }
                    else if (flag5)
                    {
                        LoadFolderListView();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the drop is shown to the user and logged, and the list is
                // not reloaded.
                MessageBox.Show("操作失败" + ex.Message, "出错信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.AddErrorLog("档案夹文件列表", "数据拖拽", "后台数据操作", ex.Message);
            }
        }

        /// <remarks>鼠标拖拽时，设置拖拽图片的效果、检查接受控件，做出相应效果</remarks>
        private void lsvFolders_DragEnter(object sender, DragEventArgs e)
        {
            bool value = false;
            try
            {
                // Only text data counts as droppable, which matches the string payload that
                // ItemDrag sends.
                bool dataPresent = e.Data.GetDataPresent(DataFormats.Text);
                dropPoint.X = e.X;
                dropPoint.Y = e.Y;

                dropPoint = lsvFolders.PointToClient(dropPoint);
                dropTargetItem = lsvFolders.GetItemAt(dropPoint.X, dropPoint.Y);

                FolderProperty folderProperty = null;
                if (dropTargetItem != null)
                {
                    folderProperty = (FolderProperty)dropTargetItem.Tag;
                }

                // A Disk item under the cursor accepts the drop even when AllowDrop is false:
                // KeyState equal to 9 gives Copy and any other value gives Move.
                if ((folderProperty != null) && (folderProperty.ObjectType == enmObjectType.Disk))
                {
                    if (e.Data.GetDataPresent(DataFormats.Text))
                    {
                        if (e.KeyState == 9)
                        {
                            e.Effect = DragDropEffects.Copy;
                        }
                        else
                        {
                            e.Effect = DragDropEffects.Move;
                        }
                    }
                    return;
                }

                // For any target other than a disk, a control with AllowDrop false refuses the
                // drag.
                if (!this.AllowDrop)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                // The same rule as for disks applies: KeyState 9 selects Copy and any other value
                // selects Move, as long as text data is present; without text data Effect is not
                // set here.
                if (e.KeyState == 9)
                {
                    value = true;
                }
                else
                {
                    value = false;
                }

                if (dataPresent && !value)
                {
                    e.Effect = DragDropEffects.Move;
                    return;
                }

                if (dataPresent && value)
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
            catch (Exception ex)
            {
                e.Effect = DragDropEffects.None;
                Log.AddErrorLog("档案夹文件列表", "数据拖拽", "拖拽时图片效果设置", ex.Message);
            }
        }

        /// <remarks>开始拖拽</remarks>
        private void lsvFolders_ItemDrag(object sender, ItemDragEventArgs e)
        {
            FolderProperty folderProperty = null;
            try
            {
                bool allowDrop = this.AllowDrop;
                DragDropEffects dragDropEffects;

                if (allowDrop)
                {
                    // The item's Tag carries its FolderProperty, and an item without one starts no
                    // drag.
                    ListViewItem listViewItem = (ListViewItem)e.Item;

                    folderProperty = (FolderProperty)listViewItem.Tag;

                    if (folderProperty != null)
                    {
                        dragDropEffects = DragDropEffects.Copy | DragDropEffects.Move;
                        // DoDragDrop blocks until the drag ends, so DragEnter and DragDrop have
                        // already run when the next line is reached.
                        this.DoDragDrop(folderProperty.GetObjectXml(), dragDropEffects);
                    }
                }

                // dragStarted is set whether or not a drag was started above.
                dragStarted = true;
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("档案夹文件列表", "启动数据拖拽", "数据传输", ex.Message);
                this.DoDragDrop(null, DragDropEffects.None);
            }
        }

        /// <summary>
        /// 将选中项发生变化的档案夹属性传递出去
        /// </summary>
        private void lsvFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler runs on every change of selection, including when the selection is
            // cleared.
            FullFolderProperty(true, true);
        }

        #endregion

    }
}
