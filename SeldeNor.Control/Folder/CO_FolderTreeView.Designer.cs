using System;
using System.Windows.Forms;
using SeldeNor.Control.Pane;

namespace SeldeNor.Control.Folder
{
    public partial class CO_FolderTreeView : BasePane
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CO_FolderTreeView));
            this.cMnuFolders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddsubFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOutputFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCopyFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMoveFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFolderFlag = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFolderSoft = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSort = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSortNone = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSortCreateDate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSortFolderName = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSortDoczZhiNeng = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuProprety = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList_0 = new System.Windows.Forms.ImageList(this.components);
            this.trvFolders = new System.Windows.Forms.TreeView();
            this.cMnuFolders.SuspendLayout();
            this.SuspendLayout();
            // 
            // caption
            // 
            this.caption.Size = new System.Drawing.Size(254, 20);
            // 
            // cMnuFolders
            // 
            this.cMnuFolders.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cMnuFolders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddsubFolder,
            this.mnuDeleteFolder,
            this.mnuOutputFolder,
            this.toolStripMenuItem2,
            this.mnuCopyFolder,
            this.mnuMoveFolder,
            this.toolStripMenuItem4,
            this.mnuFolderFlag,
            this.mnuFolderSoft,
            this.toolStripMenuItem3,
            this.mnuRefresh,
            this.mnuSort,
            this.toolStripMenuItem1,
            this.mnuProprety});
            this.cMnuFolders.Name = "cMnuFolders";
            this.cMnuFolders.Size = new System.Drawing.Size(192, 310);
            this.cMnuFolders.Font = new System.Drawing.Font("黑体", 10F);
            this.cMnuFolders.Opening += new System.ComponentModel.CancelEventHandler(this.cMnuFolders_Opening);
            // 
            // mnuAddsubFolder
            // 
            this.mnuAddsubFolder.Image = global::SeldeNor.Control.Properties.Resources.TJ_add_folder;
            this.mnuAddsubFolder.Name = "mnuAddsubFolder";
            this.mnuAddsubFolder.Size = new System.Drawing.Size(191, 26);
            this.mnuAddsubFolder.Text = "新建子目录(&N)";
            this.mnuAddsubFolder.ToolTipText = "创建新的子目录文件夹";
            this.mnuAddsubFolder.Click += new System.EventHandler(this.mnuAddsubFolder_Click);
            // 
            // mnuDeleteFolder
            // 
            this.mnuDeleteFolder.Image = global::SeldeNor.Control.Properties.Resources.TJ_Delete_doc;
            this.mnuDeleteFolder.Name = "mnuDeleteFolder";
            this.mnuDeleteFolder.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnuDeleteFolder.Size = new System.Drawing.Size(191, 26);
            this.mnuDeleteFolder.Text = "删除目录(&D)";
            this.mnuDeleteFolder.ToolTipText = "将此文件夹关联到期限之中";
            this.mnuDeleteFolder.Click += new System.EventHandler(this.mnuDeleteFolder_Click);
            // 
            // mnuOutputFolder
            // 
            this.mnuOutputFolder.Image = global::SeldeNor.Control.Properties.Resources.TJ_Output;
            this.mnuOutputFolder.Name = "mnuOutputFolder";
            this.mnuOutputFolder.Size = new System.Drawing.Size(191, 26);
            this.mnuOutputFolder.Text = "输出选择的文件夹";
            this.mnuOutputFolder.ToolTipText = "将选择的文件夹中的合同输出一份";
            this.mnuOutputFolder.Click += new System.EventHandler(this.mnuOutputFolder_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(188, 6);
            // 
            // mnuCopyFolder
            // 
            this.mnuCopyFolder.Image = global::SeldeNor.Control.Properties.Resources.TJ_CopyFolder_16;
            this.mnuCopyFolder.Name = "mnuCopyFolder";
            this.mnuCopyFolder.Size = new System.Drawing.Size(191, 26);
            this.mnuCopyFolder.Text = "复制文件夹(&C)";
            this.mnuCopyFolder.ToolTipText = "复制文件到另一个文件夹(窗口)";
            this.mnuCopyFolder.Click += new System.EventHandler(this.mnuCopyFolder_Click);
            // 
            // mnuMoveFolder
            // 
            this.mnuMoveFolder.Image = global::SeldeNor.Control.Properties.Resources.TJ_move;
            this.mnuMoveFolder.Name = "mnuMoveFolder";
            this.mnuMoveFolder.Size = new System.Drawing.Size(191, 26);
            this.mnuMoveFolder.Text = "移动(&V)";
            this.mnuMoveFolder.ToolTipText = "移动当前文件夹到另一个文件夹(窗口)";
            this.mnuMoveFolder.Click += new System.EventHandler(this.mnuMoveFolder_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(188, 6);
            // 
            // mnuFolderFlag
            // 
            this.mnuFolderFlag.CheckOnClick = true;
            this.mnuFolderFlag.Image = global::SeldeNor.Control.Properties.Resources.TJ_mark_red;
            this.mnuFolderFlag.Name = "mnuFolderFlag";
            this.mnuFolderFlag.Size = new System.Drawing.Size(191, 26);
            this.mnuFolderFlag.Text = "设置为焦点文件夹";
            this.mnuFolderFlag.Click += new System.EventHandler(this.mnuFolderFlag_Click);
            // 
            // mnuFolderSoft
            // 
            this.mnuFolderSoft.Image = global::SeldeNor.Control.Properties.Resources.TJ_synchronize;
            this.mnuFolderSoft.Name = "mnuFolderSoft";
            this.mnuFolderSoft.Size = new System.Drawing.Size(191, 26);
            this.mnuFolderSoft.Text = "整理文件夹";
            this.mnuFolderSoft.Click += new System.EventHandler(this.mnuFolderSoft_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(188, 6);
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Image = global::SeldeNor.Control.Properties.Resources.TJ_stock_refresh;
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnuRefresh.Size = new System.Drawing.Size(191, 26);
            this.mnuRefresh.Text = "刷新(&R)";
            this.mnuRefresh.ToolTipText = "重新加载文件夹";
            this.mnuRefresh.Click += new System.EventHandler(this.mnuRefresh_Click);
            // 
            // mnuSort
            // 
            this.mnuSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSortNone,
            this.mnuSortCreateDate,
            this.mnuSortFolderName,
            this.mnuSortDoczZhiNeng});
            this.mnuSort.Image = global::SeldeNor.Control.Properties.Resources.TJ_TOP6;
            this.mnuSort.Name = "mnuSort";
            this.mnuSort.Size = new System.Drawing.Size(191, 26);
            this.mnuSort.Text = "选择排序方式";
            this.mnuSort.DropDownOpening += new System.EventHandler(this.mnuSort_DropDownOpening);
            // 
            // mnuSortNone
            // 
            this.mnuSortNone.Name = "mnuSortNone";
            this.mnuSortNone.Size = new System.Drawing.Size(180, 24);
            this.mnuSortNone.Text = "什么也不做";
            this.mnuSortNone.Click += new System.EventHandler(this.mnuSortNone_Click);
            // 
            // mnuSortCreateDate
            // 
            this.mnuSortCreateDate.CheckOnClick = true;
            this.mnuSortCreateDate.Name = "mnuSortCreateDate";
            this.mnuSortCreateDate.Size = new System.Drawing.Size(180, 24);
            this.mnuSortCreateDate.Text = "按归档时间排序";
            this.mnuSortCreateDate.Click += new System.EventHandler(this.mnuSortCreateDate_Click);
            // 
            // mnuSortFolderName
            // 
            this.mnuSortFolderName.CheckOnClick = true;
            this.mnuSortFolderName.Name = "mnuSortFolderName";
            this.mnuSortFolderName.Size = new System.Drawing.Size(180, 24);
            this.mnuSortFolderName.Text = "按文件夹名称排序";
            this.mnuSortFolderName.Click += new System.EventHandler(this.mnuSortFolderName_Click);
            // 
            // mnuSortDoczZhiNeng
            // 
            this.mnuSortDoczZhiNeng.CheckOnClick = true;
            this.mnuSortDoczZhiNeng.Name = "mnuSortDoczZhiNeng";
            this.mnuSortDoczZhiNeng.Size = new System.Drawing.Size(180, 24);
            this.mnuSortDoczZhiNeng.Text = "文档智能排序";
            this.mnuSortDoczZhiNeng.Click += new System.EventHandler(this.mnuSortDoczZhiNeng_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(188, 6);
            // 
            // mnuProprety
            // 
            this.mnuProprety.Image = global::SeldeNor.Control.Properties.Resources.TJ_TOP51;
            this.mnuProprety.Name = "mnuProprety";
            this.mnuProprety.Size = new System.Drawing.Size(191, 26);
            this.mnuProprety.Text = "属性";
            this.mnuProprety.ToolTipText = "显示文件夹的详细属性";
            this.mnuProprety.Click += new System.EventHandler(this.mnuProprety_Click);
            // 
            // imageList_0
            // 
            this.imageList_0.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_0.ImageStream")));
            this.imageList_0.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_0.Images.SetKeyName(0, "noselected.ico");
            this.imageList_0.Images.SetKeyName(1, "selected.ico");
            this.imageList_0.Images.SetKeyName(2, "Bulb_0.png");
            this.imageList_0.Images.SetKeyName(3, "close.ico");
            this.imageList_0.Images.SetKeyName(4, "Lock.png");
            this.imageList_0.Images.SetKeyName(5, "document.png");
            // 
            // trvFolders
            // 
            this.trvFolders.AllowDrop = true;
            this.trvFolders.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.trvFolders.CausesValidation = false;
            this.trvFolders.ContextMenuStrip = this.cMnuFolders;
            this.trvFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvFolders.FullRowSelect = true;
            this.trvFolders.ImageIndex = 0;
            this.trvFolders.ImageList = this.imageList_0;
            this.trvFolders.Location = new System.Drawing.Point(1, 21);
            this.trvFolders.Name = "trvFolders";
            this.trvFolders.SelectedImageIndex = 1;
            this.trvFolders.ShowNodeToolTips = true;
            this.trvFolders.Size = new System.Drawing.Size(254, 434);
            this.trvFolders.TabIndex = 2;
            this.trvFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvFolders_AfterSelect);
            this.trvFolders.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.trvFolders_AfterExpand);
            this.trvFolders.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvFolders_NodeMouseClick);
            this.trvFolders.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.trvFolders_ItemDrag);
            this.trvFolders.DragDrop += new System.Windows.Forms.DragEventHandler(this.CO_FolderTreeView_DragDrop);
            this.trvFolders.DragEnter += new System.Windows.Forms.DragEventHandler(this.CO_FolderTreeView_DragEnter);
            this.trvFolders.DragLeave += new System.EventHandler(this.trvFolders_DragLeave);
            this.trvFolders.DragOver += new System.Windows.Forms.DragEventHandler(this.CO_FolderTreeView_DragOver);
            this.trvFolders.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trvFolders_MouseUp);
            // 
            // CO_FolderTreeView
            // 
            this.AllowDrop = true;
            this.Controls.Add(this.trvFolders);
            this.Name = "CO_FolderTreeView";
            this.Size = new System.Drawing.Size(256, 456);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CO_FolderTreeView_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CO_FolderTreeView_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.CO_FolderTreeView_DragOver);
            this.Controls.SetChildIndex(this.trvFolders, 0);
            this.Controls.SetChildIndex(this.caption, 0);
            this.cMnuFolders.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        #endregion
    }
}
