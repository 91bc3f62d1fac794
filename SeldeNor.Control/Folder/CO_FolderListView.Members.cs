/*
 * Shares state for a pane that lists the subfolders of currentFolder and handles its toolbar
 * buttons. The add button creates a subfolder through FolderHelper.AddSubFolder, reloads the list
 * and only then raises AfterAdd with the new folder. The delete, copy and move buttons hand off to
 * DeleteSubFolder, CopySubFolder and MoveSubFolder. Public events are exposed through explicit add
 * and remove accessors over private delegate fields, which stay null until something subscribes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Control.Pane;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.EventArgs;
using SeldeNor.Utility;

namespace SeldeNor.Control.Folder
{
    /// <summary>
    /// 子文件夹列表：各片段共用的字段、构造、对外事件与工具栏的新建/删除/复制/移动按钮
    /// </summary>
    public partial class CO_FolderListView : BasePane
    {
        /// <summary>
        /// Parent whose subfolders are listed; AddSubFolder creates the new folder under it.
        /// </summary>
        private FolderProperty currentFolder;                           // 列出其子文件夹的父文件夹
        private string indexTemplateId = "";                            // 索引视图的索引模板
        private string indexTemplateName = "";                          // 索引视图的标题
        private enmDocListView listViewMode = enmDocListView.eLargeIcon;
        private ColumnHeader[] generalColumns;                          // 常规视图的列
        private Point dropPoint;                                        // 拖放位置
        private ListViewItem dropTargetItem;                            // 拖放目标项
        private bool dragStarted;                                       // 已开始拖动
        /// <summary>
        /// Delegates behind the public events; each is null with no subscribers, so the code that
        /// raises it checks for null first.
        /// </summary>
        private Folder_AfterAdd afterAdd;
        private Folder_DoubleClick doubleClicks;
        private Folder_AfterDragDrop afterDragDrop;
        private Folder_ReLoad reLoadFolder;

        public CO_FolderListView(string name)
        {
            InitializeComponent();
            // Set after InitializeComponent so the caller's name replaces whatever the designer
            // code assigned.
            this.Name = name;
        }

        /// <summary>
        /// 新建了子文件夹
        /// </summary>
        public event Folder_AfterAdd AfterAdd
        {
            add { afterAdd += value; }
            remove { afterAdd -= value; }
        }

        /// <summary>
        /// 双击了一个子文件夹
        /// </summary>
        public event Folder_DoubleClick DoubleClicks
        {
            add { doubleClicks += value; }
            remove { doubleClicks -= value; }
        }

        /// <summary>
        /// 删除、移动子文件夹后需重新加载文件夹
        /// </summary>
        public event Folder_ReLoad ReLoadFolder
        {
            add { reLoadFolder += value; }
            remove { reLoadFolder -= value; }
        }

        private void btnFldAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FolderProperty folder = FolderHelper.AddSubFolder(currentFolder);
                // A null result means no folder was created, so neither the list nor the
                // subscribers are touched.
                if (folder != null)
                {
                    // The list is reloaded before AfterAdd fires, so handlers already see the new
                    // folder in it.
                    LoadFolderListView();
                    if (afterAdd != null)
                    {
                        afterAdd(this, new ElementEventArgs(folder));
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in creation, in reloading or in an AfterAdd handler all land here: they
                // are logged, then shown to the user.
                Log.AddErrorLog("CO_FolderListView", "btnFldAdd_Click", "新建文件夹", ex.Message);
                MessageBox.Show("新建文件夹失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnFldDelete_Click(object sender, EventArgs e)
        {
            DeleteSubFolder();
        }

        private void btnFldCopy_Click(object sender, EventArgs e)
        {
            CopySubFolder();
        }

        private void btnFldMove_Click(object sender, EventArgs e)
        {
            MoveSubFolder();
        }
    }
}
