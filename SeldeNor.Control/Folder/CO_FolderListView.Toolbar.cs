/*
 * Toolbar handlers for the folder pane open, export, flag, sort and edit either the folder
 * selected in lsvFolders (SelectedFolder) or the folder being shown (currentFolder). Many of them
 * finish by calling btnRefresh_Click, which fetches currentFolder again from FolderProxy with the
 * configured sort type and rebuilds the view through ShowFolderView. The property toggle also
 * saves its state in the registry. btnShowType_Click rebuilds the index template submenu and then
 * updates the list view type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Control;
using SeldeNor.Control.Pane;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Rau;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Utility;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.Folder
{
    public partial class CO_FolderListView : BasePane
    {
        private void btnFldOpen_Click(object sender, EventArgs e)
        {
            // Opening needs a selected item; it then reuses the double-click handler, so both ways
            // of opening behave the same.
            if (lsvFolders.SelectedItems.Count <= 0)
            {
                MessageBox.Show("请选择一个文件夹!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            lsvFolders_DoubleClick(sender, e);
        }

        private void btnFldOutput_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before the try, so the finally block restores it on every
            // path, including the message-only branches and exceptions.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (lsvFolders.SelectedItems.Count <= 0)
                {
                    MessageBox.Show("请选择一个文件夹!", "提示", MessageBoxButtons.OK);
                }
                else
                {
                    FolderBrowserDialogHelper helper = new FolderBrowserDialogHelper();
                    // If the folder dialog is cancelled, a message is shown and nothing is
                    // exported.
                    if (helper.ShowDialog(this) != DialogResult.OK)
                    {
                        MessageBox.Show("请指定导出路径", "无法完成操作", MessageBoxButtons.OK);
                    }
                    else
                    {
                        string directoryPath = helper.DirectoryPath;
                        // SelectedFolder is exported into the chosen directory; any exception goes
                        // to the catch, which shows a message and logs the error text.
                        FolderHelper.OutputFolder(SelectedFolder, directoryPath);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出失败，", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.AddErrorLog("CO_FolderListView.btnFldOutput_CLick", "FolderTwAgent.Output", "系统故障", ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnFolderFlag_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // flag records whether a list item is selected; here it only decides whether the
                // list is refreshed afterwards.
                bool flag = lsvFolders.SelectedItems.Count > 0;
                // flag2 is true when the registration check fails; AU.ErrorMsg is then shown and
                // the flag state is not changed.
                bool flag2 = !AU.AddFlagFolderCheckSystemRegister();
                if (flag2)
                {
                    MessageBox.Show(AU.ErrorMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (SelectedFolder.ColorValue == 0)
                {
                    // This toggles the flag: a ColorValue of 0 means the folder is unflagged, so
                    // it is flagged with 1. For example, ColorValue 0 leads to FlagRedFolder(ID,
                    // 1).
                    bool flag3 = FolderProxy.FlagRedFolder(SelectedFolder.ID, 1);
                    if (flag3 && !flag2)
                    {
                        MessageBox.Show("标记文件夹成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    if (flag)
                    {
                        btnRefresh_Click(null, null);
                    }
                }
                else
                {
                    // Any nonzero ColorValue clears the flag by passing 0.
                    bool flag4 = FolderProxy.FlagRedFolder(SelectedFolder.ID, 0);
                    if (flag4 && !flag2)
                    {
                        MessageBox.Show("标记文件夹成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    if (flag)
                    {
                        btnRefresh_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("CO_FolderListView.btnFolderoutput_CLick", "P_FolderAndItems.btnFolderFlag", "FolderProxy.FlagRedFolder", ex.Message);
                MessageBox.Show("标记文件夹发生错误：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnFolderSoft_Click(object sender, EventArgs e)
        {
            if (currentFolder != null)
            {
                // Runs only when currentFolder is set. The sort dialog gets currentFolder as its
                // root and is disposed once its modal run ends. The refresh then reloads the
                // folder with the sort type read again.
                FRM_FolderSortSet set = new FRM_FolderSortSet();
                set.RootFolder = currentFolder;
                set.ShowDialog();
                set.Dispose();
                btnRefresh_Click(sender, e);
            }
        }

        private void btnModifyIndex_Click(object sender, EventArgs e)
        {
            FolderProperty folder = null;
            if (SelectedFolder != null)
            {
                // The selected folder is edited first. If there is no selection, or the edit
                // returns null, the code calls FullFolderProperty and then edits currentFolder
                // with the same flag pair.
                folder = FolderHelper.ModifyFolderProperty(SelectedFolder, false, true);
            }
            if (folder == null)
            {
                FullFolderProperty(false, true);
                folder = FolderHelper.ModifyFolderProperty(currentFolder, false, true);
            }
        }

        private void btnModifyPro_Click(object sender, EventArgs e)
        {
            bool flag = SelectedFolder == null;
            FolderProperty folder = null;
            if (flag)
            {
                // With no selection, currentFolder itself is edited. A non-null result has its
                // Name and Color copied back, and FullFolderProperty is called again with the same
                // flags.
                FullFolderProperty(true, false);
                folder = FolderHelper.ModifyFolderProperty(currentFolder, true, false);
                bool flag2 = folder != null;
                if (flag2)
                {
                    currentFolder.Name = folder.Name;
                    currentFolder.Color = folder.Color;
                    FullFolderProperty(true, false);
                }
            }
            else
            {
                // The color is saved before editing so the code can tell afterwards whether it
                // changed.
                Color color = SelectedFolder.Color;
                folder = FolderHelper.ModifyFolderProperty(SelectedFolder, true, false);
                if (folder != null)
                {
                    // The returned object replaces the item's Tag, so it gets the old PathString
                    // to keep the item's path.
                    folder.PathString = SelectedFolder.PathString;
                    // If the color is unchanged, only the item's Tag and text are updated in
                    // place. If it changed, a full reload redraws the list from the data.
                    if (folder.Color == color)
                    {
                        lsvFolders.SelectedItems[0].Tag = folder;
                        lsvFolders.Refresh();
                        lsvFolders.SelectedItems[0].Text = folder.Name;
                    }
                    else
                    {
                        btnRefresh_Click(null, null);
                    }
                }
            }
        }

        private void btnProprety_CheckedChanged(object sender, EventArgs e)
        {
            if (btnProprety.Checked)
            {
                // CheckState is kept in step with Checked. The tab's visibility follows it, and
                // the choice is stored as "true" or "false".
                btnProprety.CheckState = CheckState.Checked;
            }
            else
            {
                btnProprety.CheckState = CheckState.Unchecked;
            }
            tabMain.Visible = btnProprety.Checked;
            SystemAndNet.WriteRegistry("CO-ShowPropertyPanel", btnProprety.Checked ? "true" : "false");
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The path is saved and put back because the folder fetched again from FolderProxy
            // replaces the old object. This handler needs a non-null currentFolder.
            string pathString = currentFolder.PathString;
            currentFolder = FolderProxy.GetFolderProperty(currentFolder.ID, FolderHelper.GetFolderSortType());
            currentFolder.PathString = pathString;
            ShowFolderView();
        }

        private void btnShowType_Click(object sender, EventArgs e)
        {
            // The submenu is rebuilt only with the Advanced edition right;
            // SetFolderDocListViewType runs either way.
            bool flag = AU.CheckSystemEditionRight(eSystemEditionRight.Advanced);
            if (flag)
            {
                // The submenu is cleared first so repeated clicks do not add duplicate entries.
                mnuIndexInfo.DropDownItems.Clear();
                IndexTemplateList allIndexTemplates = IndexTemplateProxy.GetAllIndexTemplates();
                ToolStripMenuItem item = null;
                for (int i = 0; i < allIndexTemplates.Length; i++)
                {
                    item = new ToolStripMenuItem();
                    // The size is 152 by 22 pixels.
                    item.Size = new Size(0x98, 0x16);
                    // The item Name holds the template ID. The entry whose ID equals
                    // indexTemplateId is checked, and clicks go to IndexTemplateMenuItem_Click
                    // with Tag "IFC".
                    item.Name = allIndexTemplates[i].ID;
                    item.Text = allIndexTemplates[i].Name;
                    bool flag2 = allIndexTemplates[i].ID == indexTemplateId;
                    if (flag2)
                    {
                        item.Checked = true;
                        item.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        item.CheckState = CheckState.Unchecked;
                    }
                    item.Click += new EventHandler(IndexTemplateMenuItem_Click);
                    item.Tag = "IFC";
                    mnuIndexInfo.DropDownItems.Add(item);
                }
            }
            SetFolderDocListViewType();
        }
    }
}
