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
            if (!AU.CheckSystemEditionRight(eSystemEditionRight.IndexView))
            {
                mnuIndexInfo.Visible = false;
                s3.Visible = false;
            }
        }

        /// <summary>
        /// 初始化视图
        /// </summary>
        private void method_1()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string str = SystemAndNet.ReadRegistry("FileDocMicroView");
                lsvFolders.Items.Clear();
                this.string_0 = SystemAndNet.ReadRegistry("FileDocOrderType");
                this.string_1 = SystemAndNet.ReadRegistry("FileDocMicroView");
                this.CaptionText = "文件管理 - ";
                switch (str)
                {
                    case "ThumbView":
                        this.enmDocListView_0 = enmDocListView.eLargeIcon;
                        break;
                    case "GeneralIndexView":
                        this.enmDocListView_0 = enmDocListView.eGeneralIndex;
                        break;
                    case "IndexTemplateView":
                        this.enmDocListView_0 = enmDocListView.eIndexTemplate;
                        break;
                    default:
                        this.enmDocListView_0 = enmDocListView.eLargeIcon;
                        break;
                }

                switch (this.enmDocListView_0)
                {
                    case enmDocListView.eLargeIcon:
                        lsvFolders.ListViewItemSorter = null;
                        lsvFolders.View = System.Windows.Forms.View.LargeIcon;
                        method_2(this.folderProperty_0);
                        method_3(this.folderProperty_0);
                        break;
                    case enmDocListView.eGeneralIndex:
                        lsvFolders.Columns.Clear();
                        lsvFolders.Columns.AddRange(this.columnHeader_0);
                        lsvFolders.View = System.Windows.Forms.View.Details;
                        lsvFolders.ListViewItemSorter = new ListViewColumnSorter();
                        method_2(this.folderProperty_0);
                        AddFolders(this.folderProperty_0);
                        this.CaptionText = "文档管理 - ";
                        break;
                    case enmDocListView.eIndexTemplate:
                        LoadColumns(this.string_0);
                        lsvFolders.ListViewItemSorter = new ListViewColumnSorter();
                        lsvFolders.View = System.Windows.Forms.View.Details;
                        method_2(this.folderProperty_0);
                        AddTemplaceFolders(this.folderProperty_0);
                        this.CaptionText = "文件管理 - " + this.string_1;
                        break;
                }
            }
            catch (Exception exception)
            {
                System.Windows.Forms.MessageBox.Show("图标加载失败。\r\n" + exception.Message, "加载图标失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.AddErrorLog("CO_FolderListView", "DisplayFolderDoc", "DBOperate", exception.Message);
            }
            finally
            {
                FullFolderProperty(true, true);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 获取子文件夹索引模板
        /// </summary>
        private void method_2(FolderProperty folderProperty_1)
        {
            for (int i = 0; (folderProperty_1.SubFoldersCount > 0) && (i < folderProperty_1.SubFoldersCount); i++)
            {
                if (folderProperty_1[i].IndexTemplate == null)
                {
                    folderProperty_1[i].IndexTemplate = ObjectIndexTemplateProxy.GetObjectIndexTemplate(folderProperty_1[i].ID);
                }
            }
        }

       /// <summary>
        /// 加载当前文件夹的子文件夹列表
        /// </summary>
        private void method_3(FolderProperty folderProperty_1)
        {
            try
            {
                if (folderProperty_1.SubFoldersCount > 0)
                {
                    FolderProperty me = null;
                    for (int j = 0; j < folderProperty_1.SubFoldersCount; j++)
                    {
                        bool flag2 =  folderProperty_1[j].ID == "0";
                        if (flag2)
                        {
                            me = folderProperty_1[j];
                        }
                        else
                        {
                            folderProperty_1[j].PathString = folderProperty_1.PathString;
                            int imageIndex = 0;
                            if (folderProperty_1[j].ObjectType == enmObjectType.eFolder)
                            {
                                imageIndex = 2;
                            }
                            ListViewItem item3 = new ListViewItem(folderProperty_1[j].Name, imageIndex);
                            item3.Tag = folderProperty_1[j];
                            item3.ToolTipText = GetToolTipTemplate(folderProperty_1[j].IndexTemplate);
                            item3.ForeColor = folderProperty_1[j].Color;
                            lsvFolders.Items.Add(item3);
                        }
                    }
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
                System.Windows.Forms.MessageBox.Show("加载文件夹失败\r\n" + exception.Message, "文件预览失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.AddErrorLog("CO_FolderListView", "DisplayFolderDoc", "GetSubFoldersAndDocuments", exception.Message);
            }
        }

       #endregion
    }
}
