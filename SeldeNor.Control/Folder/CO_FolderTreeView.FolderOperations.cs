/*
 * Runs move, copy and delete operations on sub-folders through FolderHelper, and finds a folder in
 * the tree, expands the way down to it and selects it. After each change, LoadSubFolders reloads
 * the affected branches so the tree matches the result. Move, copy and delete act on
 * SelectedFolder and the tree's selected node, so a node must be selected first. Errors are logged
 * and shown in a message box, not rethrown. Delete and select call the afterDelete and afterSelect
 * delegates when they are set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SeldeNor.Control.Pane;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.EventArgs;
using SeldeNor.Utility;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.Folder
{
	public partial class CO_FolderTreeView : BasePane
	{
		/// <summary>
		/// Called after a successful delete, with the folder wrapped in ElementEventArgs; null
		/// means nobody is listening.
		/// </summary>
		private Folder_AfterDelete afterDelete;

		/// <summary>
		/// Called after FindAndOpenDocumentFolder has selected a folder; null means nobody is
		/// listening.
		/// </summary>
		private Folder_AfterSelect afterSelect;

		public void MoveSubFolder()
		{
			try
			{
				string text = null;
				FolderProperty selectedFolder = this.SelectedFolder;
				// FolderHelper reports success and returns the destination path in text; when it
				// returns false, nothing is refreshed.
				if (FolderHelper.MoveSubFolder(selectedFolder, out text))
				{
					// The destination node is looked up by path before any branch is reloaded.
					TreeNode treeNode = this.FindNodeByPath(this.trvFolders.Nodes, text);
					// Reloads the old parent branch and then the root, so the moved folder is gone
					// from its old place; the destination branch is reloaded only when a path came
					// back.
					this.LoadSubFolders(this.trvFolders.SelectedNode.Parent);
					this.LoadSubFolders(this.trvFolders.Nodes[0]);
					if (!string.IsNullOrEmpty(text))
					{
						this.LoadSubFolders(treeNode);
					}
				}
			}
			catch (Exception exception)
			{
				Log.AddErrorLog("FolderActionsControl_UserControl_MoveSubFolderAction_Method", "CO_FolderTreeView", "MoveSubFolder", exception.Message);
				System.Windows.Forms.MessageBox.Show("Có lỗi xảy ra trong quá trình cập nhật, cụ thể: " + exception.Message, "Move Sub Folder", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		public void CopySubFolder(object sender, System.EventArgs e)
		{
			try
			{
				dlgFolderView dlgFolderView = new dlgFolderView("Select a destination folder", FolderViewType.CopyFolder, this.SelectedFolder);
				this.Cursor = Cursors.WaitCursor;
				// The dialog is modal, so a null SelectedFolder after it closes means no
				// destination was chosen.
				dlgFolderView.ShowDialog();
				FolderProperty selectedFolder = dlgFolderView.SelectedFolder;
				bool flag1 = selectedFolder != null;
				if (flag1)
				{
					bool flag2 = FolderHelper.CopySubFolderAndFile(this.SelectedFolder, dlgFolderView.SelectedFolder);
					bool flag3 = flag2;
					if (flag3)
					{
						// After a successful copy, only the destination branch is reloaded; its
						// node is found through the dialog node's FullPath.
						TreeNode selectedFolderNode = this.FindNodeByPath(this.trvFolders.Nodes, dlgFolderView.SelectedFolderNode.FullPath);
						this.LoadSubFolders(selectedFolderNode);
					}
				}
			}
			catch (Exception exception)
			{
				Log.AddErrorLog("FolderActionsControl_UserControl_CopySubFolderAction_Method", "CO_FolderTreeView", "CopySubFolder", exception.Message);
				System.Windows.Forms.MessageBox.Show("Có lỗi xảy ra trong quá trình cập nhật, cụ thể: " + exception.Message, "Copy Sub Folder", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// Restores the cursor even when the copy throws.
				this.Cursor = Cursors.Default;
			}
		}

		public void DeleteSubFolder()
		{
			try
			{
				if (FolderHelper.DeleteSubFolder(this.SelectedFolder, true))
				{
					// The parent is kept before Remove so that the selection can move to it
					// afterwards.
					TreeNode parent = this.trvFolders.SelectedNode.Parent;
					this.trvFolders.SelectedNode.Remove();
					this.trvFolders.SelectedNode = parent;
					this.trvFolders.Refresh();
					bool flag = this.afterDelete != null;
					if (flag)
					{
						this.afterDelete(null, new OperateProxy.EventArgs.ElementEventArgs(this.SelectedFolder));
					}
				}
			}
			catch (Exception exception)
			{
				Log.AddErrorLog("FolderActionsControl_UserControl_DeleteSubFolderAction_Method", "CO_FolderTreeView", "DeleteSubFolder", exception.Message);
				System.Windows.Forms.MessageBox.Show("Có lỗi xảy ra trong quá trình cập nhật, cụ thể: " + exception.Message, "Delete Sub Folder", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns true only when a node for the folder exists; a null folder clears the selection
		/// and returns false.
		/// </summary>
		public bool FindAndOpenDocumentFolder(FolderProperty folder)
		{
			bool isChoose = false;
			TreeNode treeNode = null;
			if (folder == null)
			{
				this.trvFolders.SelectedNode = null;
			}
			else
			{
				TreeNode treeNode1 = this.FindNode(folder, true);
				if (treeNode1 == null)
				{
					isChoose = false;
				}
				else
				{
					isChoose = true;
					treeNode = treeNode1;
					// Collects the node and each ancestor up to the root; for root/A/B this gives
					// [B, A, root], which the next loop expands from the root downward.
					List<TreeNode> treeNodes = new List<TreeNode>(10);
					while (true)
					{
						treeNodes.Add(treeNode);
						bool flag = treeNode.Parent != null;
						if (!flag)
						{
							break;
						}
						treeNode = treeNode.Parent;
					}
					// 展开收起的上级时重新加载其下级（AfterExpand），下一级节点随之被换掉：按文件夹找到树中现有的节点再展开、选中
					for (int i = treeNodes.Count - 1; i > -1; i--)
					{
						this.FindNode((FolderProperty)treeNodes[i].Tag, true).Expand();
					}
					// Looked up again because expanding replaced the node object found earlier.
					treeNode1 = this.FindNode(folder, true);
					this.trvFolders.SelectedNode = treeNode1;
					treeNode1.Expand();
					treeNode1.EnsureVisible();
					bool flag1 = this.afterSelect != null;
					if (flag1)
					{
						this.afterSelect(null, new OperateProxy.EventArgs.ElementEventArgs(folder));
					}
				}
			}
			return isChoose;
		}
	}
}
