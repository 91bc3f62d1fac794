/*
 * Lets the user choose how folders are sorted and acts on folders selected in the list. The sort
 * handlers store the chosen key under RegisterItem.FolderSortType, then fetch currentFolder again
 * with FolderHelper.GetFolderSortType() and redraw it through ShowFolderView. When the sort
 * drop-down opens, it reads the stored key back to restore its check marks. The context menu
 * enables its items from SelectedFolder, and the copy and delete methods work on the selection in
 * lsvFolders.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Control.Pane;
using SeldeNor.Utility;
using SeldeNor.Entity;

namespace SeldeNor.Control.Folder
{
	public partial class CO_FolderListView: BasePane
	{
        #region 事件和方法

        private void btnSort_DropDownOpening(object sender, EventArgs e)
        {
            // Checks against the same strings the click handlers write; an empty or missing value
            // and "SortNone" both mean no sorting, so only btnSortNone is marked.
            string value = SystemAndNet.ReadRegistry(RegisterItem.FolderSortType);
            if (string.IsNullOrEmpty(value) || value == "SortNone")
            {
                btnSortNone.Checked = true;
                btnSortCreateDate.Checked = false;
                btnSortFolderName.Checked = false;
                btnSortDoczZhiNeng.Checked = false;
            }
            else if (value == "CreateDate")
            {
                btnSortNone.Checked = false;
                btnSortCreateDate.Checked = true;
                btnSortFolderName.Checked = false;
                btnSortDoczZhiNeng.Checked = false;
            }
            else if (value == "DoczZhiNeng")
            {
                btnSortNone.Checked = false;
                btnSortCreateDate.Checked = false;
                btnSortFolderName.Checked = false;
                btnSortDoczZhiNeng.Checked = true;
            }
            else if (value == "FolderName")
            {
                btnSortNone.Checked = false;
                btnSortCreateDate.Checked = false;
                btnSortFolderName.Checked = true;
                btnSortDoczZhiNeng.Checked = false;
            }
            else
            {
                btnSortCreateDate.Checked = false;
                btnSortFolderName.Checked = false;
                btnSortDoczZhiNeng.Checked = false;
            }
        }

		private void btnSortCreateDate_Click(object sender, EventArgs e)
		{
            // The stored key follows the item's Checked state at click time: checked stores
            // "CreateDate", unchecked stores "", which the drop-down later reads as no sorting.
            SystemAndNet.WriteRegistry(RegisterItem.FolderSortType, btnSortCreateDate.Checked ? "CreateDate" : "");
			if (btnSortCreateDate.Checked)
			{
				btnSortNone.Checked = false;
                btnSortFolderName.Checked = false;
                btnSortDoczZhiNeng.Checked = false;
              
            }
			// The key is stored first and the folder is then fetched again with
			// FolderHelper.GetFolderSortType(), so the redraw uses the new order.
			currentFolder = FolderProxy.GetFolderProperty(currentFolder.ID, FolderHelper.GetFolderSortType());
			ShowFolderView();
        }

        private void btnSortFolderName_Click(object sender, EventArgs e)
        {
            // Same pattern as the create-date item: "FolderName" when checked, otherwise "" for no
            // sorting.
            SystemAndNet.WriteRegistry(RegisterItem.FolderSortType, btnSortFolderName.Checked ? "FolderName" : "");
            if (btnSortFolderName.Checked)
            {
                btnSortNone.Checked = false;
                btnSortCreateDate.Checked = false;
                btnSortDoczZhiNeng.Checked = false;

            }
            currentFolder = FolderProxy.GetFolderProperty(currentFolder.ID, FolderHelper.GetFolderSortType());
            ShowFolderView();
        }

        private void btnSortDoczZhiNeng_Click(object sender, EventArgs e)
        {
            // Same pattern again, storing "DoczZhiNeng" when checked and "" otherwise.
            SystemAndNet.WriteRegistry(RegisterItem.FolderSortType, btnSortDoczZhiNeng.Checked ? "DoczZhiNeng" : "");
            if (btnSortDoczZhiNeng.Checked)
            {
                btnSortNone.Checked = false;
                btnSortCreateDate.Checked = false;
                btnSortFolderName.Checked = false;
            }
            currentFolder = FolderProxy.GetFolderProperty(currentFolder.ID, FolderHelper.GetFolderSortType());
            ShowFolderView();
        }

        private void btnSortNone_Click(object sender, EventArgs e)
        {
            if (btnSortNone.Checked)
            {
                btnSortCreateDate.Checked = false;
                btnSortFolderName.Checked = false;
                btnSortDoczZhiNeng.Checked = false;
            }
            // Unlike the other sort items, this one stores "" whatever its Checked state is.
            SystemAndNet.WriteRegistry(RegisterItem.FolderSortType, "");
            currentFolder = FolderProxy.GetFolderProperty(currentFolder.ID, FolderHelper.GetFolderSortType());
            ShowFolderView();
        }

		private void cMnuFolders_Opening(object sender, CancelEventArgs e)
		{
            mnuFolderFlag.Enabled = false;
			// With nothing selected, every item that acts on a folder is disabled.
			if (SelectedFolder == null)
			{
                mnuFolderFlag.Enabled = false;

                mnuFldDelete.Enabled = false;
                mnuOutputFolder.Enabled = false;
			}
            else
            {
                // The flag item shows as checked only when the folder's ColorValue is exactly 1.
                mnuFolderFlag.Checked = SelectedFolder.ColorValue == 1;
                mnuFolderFlag.Enabled = true;

                mnuFldDelete.Enabled = true;
                mnuFolderSoft.Enabled = true;
                mnuOutputFolder.Enabled = true;
                // Excel export is offered only when the list is not in large-icon view.
                mnuOutputExcel.Enabled = !this.mnuLargeIcon.Checked;
                // The folder with FolderHelper.UnionFolderID can be selected but never deleted or
                // exported from this menu.
                if (SelectedFolder.ID == FolderHelper.UnionFolderID)
                {
                    mnuFldDelete.Enabled = false;
                    mnuOutputFolder.Enabled = false;
                }
            }
            //全选按钮
            mnuSelectAll.Enabled = true;

		}
        /// <summary>
        /// 复制已选择的文件夹
        /// </summary>
		public void CopySubFolder()
		{
			try
			{
				bool flag = lsvFolders.SelectedItems.Count > 0;
				if (flag)
				{
					// Opens a modal picker for the destination folder; only SelectedFolder is
					// copied, not every selected item.
					dlgFolderView dlgFolderView = new dlgFolderView(" 请选择复制到的附件夹", FolderViewType.CopyFolder, SelectedFolder);
					dlgFolderView.ShowDialog();
					// A null result from the picker means no destination was chosen, so nothing is
					// copied.
					bool flag2 = dlgFolderView.SelectedFolder != null;
					if (flag2)
					{
						Cursor = Cursors.WaitCursor;
						FolderHelper.CopySubFolderAndFile(SelectedFolder, dlgFolderView.SelectedFolder);
					}
				}
				else
				{
					MessageBox.Show("请先选择要复制的文件夹", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("复制文件夹失败:" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                //实现复制文件夹的日志记录
                Log.AddErrorLog("单位文件夹->复制文件夹", "复制文件夹失败", "x.ToString()", ex.Message);
			}
			finally
			{
				// Restores the cursor on every path, including when nothing was copied or the copy
				// threw.
				Cursor = Cursors.Default;
			}
        }
        /// <summary>
        /// 删除已选择的文件夹
        /// </summary>
        public void DeleteSubFolder()
        {
            bool flag = lsvFolders.SelectedItems.Count > 0;
            if (flag)
            {
                // Asks once for the whole batch, with the count of selected items in the question;
                // any answer other than Yes deletes nothing.
                bool flag2 = MessageBox.Show("温馨提示：你正在删除共" + lsvFolders.SelectedItems.Count + "单位文件夹，是否继续?", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                if (flag2)
                {
                    foreach (ListViewItem item in lsvFolders.SelectedItems)
                    {
                        // Each selected item's Tag must hold a FolderProperty, or the cast throws.
                        FolderProperty prop = (FolderProperty)item.Tag;
                        bool flag4 = FolderHelper.DeleteSubFolder(prop, false);
                        // An item leaves the list only when its deletion returns true; items that
                        // fail stay visible.
                        if (flag4)
                        {
                            lsvFolders.Refresh();
                            lsvFolders.Items.Remove(item);
                        }
                    }
                    // After the loop, the reLoadFolder callback is called with null arguments so
                    // the owner can reload; with no handler attached, a message is shown instead.
                    bool flag5 = reLoadFolder != null;
                    if (flag5)
                    {
                        reLoadFolder(null, null);
                    }
                    else
                    {
                        MessageBox.Show("刷新失败", "确认", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        #endregion
	}
}
