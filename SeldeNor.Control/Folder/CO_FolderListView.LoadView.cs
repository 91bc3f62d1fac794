/*
 * Fills the lsvFolders list with the current folder's subfolders in one of three layouts, and
 * hides index features the user's edition lacks. method_0 removes the index tab and hides menu
 * entries per edition right. ShowFolderView reads the layout from the registry, sets up the view,
 * columns and sorter, and loads each subfolder's index template before adding rows, since tooltips
 * and template columns read it. AddLargeIconFolders fills the icon layout and holds back the
 * subfolder with ID "0" so it is added last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using SeldeNor.Control.Pane;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.Rau;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.Template;
using SeldeNor.Utility;

namespace SeldeNor.Control.Folder
{
    /// <summary>
    /// 文件夹微缩图视图构件
    /// <para>文件管理页面使用</para>
    /// </summary>
    public partial class CO_FolderListView : BasePane
    {
        #region 方法

        /// <summary>
        ///  菜单权限设置
        /// </summary>
        private void method_0()
        {
            if (!AU.CheckSystemEditionRight(eSystemEditionRight.IndexView))
            {
                tabMain.Pages.Remove(tpIndexInfo);
            }

            if (!AU.CheckSystemEditionRight(eSystemEditionRight.IndexOutput))
            {
                mnuOutputExcel.Visible = false;
            }
            // The IndexView right also gates the index-info menu entry and the s3 item, on top of
            // the tab removed above.
            if (!AU.CheckSystemEditionRight(eSystemEditionRight.IndexView))
            {
                mnuIndexInfo.Visible = false;
                s3.Visible = false;
            }
        }

        /// <summary>
        /// 初始化视图
        /// </summary>
        private void ShowFolderView()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string str = SystemAndNet.ReadRegistry("FileDocMicroView");
                // Items are cleared before any layout is chosen, so each call rebuilds the list
                // from scratch rather than appending.
                lsvFolders.Items.Clear();
                this.indexTemplateId = SystemAndNet.ReadRegistry("FileDocOrderType");
                // indexTemplateName comes from the same registry key as the layout string, and
                // only the template layout appends it to the caption.
                this.indexTemplateName = SystemAndNet.ReadRegistry("FileDocMicroView");
                this.CaptionText = "文件管理 - ";
                // A missing or unknown registry value falls back to large icons, so a value such
                // as "ListView" gives eLargeIcon.
                switch (str)
                {
                    case "ThumbView":
                        this.listViewMode = enmDocListView.eLargeIcon;
                        break;
                    case "GeneralIndexView":
                        this.listViewMode = enmDocListView.eGeneralIndex;
                        break;
                    case "IndexTemplateView":
                        this.listViewMode = enmDocListView.eIndexTemplate;
                        break;
                    default:
                        this.listViewMode = enmDocListView.eLargeIcon;
                        break;
                }

                switch (this.listViewMode)
                {
                    case enmDocListView.eLargeIcon:
                        // Icon layout drops the sorter, while both Details layouts install a
                        // ListViewColumnSorter.
                        lsvFolders.ListViewItemSorter = null;
                        lsvFolders.View = System.Windows.Forms.View.LargeIcon;
                        // Templates must be loaded before the items, because AddLargeIconFolders
                        // reads each subfolder's IndexTemplate for its tooltip.
                        LoadSubFolderIndexTemplates(this.currentFolder);
                        AddLargeIconFolders(this.currentFolder);
                        break;
                    case enmDocListView.eGeneralIndex:
                        // The general layout swaps in the fixed generalColumns, whereas the
                        // template layout builds its columns from indexTemplateId through
                        // LoadColumns.
                        lsvFolders.Columns.Clear();
                        lsvFolders.Columns.AddRange(this.generalColumns);
                        lsvFolders.View = System.Windows.Forms.View.Details;
                        lsvFolders.ListViewItemSorter = new ListViewColumnSorter();
                        LoadSubFolderIndexTemplates(this.currentFolder);
                        AddFolders(this.currentFolder);
                        this.CaptionText = "文档管理 - ";
                        break;
                    case enmDocListView.eIndexTemplate:
                        LoadColumns(this.indexTemplateId);
                        lsvFolders.ListViewItemSorter = new ListViewColumnSorter();
                        lsvFolders.View = System.Windows.Forms.View.Details;
                        LoadSubFolderIndexTemplates(this.currentFolder);
                        AddTemplaceFolders(this.currentFolder);
                        this.CaptionText = "文件管理 - " + this.indexTemplateName;
                        break;
                }
            }
            catch (Exception exception)
            {
                // A failure shows a message box and is logged, and the finally block still runs.
                System.Windows.Forms.MessageBox.Show("图标加载失败。\r\n" + exception.Message, "加载图标失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.AddErrorLog("CO_FolderListView", "DisplayFolderDoc", "DBOperate", exception.Message);
            }
            finally
            {
                // Folder properties are refreshed and the cursor restored even after an exception,
                // so the wait cursor is not left on.
                FullFolderProperty(true, true);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 获取子文件夹索引模板
        /// </summary>
        private void LoadSubFolderIndexTemplates(FolderProperty parentFolder)
        {
            // Only subfolders whose IndexTemplate is still null are fetched, so templates already
            // set are kept across repeated calls.
            for (int i = 0; (parentFolder.SubFoldersCount > 0) && (i < parentFolder.SubFoldersCount); i++)
            {
                if (parentFolder[i].IndexTemplate == null)
                {
                    parentFolder[i].IndexTemplate = ObjectIndexTemplateProxy.GetObjectIndexTemplate(parentFolder[i].ID);
                }
            }
        }

       /// <summary>
        /// 加载当前文件夹的子文件夹列表
        /// </summary>
        private void AddLargeIconFolders(FolderProperty parentFolder)
        {
            try
            {
                if (parentFolder.SubFoldersCount > 0)
                {
                    FolderProperty me = null;
                    for (int j = 0; j < parentFolder.SubFoldersCount; j++)
                    {
                        // The subfolder with ID "0" is not listed in the loop but kept in me; if
                        // several have that ID, only the last one is kept.
                        bool flag2 =  parentFolder[j].ID == "0";
                        if (flag2)
                        {
                            me = parentFolder[j];
                        }
                        else
                        {
                            // Each listed child takes the parent's PathString.
                            parentFolder[j].PathString = parentFolder.PathString;
                            int imageIndex = 0;
                            // Folders get image 2 and every other object type image 0.
                            if (parentFolder[j].ObjectType == enmObjectType.eFolder)
                            {
                                imageIndex = 2;
                            }
                            ListViewItem item3 = new ListViewItem(parentFolder[j].Name, imageIndex);
                            item3.Tag = parentFolder[j];
                            item3.ToolTipText = GetToolTipTemplate(parentFolder[j].IndexTemplate);
                            item3.ForeColor = parentFolder[j].Color;
                            lsvFolders.Items.Add(item3);
                        }
                    }
                    // The held-back item goes last with image 4 and a fixed tooltip, and it gets
                    // no PathString or ForeColor.
                    if (me != null)
                    {
                        ListViewItem item2 = new ListViewItem(me.Name, 4);
                        item2.Tag = me;
                        item2.ToolTipText = "类型:文件夹";
                        lsvFolders.Items.Add(item2);
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors are caught here, so ShowFolderView's handler never sees them, and items
                // added before the failure stay in the list.
                System.Windows.Forms.MessageBox.Show("加载文件夹失败\r\n" + exception.Message, "文件预览失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.AddErrorLog("CO_FolderListView", "DisplayFolderDoc", "GetSubFoldersAndDocuments", exception.Message);
            }
        }

       #endregion
    }
}
