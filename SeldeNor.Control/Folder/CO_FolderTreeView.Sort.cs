/*
 * Carries the folder tree's context-menu actions: refresh, sort-order choice, folder property
 * editing, folder export, child selection and clearing a drag highlight. The sort order lives in
 * the registry value "SortWay". Opening the sort menu copies that value into the checkmarks. Each
 * sort click writes the value back and rebuilds the selected node's children through
 * LoadChildNodes. Property edits and child selection act on trvFolders.SelectedNode, which
 * SelectSubFolder also moves.
 */
using SeldeNor.Control.Pane;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.EventArgs;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SeldeNor.Control.Folder
{
    public partial class CO_FolderTreeView : BasePane
    {
        /// <summary>
        /// Does nothing when no node is selected. Otherwise it reloads the children, except for the
        /// union folder, and then raises afterSelect with arguments built from SelectedFolder so
        /// listeners see the refreshed folder.
        /// </summary>
        private void mnuRefresh_Click(object sender, EventArgs e)
        {
            var ce = new ElementEventArgs(SelectedFolder);
            bool blnSelectedNode = trvFolders.SelectedNode != null;
            if (!blnSelectedNode) { return; }
            // Runs before the reload, so the child nodes are rebuilt only after the commit call
            // returns.
            FolderDocumentProxy.AutoCommitWindowsSaveFolder();
            if (SelectedFolder.ID != FolderHelper.UnionFolderID) { LoadChildNodes(trvFolders.SelectedNode); }
            if (afterSelect != null) { afterSelect(sender, ce); }
        }

        /// <summary>
        /// Rebuilds the checkmarks from the registry each time the menu opens. A null or empty
        /// value checks only the None item, and a known value checks only its own item. An unknown
        /// non-empty value matches no branch, so the checkmarks stay as they were.
        /// </summary>
        private void mnuSort_DropDownOpening(object sender, EventArgs e)
        {
            string strSortWay;
            bool blnSortNone;
            bool blnSortCreateDate;
            bool blnSortFolderName;
            bool blnSortDoczZhiNeng;
            strSortWay = SystemAndNet.ReadRegistry("SortWay");
            blnSortNone = string.IsNullOrEmpty(strSortWay) || strSortWay == "";
            if (!blnSortNone)
            {
                blnSortCreateDate = strSortWay == "CreateDate";
                blnSortFolderName = strSortWay == "FolderName";
                blnSortDoczZhiNeng = strSortWay == "DoczZhiNeng";
                if (blnSortCreateDate)
                {
                    mnuSortCreateDate.Checked = true;
                    mnuSortFolderName.Checked = false;
                    mnuSortDoczZhiNeng.Checked = false;
                    mnuSortNone.Checked = false;
                }
                else if (blnSortFolderName)
                {
                    mnuSortCreateDate.Checked = false;
                    mnuSortFolderName.Checked = true;
                    mnuSortDoczZhiNeng.Checked = false;
                    mnuSortNone.Checked = false;
                }
                else if (blnSortDoczZhiNeng)
                {
                    mnuSortCreateDate.Checked = false;
                    mnuSortFolderName.Checked = false;
                    mnuSortDoczZhiNeng.Checked = true;
                    mnuSortNone.Checked = false;
                }
            }
            else
            {
                mnuSortCreateDate.Checked = false;
                mnuSortFolderName.Checked = false;
                mnuSortDoczZhiNeng.Checked = false;
                mnuSortNone.Checked = true;
            }
        }

        /// <summary>
        /// Checked is read after the click. When it is true, the other three items are cleared so
        /// that at most one stays checked.
        /// </summary>
        private void mnuSortCreateDate_Click(object sender, EventArgs e)
        {
            bool blnSortCreateDate = mnuSortCreateDate.Checked;
            if (blnSortCreateDate)
            {
                mnuSortFolderName.Checked = false;
                mnuSortDoczZhiNeng.Checked = false;
                mnuSortNone.Checked = false;
            }
            // A checked item stores "CreateDate", while an unchecked one stores "", the same empty
            // value that the None item writes.
            SystemAndNet.WriteRegistry("SortWay", mnuSortCreateDate.Checked ? "CreateDate" : "");
            LoadChildNodes(trvFolders.SelectedNode);
        }

        private void mnuSortFolderName_Click(object sender, EventArgs e)
        {
            bool blnSortFolderName = mnuSortFolderName.Checked;
            if (blnSortFolderName)
            {
                mnuSortCreateDate.Checked = false;
                mnuSortDoczZhiNeng.Checked = false;
                mnuSortNone.Checked = false;
            }
            SystemAndNet.WriteRegistry("SortWay", mnuSortFolderName.Checked ? "FolderName" : "");
            LoadChildNodes(trvFolders.SelectedNode);
        }

        private void mnuSortNone_Click(object sender, EventArgs e)
        {
            bool blnSortNone = mnuSortNone.Checked;
            if (blnSortNone)
            {
                mnuSortCreateDate.Checked = false;
                mnuSortFolderName.Checked = false;
                mnuSortDoczZhiNeng.Checked = false;
            }
            // Both branches of the conditional give "", so SortWay ends up empty whether the item
            // is checked or not.
            SystemAndNet.WriteRegistry("SortWay", mnuSortNone.Checked ? "" : "");
            LoadChildNodes(trvFolders.SelectedNode);
        }

        /// <summary>
        /// Same pattern as the other sort items: clear the others when checked, store "DoczZhiNeng"
        /// or "", then reload the selected node's children.
        /// </summary>
        private void mnuSortDoczZhiNeng_Click(object sender, EventArgs e)
        {
            bool blnSortDoczZhiNeng = mnuSortDoczZhiNeng.Checked;
            if (blnSortDoczZhiNeng)
            {
                mnuSortCreateDate.Checked = false;
                mnuSortFolderName.Checked = false;
                mnuSortNone.Checked = false;
            }
            SystemAndNet.WriteRegistry("SortWay", mnuSortDoczZhiNeng.Checked ? "DoczZhiNeng" : "");
            LoadChildNodes(trvFolders.SelectedNode);
        }

        /// <summary>
        /// A null result from FolderHelper leaves the tree untouched. Otherwise the selected node
        /// takes the returned name, tag and icon. Any exception is shown in a message box and
        /// logged rather than rethrown.
        /// </summary>
        public void ModifyFolderProperty()
        {
            FolderProperty objFolderProperty = null;
            int intImageIndex;
            try
            {
                objFolderProperty = FolderHelper.ModifyFolderProperty(SelectedFolder, true, true);
                if (objFolderProperty != null)
                {
                    // A DocFolder gets image 2, and any other type gets image 0.
                    if (objFolderProperty.ObjectType == enmObjectType.DocFolder) { intImageIndex = 2; }
                    else { intImageIndex = 0; }
                    trvFolders.SelectedNode.Text = objFolderProperty.Name;
                    trvFolders.SelectedNode.Name = objFolderProperty.Name;
                    trvFolders.SelectedNode.Tag = objFolderProperty;
                    // The selected image is always the next index, so the image list must keep
                    // each normal icon directly followed by its selected form, as in 0/1 and 2/3.
                    trvFolders.SelectedNode.ImageIndex = intImageIndex; trvFolders.SelectedNode.SelectedImageIndex = intImageIndex + 1;
                }
            }
            catch (Exception ex) { MessageBox.Show("错误：" + ex.Message, "保存文件夹属性错误", MessageBoxButtons.OK, MessageBoxIcon.Error); Log.AddErrorLog("方法", "SeldeNor.Control.FolderControl.CO_FolderTreeView.ModifyFolderProperty", "异常：", ex.Message); }
        }

        /// <summary>
        /// Without a selected folder, or when the dialog is not confirmed with OK, nothing is
        /// exported and no message appears.
        /// </summary>
        public void OutputFolder()
        {
            bool blnSelectedSomeFolder;
            FolderBrowserDialogHelper objFolderBrowserDialog;
            bool blnIsOpenSelected;
            string strOutputPath;
            // The wait cursor covers the dialog and the export, and the finally block restores the
            // default cursor on success, cancel or failure.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                blnSelectedSomeFolder = this.SelectedFolder != null;
                if (blnSelectedSomeFolder)
                {
                    objFolderBrowserDialog = new FolderBrowserDialogHelper();
                    blnIsOpenSelected = objFolderBrowserDialog.ShowDialog(this) == DialogResult.OK;
                    if (blnIsOpenSelected)
                    {
                        strOutputPath = objFolderBrowserDialog.DirectoryPath;
                        FolderHelper.OutputFolder(this.SelectedFolder, strOutputPath);
                        MessageBox.Show("文件夹输出完成", this.Text, MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("文件夹输出失败", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.AddErrorLog("方法", "SeldeNor.Control.FolderControl.CO_FolderTreeView.OutputFolder", "异常：", ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds only the children of SelectedFolderNode.
        /// </summary>
        public void ReLoadSelectedFolder()
        {
            LoadChildNodes(this.SelectedFolderNode);
        }

        /// <summary>
        /// Looks only at the direct children of the selected node and compares each child's Tag
        /// with folderProperty.Equals. The first match is selected, expanded and scrolled into
        /// view, and the method returns true. A null argument, no selected node or no match returns
        /// false.
        /// </summary>
        public bool SelectSubFolder(FolderProperty folderProperty)
        {
            bool blnSelected = false;
            bool blnIsEquals;
            if (folderProperty == null) { return false; }
            if (this.SelectedFolderNode == null) { return false; }
            IEnumerator obj = this.SelectedFolderNode.Nodes.GetEnumerator();
            while (obj.MoveNext())
            {
                TreeNode objSubNode = (TreeNode)obj.Current;
                // Every child's Tag must be a FolderProperty or null, because any other type makes
                // this cast throw InvalidCastException.
                FolderProperty objFolderProperty = (FolderProperty)objSubNode.Tag;
                blnIsEquals = folderProperty.Equals(objFolderProperty);
                if (blnIsEquals)
                {
                    bool blnWasCollapsed = !SelectedFolderNode.IsExpanded;
                    // The parent is expanded first so that the chosen child can become visible.
                    if (blnWasCollapsed) { this.SelectedFolderNode.Expand(); }
                    trvFolders.SelectedNode = objSubNode;
                    objSubNode.Expand();
                    objSubNode.EnsureVisible();
                    blnSelected = true;
                    break;
                }
            }
            return blnSelected;
        }

        /// <summary>
        /// Resets the background of the node held in dropTargetNode to the window color and leaves
        /// the field itself unchanged.
        /// </summary>
        private void trvFolders_DragLeave(object sender, EventArgs e)
        {
            if (this.dropTargetNode != null)
            {
                this.dropTargetNode.BackColor = System.Drawing.SystemColors.Window;
            }
        }
    }
}
