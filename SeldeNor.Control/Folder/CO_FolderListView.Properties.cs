/*
 * Drives a folder list pane: it handles the load and select-all events, moves the selected
 * subfolder, selects an item by folder ID, and sets the checked view menu from registry values.
 * The selection helpers read the FolderProperty stored in each list item's Tag, so SelectedFolder,
 * MoveSubFolder and SetSelectedDocument all need items tagged that way. Properties expose the
 * current folder and list mode, toggle toolbar items for a document-selection dialog, and accept
 * the general-view column headers. SetFolderDocListViewType may write the view key back to the
 * registry, so later calls read the stored value.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SeldeNor.Control.Pane;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Utility;
using Telerik.WinControls.UI;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace SeldeNor.Control.Folder
{
    public partial class CO_FolderListView : BasePane
    {
        #region 控件事件

        private void CO_FolderListView_Load(object sender, EventArgs e)
        {
            method_0();
        }

        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lsvFolders.Items)
            {
                item.Selected = true;
            }
        }

        #endregion

        /// <summary>
        /// Moving works only on SelectedFolder, the first selected item. reLoadFolder is raised,
        /// with null arguments, only when the helper reports success and a handler is attached;
        /// otherwise nothing refreshes.
        /// </summary>
        public void MoveSubFolder()
        {
            var selected = lsvFolders.SelectedItems.Count > 0;
            if (selected)
            {
                if (FolderHelper.MoveSubFolder(SelectedFolder) && reLoadFolder != null)
                    reLoadFolder(null, null);
            }
            else
                MessageBox.Show("未修改", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Every item is scanned with no early exit, and each match clears the selection first, so
        /// if two items share an ID the last one ends up selected. Every Tag is cast to
        /// FolderProperty.
        /// </summary>
        public void SetSelectedDocument(string ID)
        {
            foreach (ListViewItem item in lsvFolders.Items)
            {
                var tag = (FolderProperty)item.Tag;
                if (tag.ID != ID)
                    continue;
                lsvFolders.SelectedItems.Clear();
                item.Focused = true;
                lsvFolders.Items[item.Index].Selected = true;
                lsvFolders.Items[item.Index].EnsureVisible();
                lsvFolders.Select();
            }
        }

        public void SetFolderDocListViewType()
        {
            var viewType = SystemAndNet.ReadRegistry("FileDocMicroView");
            var viewInfoColumnWidth = SystemAndNet.ReadRegistry(@"Software\IDM\COIMG\FolderViewInfoColumnWidth");
            var viewColHeader = SystemAndNet.ReadRegistry(@"Software\IDM\COIMG\FolderViewSortCol");
            // The general-info value with neither a sort column nor a column width stored is
            // replaced by the large-icon value. That value matches no case below, so it falls to
            // the default branch and ThumbView is written back.
            if (viewType == "常规信息" && string.IsNullOrEmpty(viewColHeader) && string.IsNullOrEmpty(viewInfoColumnWidth))
            {
                viewType = "大图标";
                indexTemplateId = "";
            }
            else
            {
                // Otherwise the stored sort column becomes the index template ID, even when it is
                // empty.
                indexTemplateId = viewColHeader;
            }
            switch (viewType)
            {
                case "GeneralIndexView":
                    mnuGeneralInfo.Checked = true;
                    mnuIndexInfo.Checked = false;
                    mnuLargeIcon.Checked = false;
                    // Only this case sets indexTemplateName from the stored column width; the
                    // index and thumbnail cases keep its previous value.
                    indexTemplateName = viewInfoColumnWidth;
                    break;

                case "IndexTemplateView":
                    mnuGeneralInfo.Checked = false;
                    mnuIndexInfo.Checked = true;
                    mnuLargeIcon.Checked = false;
                    break;

                case "ThumbView":
                    mnuGeneralInfo.Checked = false;
                    mnuIndexInfo.Checked = false;
                    mnuLargeIcon.Checked = true;
                    break;

                // Any unrecognised or missing value falls back to thumbnail view, clears the
                // template name and stores ThumbView, so the next read takes the ThumbView case.
                default:
                    mnuGeneralInfo.Checked = false;
                    mnuIndexInfo.Checked = false;
                    mnuLargeIcon.Checked = true;
                    indexTemplateName = "";
                    SystemAndNet.WriteRegistry("FileDocMicroView", "ThumbView");
                    break;
            }
        }

        #region 公共属性

        /// <summary>
        ///     设置是否为选择文件对话框模式
        /// </summary>
        public bool IsSelectDocDlgMode
        {
            // Write-only. True hides the export, copy, move, properties, sort and flag controls
            // plus the tab strip, and false shows them; the properties button is unchecked in both
            // cases.
            set
            {
                ln3.Visible = !value;
                btnFldOutput.Visible = !value;
                btnFldCopy.Visible = !value;
                btnFldMove.Visible = !value;
                ln4.Visible = !value;
                btnProprety.Visible = !value;
                ln5.Visible = !value;
                btnSort.Visible = !value;
                自定义排序ToolStripMenuItem.Visible = !value;
                btnFolderFlag.Visible = !value;
                btnProprety.Checked = false;
                tabMain.Visible = !value;
            }
        }

        /// <summary>
        ///     文件浏览视图工具栏风格
        /// </summary>
        public enmDocListView ListViewType
        {
            get { return listViewMode; }
        }

        /// <summary>
        ///     父文件夹
        /// </summary>
        public FolderProperty ParentFolder
        {
            get { return currentFolder; }
            set { currentFolder = value; }
        }

        /// <summary>
        ///     当前选择的文件夹
        /// </summary>
        public FolderProperty SelectedFolder
        {
            get
            {
                // Only the first selected item counts; the result is null when nothing is
                // selected.
                if (lsvFolders.SelectedItems.Count > 0)
                    return (FolderProperty)lsvFolders.SelectedItems[0].Tag;
                return null;
            }
        }

        /// <summary>
        ///     显示的文件夹的列属性
        /// </summary>
        public ColumnHeader[] ViewColumnHeader
        {
            // Write-only; stores the array as given for the general-view columns.
            set { generalColumns = value; }
        }
        #endregion
    }
}
