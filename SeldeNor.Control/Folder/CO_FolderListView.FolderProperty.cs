/*
 * Fills the folder property panel from the selected item if there is one, or else from the current
 * folder, and can reload that folder's index view; any failure is logged and shown.
 */
using System;
using System.Windows.Forms;
using SeldeNor.Control.Pane;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Utility;

namespace SeldeNor.Control.Folder
{
	/// <summary>
	/// 文件夹列表
	/// </summary>
	public partial class CO_FolderListView : BasePane
	{
		/// <summary>
		/// 刷新
		/// </summary>
		public void FullFolderProperty(bool refresh, bool loadContent)
		{
			try
			{
				// With nothing selected, the panel describes the current folder, and the count box
				// holds its subfolder count.
				if (SelectedFolder == null)
				{
					txtFolderName.Text = currentFolder.Name;
					txtCreateDate.Text = currentFolder.CreateDate.ToString(GeneralSettings.DateTimeFormat);
					txtFolderPath.Text = currentFolder.PathString;
					CheckBoxFolderFlag.Checked = currentFolder.ColorValue == 1;
					txtFolderType.Text = "";
					lblSubCount.Text = "";
					txtSubCount.Text = FolderProxy.GetSubFolderCount(currentFolder.ID).ToString();
					txtFolderDesc.Text = currentFolder.Description;
					// The edit buttons are disabled when the current folder's ID is empty, and the
					// index button always matches the property button.
					btnModifyPro.Enabled = currentFolder.ID != "";
					btnModifyIndex.Enabled = btnModifyPro.Enabled;
					if (refresh && loadContent)
					{
						ShowFolderIndex(currentFolder);
					}
				}
				else
				{
					txtFolderName.Text = SelectedFolder.Name;
					txtCreateDate.Text = SelectedFolder.CreateDate.ToString(GeneralSettings.DateTimeFormat);
					txtFolderPath.Text = SelectedFolder.PathString;
					CheckBoxFolderFlag.Checked = SelectedFolder.ColorValue == 1;
					// A folder-type selection shows its document count; any other object type
					// shows a subfolder count.
					if (SelectedFolder.ObjectType == enmObjectType.Folder)
					{
						txtFolderType.Text = "";
						lblSubCount.Text = "";
						txtSubCount.Text = FolderDocumentProxy.GetDocumentCount(SelectedFolder.ID).ToString();
					}
					else
					{
						txtFolderType.Text = "";
						lblSubCount.Text = "";
						txtSubCount.Text = FolderProxy.GetSubFolderCount(SelectedFolder.ID).ToString();
					}
					txtFolderDesc.Text = SelectedFolder.Description;
					btnModifyPro.Enabled = true;
					btnModifyIndex.Enabled = true;
					// The index reloads only when both refresh and loadContent are true.
					if (refresh && loadContent)
					{
						ShowFolderIndex(SelectedFolder);
					}
				}
			}
			catch (Exception ex)
			{
				// Proxy errors are caught here and not rethrown.
				Log.AddErrorLog("", "", "", ex.Message);
				MessageBox.Show("" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
