namespace SeldeNor.Control.Folder
{
    public partial class CO_FolderListView : SeldeNor.Control.Pane.BasePane
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CO_FolderListView));
            this.lsvFolders = new System.Windows.Forms.ListView();
            this.imageListFolders = new System.Windows.Forms.ImageList(this.components);
            this.lsvIndex1 = new System.Windows.Forms.ListView();
            this.lsvIndex2 = new System.Windows.Forms.ListView();
            this.txtFolderName = new Telerik.WinControls.UI.RadTextBox();
            this.txtCreateDate = new Telerik.WinControls.UI.RadTextBox();
            this.txtFolderDesc = new Telerik.WinControls.UI.RadTextBox();
            this.txtFolderType = new Telerik.WinControls.UI.RadTextBox();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.btnFldAdd = new System.Windows.Forms.ToolStripButton();
            this.btnFldDelete = new System.Windows.Forms.ToolStripButton();
            this.ln1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnFldOutput = new System.Windows.Forms.ToolStripButton();
            this.ln2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnFldCopy = new System.Windows.Forms.ToolStripButton();
            this.btnFldMove = new System.Windows.Forms.ToolStripButton();
            this.ln3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnFolderFlag = new System.Windows.Forms.ToolStripButton();
            this.ln4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnShowType = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuLargeIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGeneralInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIndexInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.自定义排序ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSort = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnSortNone = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSortCreateDate = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSortFolderName = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSortDoczZhiNeng = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.ln5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnProprety = new System.Windows.Forms.ToolStripButton();
            this.cMnuFolders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFldDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOutputFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.s1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFolderFlag = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFolderSoft = new System.Windows.Forms.ToolStripMenuItem();
            this.s2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOutputExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.s3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.lblFolderDesc = new Telerik.WinControls.UI.RadLabel();
            this.lblFolderName = new Telerik.WinControls.UI.RadLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCreateDate = new Telerik.WinControls.UI.RadLabel();
            this.lblSubCount = new Telerik.WinControls.UI.RadLabel();
            this.lblFolderPath = new Telerik.WinControls.UI.RadLabel();
            this.txtFolderPath = new Telerik.WinControls.UI.RadTextBox();
            this.groupBoxIndexTmpName = new Telerik.WinControls.UI.RadGroupBox();
            this.txtSubCount = new Telerik.WinControls.UI.RadTextBox();
            this.lblFolderType = new Telerik.WinControls.UI.RadLabel();
            this.CheckBoxFolderFlag = new Telerik.WinControls.UI.RadCheckBox();
            this.btnModifyPro = new Telerik.WinControls.UI.RadButton();
            this.btnModifyIndex = new Telerik.WinControls.UI.RadButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tabMain = new Telerik.WinControls.UI.RadPageView();
            this.tpGeneralInfo = new Telerik.WinControls.UI.RadPageViewPage();
            this.tpIndexInfo = new Telerik.WinControls.UI.RadPageViewPage();
            this.telerikMetroTouchTheme1 = new Telerik.WinControls.Themes.TelerikMetroTouchTheme();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tsMain.SuspendLayout();
            this.cMnuFolders.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreateDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreateDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxIndexTmpName)).BeginInit();
            this.groupBoxIndexTmpName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckBoxFolderFlag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnModifyPro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnModifyIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tpGeneralInfo.SuspendLayout();
            this.tpIndexInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lsvFolders
            // 
            this.lsvFolders.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.lsvFolders.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvFolders.ContextMenuStrip = this.cMnuFolders;
            this.lsvFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvFolders.FullRowSelect = true;
            this.lsvFolders.HideSelection = false;
            this.lsvFolders.LargeImageList = this.imageListFolders;
            this.lsvFolders.Location = new System.Drawing.Point(1, 48);
            this.lsvFolders.Name = "lsvFolders";
            this.lsvFolders.Size = new System.Drawing.Size(947, 127);
            this.lsvFolders.SmallImageList = this.imageListFolders;
            this.lsvFolders.StateImageList = this.imageListFolders;
            this.lsvFolders.TabIndex = 4;
            this.lsvFolders.UseCompatibleStateImageBehavior = false;
            this.lsvFolders.View = System.Windows.Forms.View.Details;
            this.lsvFolders.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvFolders_ColumnClick);
            this.lsvFolders.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lsvFolders_ItemDrag);
            this.lsvFolders.SelectedIndexChanged += new System.EventHandler(this.lsvFolders_SelectedIndexChanged);
            this.lsvFolders.DragDrop += new System.Windows.Forms.DragEventHandler(this.lsvFolders_DragDrop);
            this.lsvFolders.DragEnter += new System.Windows.Forms.DragEventHandler(this.lsvFolders_DragEnter);
            this.lsvFolders.DoubleClick += new System.EventHandler(this.lsvFolders_DoubleClick);
            // 
            // imageListFolders
            // 
            this.imageListFolders.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_0.ImageStream")));
            this.imageListFolders.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFolders.Images.SetKeyName(0, "A_Folder_Open.ico");
            this.imageListFolders.Images.SetKeyName(1, "A_Folder_Close.ico");
            this.imageListFolders.Images.SetKeyName(2, "A_Folder_Open.bmp");
            this.imageListFolders.Images.SetKeyName(3, "A_Folder_Close.bmp");
            this.imageListFolders.Images.SetKeyName(4, "collection.png");
            this.imageListFolders.Images.SetKeyName(5, "collection-2x.png");
            // 
            // lsvIndex1
            // 
            this.lsvIndex1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvIndex1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvIndex1.HideSelection = false;
            this.lsvIndex1.Location = new System.Drawing.Point(3, 3);
            this.lsvIndex1.Name = "lsvIndex1";
            this.lsvIndex1.Scrollable = false;
            this.lsvIndex1.Size = new System.Drawing.Size(873, 48);
            this.lsvIndex1.TabIndex = 2;
            this.lsvIndex1.UseCompatibleStateImageBehavior = false;
            this.lsvIndex1.View = System.Windows.Forms.View.Details;
            // 
            // lsvIndex2
            // 
            this.lsvIndex2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvIndex2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvIndex2.HideSelection = false;
            this.lsvIndex2.Location = new System.Drawing.Point(3, 57);
            this.lsvIndex2.Name = "lsvIndex2";
            this.lsvIndex2.Scrollable = false;
            this.lsvIndex2.Size = new System.Drawing.Size(873, 49);
            this.lsvIndex2.TabIndex = 3;
            this.lsvIndex2.UseCompatibleStateImageBehavior = false;
            this.lsvIndex2.View = System.Windows.Forms.View.Details;
            // 
            // txtFolderName
            // 
            this.txtFolderName.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtFolderName.Location = new System.Drawing.Point(121, 12);
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.ReadOnly = true;
            this.txtFolderName.Size = new System.Drawing.Size(262, 30);
            this.txtFolderName.TabIndex = 30;
            this.txtFolderName.Text = "我们是中国人";
            this.txtFolderName.ThemeName = "TelerikMetroTouch";
            // 
            // txtCreateDate
            // 
            this.txtCreateDate.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtCreateDate.Location = new System.Drawing.Point(643, 12);
            this.txtCreateDate.Name = "txtCreateDate";
            this.txtCreateDate.ReadOnly = true;
            this.txtCreateDate.Size = new System.Drawing.Size(157, 30);
            this.txtCreateDate.TabIndex = 39;
            this.txtCreateDate.Text = "2016/2/18 12:12";
            this.txtCreateDate.ThemeName = "VisualStudio2012Light";
            // 
            // txtFolderDesc
            // 
            this.txtFolderDesc.AutoSize = false;
            this.txtFolderDesc.Location = new System.Drawing.Point(121, 85);
            this.txtFolderDesc.Multiline = true;
            this.txtFolderDesc.Name = "txtFolderDesc";
            this.txtFolderDesc.Size = new System.Drawing.Size(804, 53);
            this.txtFolderDesc.TabIndex = 32;
            this.txtFolderDesc.Text = "西北国民的反抗，发生了举国一致的敌忾同仇的大团结，对日本帝国主义的抗战，取得了劳苦民众和广大民族资产阶级的热烈拥护，带来了新的抗战形势...";
            this.txtFolderDesc.ThemeName = "TelerikMetroTouch";
            // 
            // txtFolderType
            // 
            this.txtFolderType.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtFolderType.Location = new System.Drawing.Point(463, 12);
            this.txtFolderType.Name = "txtFolderType";
            this.txtFolderType.ReadOnly = true;
            this.txtFolderType.Size = new System.Drawing.Size(84, 30);
            this.txtFolderType.TabIndex = 38;
            this.txtFolderType.Text = "收藏文件夹";
            this.txtFolderType.ThemeName = "TelerikMetroTouch";
            // 
            // tsMain
            // 
            this.tsMain.BackColor = System.Drawing.Color.White;
            this.tsMain.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFldAdd,
            this.btnFldDelete,
            this.ln1,
            this.btnFldOutput,
            this.ln2,
            this.btnFldCopy,
            this.btnFldMove,
            this.ln3,
            this.btnFolderFlag,
            this.ln4,
            this.btnShowType,
            this.btnSort,
            this.btnRefresh,
            this.ln5,
            this.btnProprety});
            this.tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsMain.Location = new System.Drawing.Point(1, 21);
            this.tsMain.Name = "tsMain";
            this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsMain.Size = new System.Drawing.Size(947, 27);
            this.tsMain.TabIndex = 14;
            this.tsMain.Text = "toolStrip1";
            // 
            // btnFldAdd
            // 
            this.btnFldAdd.Image = global::SeldeNor.Control.Properties.Resources.TJ_add_folder;
            this.btnFldAdd.Name = "btnFldAdd";
            this.btnFldAdd.Size = new System.Drawing.Size(61, 24);
            this.btnFldAdd.Text = "新建";
            this.btnFldAdd.Click += new System.EventHandler(this.btnFldAdd_Click);
            // 
            // btnFldDelete
            // 
            this.btnFldDelete.Image = global::SeldeNor.Control.Properties.Resources.TJ_Delete_doc;
            this.btnFldDelete.Name = "btnFldDelete";
            this.btnFldDelete.Size = new System.Drawing.Size(61, 24);
            this.btnFldDelete.Text = "删除";
            this.btnFldDelete.Click += new System.EventHandler(this.btnFldDelete_Click);
            // 
            // ln1
            // 
            this.ln1.Name = "ln1";
            this.ln1.Size = new System.Drawing.Size(6, 27);
            // 
            // btnFldOutput
            // 
            this.btnFldOutput.Image = global::SeldeNor.Control.Properties.Resources.TJ_Output;
            this.btnFldOutput.Name = "btnFldOutput";
            this.btnFldOutput.Size = new System.Drawing.Size(61, 24);
            this.btnFldOutput.Text = "导出";
            this.btnFldOutput.ToolTipText = "导出文件夹";
            this.btnFldOutput.Click += new System.EventHandler(this.btnFldOutput_Click);
            // 
            // ln2
            // 
            this.ln2.Name = "ln2";
            this.ln2.Size = new System.Drawing.Size(6, 27);
            // 
            // btnFldCopy
            // 
            this.btnFldCopy.Image = global::SeldeNor.Control.Properties.Resources.TJ_CopyFolder_16;
            this.btnFldCopy.Name = "btnFldCopy";
            this.btnFldCopy.Size = new System.Drawing.Size(61, 24);
            this.btnFldCopy.Text = "复制";
            this.btnFldCopy.Click += new System.EventHandler(this.btnFldCopy_Click);
            // 
            // btnFldMove
            // 
            this.btnFldMove.Image = global::SeldeNor.Control.Properties.Resources.TJ_move;
            this.btnFldMove.Name = "btnFldMove";
            this.btnFldMove.Size = new System.Drawing.Size(61, 24);
            this.btnFldMove.Text = "移动";
            this.btnFldMove.Click += new System.EventHandler(this.btnFldMove_Click);
            // 
            // ln3
            // 
            this.ln3.Name = "ln3";
            this.ln3.Size = new System.Drawing.Size(6, 27);
            // 
            // btnFolderFlag
            // 
            this.btnFolderFlag.Image = global::SeldeNor.Control.Properties.Resources.TJ_mark_red;
            this.btnFolderFlag.Name = "btnFolderFlag";
            this.btnFolderFlag.Size = new System.Drawing.Size(61, 24);
            this.btnFolderFlag.Text = "标红";
            this.btnFolderFlag.Click += new System.EventHandler(this.btnFolderFlag_Click);
            // 
            // ln4
            // 
            this.ln4.Name = "ln4";
            this.ln4.Size = new System.Drawing.Size(6, 27);
            // 
            // btnShowType
            // 
            this.btnShowType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLargeIcon,
            this.mnuGeneralInfo,
            this.mnuIndexInfo,
            this.toolStripSeparator1,
            this.自定义排序ToolStripMenuItem});
            this.btnShowType.Image = global::SeldeNor.Control.Properties.Resources.TJ_TOP1;
            this.btnShowType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowType.Name = "btnShowType";
            this.btnShowType.Size = new System.Drawing.Size(70, 24);
            this.btnShowType.Text = "视图";
            this.btnShowType.Click += new System.EventHandler(this.btnShowType_Click);
            // 
            // mnuLargeIcon
            // 
            this.mnuLargeIcon.Name = "mnuLargeIcon";
            this.mnuLargeIcon.Size = new System.Drawing.Size(184, 26);
            this.mnuLargeIcon.Text = "大图标查看";
            this.mnuLargeIcon.Click += new System.EventHandler(this.mnuLargeIcon_Click);
            // 
            // mnuGeneralInfo
            // 
            this.mnuGeneralInfo.Name = "mnuGeneralInfo";
            this.mnuGeneralInfo.Size = new System.Drawing.Size(184, 26);
            this.mnuGeneralInfo.Text = "常　　规";
            this.mnuGeneralInfo.Click += new System.EventHandler(this.mnuGeneralInfo_Click);
            // 
            // mnuIndexInfo
            // 
            this.mnuIndexInfo.Name = "mnuIndexInfo";
            this.mnuIndexInfo.Size = new System.Drawing.Size(184, 26);
            this.mnuIndexInfo.Text = "索　　引";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            // 
            // 自定义排序ToolStripMenuItem
            // 
            this.自定义排序ToolStripMenuItem.Image = global::SeldeNor.Control.Properties.Resources.TJ_synchronize;
            this.自定义排序ToolStripMenuItem.Name = "自定义排序ToolStripMenuItem";
            this.自定义排序ToolStripMenuItem.Size = new System.Drawing.Size(184, 26);
            this.自定义排序ToolStripMenuItem.Text = "显示自建文件夹";
            this.自定义排序ToolStripMenuItem.Click += new System.EventHandler(this.btnFolderSoft_Click);
            // 
            // btnSort
            // 
            this.btnSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSortNone,
            this.btnSortCreateDate,
            this.btnSortFolderName,
            this.btnSortDoczZhiNeng});
            this.btnSort.Image = global::SeldeNor.Control.Properties.Resources.TJ_TOP6;
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(98, 24);
            this.btnSort.Text = "自定义排序";
            this.btnSort.DropDownOpening += new System.EventHandler(this.btnSort_DropDownOpening);
            // 
            // btnSortNone
            // 
            this.btnSortNone.Name = "btnSortNone";
            this.btnSortNone.Size = new System.Drawing.Size(180, 24);
            this.btnSortNone.Text = "无排序";
            this.btnSortNone.Click += new System.EventHandler(this.btnSortNone_Click);
            // 
            // btnSortCreateDate
            // 
            this.btnSortCreateDate.CheckOnClick = true;
            this.btnSortCreateDate.Name = "btnSortCreateDate";
            this.btnSortCreateDate.Size = new System.Drawing.Size(180, 24);
            this.btnSortCreateDate.Text = "按创建时间排序";
            this.btnSortCreateDate.Click += new System.EventHandler(this.btnSortCreateDate_Click);
            // 
            // btnSortFolderName
            // 
            this.btnSortFolderName.CheckOnClick = true;
            this.btnSortFolderName.Name = "btnSortFolderName";
            this.btnSortFolderName.Size = new System.Drawing.Size(180, 24);
            this.btnSortFolderName.Text = "按文件夹名称排序";
            this.btnSortFolderName.Click += new System.EventHandler(this.btnSortFolderName_Click);
            // 
            // btnSortDoczZhiNeng
            // 
            this.btnSortDoczZhiNeng.CheckOnClick = true;
            this.btnSortDoczZhiNeng.Name = "btnSortDoczZhiNeng";
            this.btnSortDoczZhiNeng.Size = new System.Drawing.Size(180, 24);
            this.btnSortDoczZhiNeng.Text = "按智能文档优先";
            this.btnSortDoczZhiNeng.Click += new System.EventHandler(this.btnSortDoczZhiNeng_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = global::SeldeNor.Control.Properties.Resources.TJ_stock_refresh;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(61, 24);
            this.btnRefresh.Text = "刷 新";
            this.btnRefresh.ToolTipText = "刷新当前文件夹 (F5)";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ln5
            // 
            this.ln5.Name = "ln5";
            this.ln5.Size = new System.Drawing.Size(6, 27);
            // 
            // btnProprety
            // 
            this.btnProprety.CheckOnClick = true;
            this.btnProprety.Image = global::SeldeNor.Control.Properties.Resources.TJ_TOP51;
            this.btnProprety.Name = "btnProprety";
            this.btnProprety.Size = new System.Drawing.Size(61, 24);
            this.btnProprety.Text = "属性";
            this.btnProprety.CheckedChanged += new System.EventHandler(this.btnProprety_CheckedChanged);
            // 
            // cMnuFolders
            // 
            this.cMnuFolders.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cMnuFolders.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cMnuFolders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFldDelete,
            this.mnuOutputFolder,
            this.s1,
            this.mnuFolderFlag,
            this.mnuFolderSoft,
            this.s2,
            this.mnuOutputExcel,
            this.s3,
            this.mnuSelectAll,
            this.mnuRefresh});
            this.cMnuFolders.Name = "cMnuFolders";
            this.cMnuFolders.Size = new System.Drawing.Size(215, 204);
            this.cMnuFolders.Opening += new System.ComponentModel.CancelEventHandler(this.cMnuFolders_Opening);
            // 
            // mnuFldDelete
            // 
            this.mnuFldDelete.Image = global::SeldeNor.Control.Properties.Resources.TJ_Delete_doc;
            this.mnuFldDelete.Name = "mnuFldDelete";
            this.mnuFldDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnuFldDelete.Size = new System.Drawing.Size(214, 26);
            this.mnuFldDelete.Text = "删除文件夹";
            this.mnuFldDelete.Click += new System.EventHandler(this.btnFldDelete_Click);
            // 
            // mnuOutputFolder
            // 
            this.mnuOutputFolder.Image = global::SeldeNor.Control.Properties.Resources.TJ_Output;
            this.mnuOutputFolder.Name = "mnuOutputFolder";
            this.mnuOutputFolder.Size = new System.Drawing.Size(214, 26);
            this.mnuOutputFolder.Text = "导出文件夹";
            this.mnuOutputFolder.ToolTipText = "导出文件夹和智能文档 (Ctrl+O)";
            this.mnuOutputFolder.Click += new System.EventHandler(this.btnFldOutput_Click);
            // 
            // s1
            // 
            this.s1.Name = "s1";
            this.s1.Size = new System.Drawing.Size(211, 6);
            // 
            // mnuFolderFlag
            // 
            this.mnuFolderFlag.CheckOnClick = true;
            this.mnuFolderFlag.Image = global::SeldeNor.Control.Properties.Resources.TJ_mark_red;
            this.mnuFolderFlag.Name = "mnuFolderFlag";
            this.mnuFolderFlag.Size = new System.Drawing.Size(214, 26);
            this.mnuFolderFlag.Text = "重点文件夹";
            this.mnuFolderFlag.Click += new System.EventHandler(this.btnFolderFlag_Click);
            // 
            // mnuFolderSoft
            // 
            this.mnuFolderSoft.Image = global::SeldeNor.Control.Properties.Resources.TJ_synchronize;
            this.mnuFolderSoft.Name = "mnuFolderSoft";
            this.mnuFolderSoft.Size = new System.Drawing.Size(214, 26);
            this.mnuFolderSoft.Text = "显示自建文件夹";
            this.mnuFolderSoft.Click += new System.EventHandler(this.btnFolderSoft_Click);
            // 
            // s2
            // 
            this.s2.Name = "s2";
            this.s2.Size = new System.Drawing.Size(211, 6);
            // 
            // mnuOutputExcel
            // 
            this.mnuOutputExcel.Image = global::SeldeNor.Control.Properties.Resources.TJ_Excel;
            this.mnuOutputExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuOutputExcel.Name = "mnuOutputExcel";
            this.mnuOutputExcel.Size = new System.Drawing.Size(214, 26);
            this.mnuOutputExcel.Text = "导出Excel文件";
            this.mnuOutputExcel.ToolTipText = "导出电子表格文件 (Ctrl+E)";
            this.mnuOutputExcel.Click += new System.EventHandler(this.mnuOutputExcel_Click);
            // 
            // s3
            // 
            this.s3.Name = "s3";
            this.s3.Size = new System.Drawing.Size(211, 6);
            // 
            // mnuSelectAll
            // 
            this.mnuSelectAll.Image = global::SeldeNor.Control.Properties.Resources.TJ_selectAll;
            this.mnuSelectAll.Name = "mnuSelectAll";
            this.mnuSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnuSelectAll.Size = new System.Drawing.Size(214, 26);
            this.mnuSelectAll.Text = "全选";
            this.mnuSelectAll.Click += new System.EventHandler(this.mnuSelectAll_Click);
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Image = global::SeldeNor.Control.Properties.Resources.TJ_stock_refresh;
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnuRefresh.Size = new System.Drawing.Size(214, 26);
            this.mnuRefresh.Text = "刷新";
            this.mnuRefresh.ToolTipText = "刷新当前文件夹 (F5)";
            this.mnuRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblFolderDesc
            // 
            this.lblFolderDesc.Location = new System.Drawing.Point(48, 92);
            this.lblFolderDesc.Name = "lblFolderDesc";
            this.lblFolderDesc.Size = new System.Drawing.Size(86, 23);
            this.lblFolderDesc.TabIndex = 34;
            this.lblFolderDesc.Text = "：文件夹描述";
            this.lblFolderDesc.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFolderDesc.ThemeName = "TelerikMetroTouch";
            // 
            // lblFolderName
            // 
            this.lblFolderName.BackColor = System.Drawing.Color.Transparent;
            this.lblFolderName.ForeColor = System.Drawing.Color.Black;
            this.lblFolderName.Location = new System.Drawing.Point(48, 15);
            this.lblFolderName.Name = "lblFolderName";
            this.lblFolderName.Size = new System.Drawing.Size(86, 23);
            this.lblFolderName.TabIndex = 33;
            this.lblFolderName.Text = "：文件夹名称";
            this.lblFolderName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFolderName.ThemeName = "TelerikMetroTouch";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lsvIndex1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lsvIndex2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(879, 109);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // lblCreateDate
            // 
            this.lblCreateDate.Location = new System.Drawing.Point(567, 15);
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.Size = new System.Drawing.Size(86, 23);
            this.lblCreateDate.TabIndex = 35;
            this.lblCreateDate.Text = "：创建日期";
            this.lblCreateDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCreateDate.ThemeName = "TelerikMetroTouch";
            // 
            // lblSubCount
            // 
            this.lblSubCount.Location = new System.Drawing.Point(811, 52);
            this.lblSubCount.Name = "lblSubCount";
            this.lblSubCount.Size = new System.Drawing.Size(86, 23);
            this.lblSubCount.TabIndex = 44;
            this.lblSubCount.Text = "：文件个数";
            this.lblSubCount.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSubCount.ThemeName = "TelerikMetroTouch";
            // 
            // lblFolderPath
            // 
            this.lblFolderPath.Location = new System.Drawing.Point(48, 52);
            this.lblFolderPath.Name = "lblFolderPath";
            this.lblFolderPath.Size = new System.Drawing.Size(86, 23);
            this.lblFolderPath.TabIndex = 42;
            this.lblFolderPath.Text = "：文件夹ID";
            this.lblFolderPath.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFolderPath.ThemeName = "TelerikMetroTouch";
            // 
            // txtFolderPath
            // 
            this.txtFolderPath.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtFolderPath.Location = new System.Drawing.Point(121, 49);
            this.txtFolderPath.Name = "txtFolderPath";
            this.txtFolderPath.ReadOnly = true;
            this.txtFolderPath.Size = new System.Drawing.Size(679, 30);
            this.txtFolderPath.TabIndex = 43;
            this.txtFolderPath.Text = "D:\\Projects";
            this.txtFolderPath.ThemeName = "TelerikMetroTouch";
            // 
            // groupBoxIndexTmpName
            // 
            this.groupBoxIndexTmpName.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBoxIndexTmpName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxIndexTmpName.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxIndexTmpName.HeaderText = "文件索引项";
            this.groupBoxIndexTmpName.Location = new System.Drawing.Point(48, 12);
            this.groupBoxIndexTmpName.Name = "groupBoxIndexTmpName";
            this.groupBoxIndexTmpName.Size = new System.Drawing.Size(883, 129);
            this.groupBoxIndexTmpName.TabIndex = 39;
            this.groupBoxIndexTmpName.Text = "radGroupBox1";
            this.groupBoxIndexTmpName.ThemeName = "TelerikMetroTouch";
            this.groupBoxIndexTmpName.TabStop = false;
            // 
            // txtSubCount
            // 
            this.txtSubCount.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtSubCount.Location = new System.Drawing.Point(884, 49);
            this.txtSubCount.Name = "txtSubCount";
            this.txtSubCount.ReadOnly = true;
            this.txtSubCount.Size = new System.Drawing.Size(41, 30);
            this.txtSubCount.TabIndex = 45;
            this.txtSubCount.Text = "36";
            this.txtSubCount.ThemeName = "VisualStudio2012Light";
            // 
            // lblFolderType
            // 
            this.lblFolderType.Location = new System.Drawing.Point(389, 15);
            this.lblFolderType.Name = "lblFolderType";
            this.lblFolderType.Size = new System.Drawing.Size(86, 23);
            this.lblFolderType.TabIndex = 36;
            this.lblFolderType.Text = "：文件类型";
            this.lblFolderType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFolderType.ThemeName = "TelerikMetroTouch";
            // 
            // CheckBoxFolderFlag
            // 
            this.CheckBoxFolderFlag.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxFolderFlag.ForeColor = System.Drawing.Color.Red;
            this.CheckBoxFolderFlag.Location = new System.Drawing.Point(804, 12);
            this.CheckBoxFolderFlag.Name = "CheckBoxFolderFlag";
            this.CheckBoxFolderFlag.ReadOnly = true;
            this.CheckBoxFolderFlag.Size = new System.Drawing.Size(121, 32);
            this.CheckBoxFolderFlag.TabIndex = 71;
            this.CheckBoxFolderFlag.Text = "重点文件夹：";
            this.CheckBoxFolderFlag.ThemeName = "TelerikMetroTouch";
            // 
            // btnModifyPro
            // 
            this.btnModifyPro.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnModifyPro.Image = global::SeldeNor.Control.Properties.Resources.TJ_edit;
            this.btnModifyPro.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnModifyPro.Location = new System.Drawing.Point(10, 12);
            this.btnModifyPro.Name = "btnModifyPro";
            this.btnModifyPro.Size = new System.Drawing.Size(32, 32);
            this.btnModifyPro.TabIndex = 37;
            this.btnModifyPro.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModifyPro.ThemeName = "TelerikMetroTouch";
            this.btnModifyPro.Click += new System.EventHandler(this.btnModifyPro_Click);
            // 
            // btnModifyIndex
            // 
            this.btnModifyIndex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnModifyIndex.Image = global::SeldeNor.Control.Properties.Resources.TJ_edit;
            this.btnModifyIndex.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnModifyIndex.Location = new System.Drawing.Point(10, 12);
            this.btnModifyIndex.Name = "btnModifyIndex";
            this.btnModifyIndex.Size = new System.Drawing.Size(32, 32);
            this.btnModifyIndex.TabIndex = 40;
            this.btnModifyIndex.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModifyIndex.ThemeName = "TelerikMetroTouch";
            this.btnModifyIndex.Click += new System.EventHandler(this.btnModifyIndex_Click);
            // 
            // caption
            // 
            this.caption.Size = new System.Drawing.Size(947, 20);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.Control;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(1, 175);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(947, 3);
            this.splitter1.TabIndex = 16;
            this.splitter1.TabStop = false;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tpGeneralInfo);
            this.tabMain.Controls.Add(this.tpIndexInfo);
            this.tabMain.DefaultPage = this.tpGeneralInfo;
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabMain.ItemSize = new System.Drawing.Size(96, 25);
            this.tabMain.Location = new System.Drawing.Point(1, 178);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedPage = this.tpGeneralInfo;
            this.tabMain.Size = new System.Drawing.Size(947, 184);
            this.tabMain.TabIndex = 15;
            this.tabMain.ThemeName = "TelerikMetroTouch";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.tabMain.GetChildAt(0))).ItemFitMode = Telerik.WinControls.UI.StripViewItemFitMode.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.tabMain.GetChildAt(0))).StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Top;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.tabMain.GetChildAt(0))).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            // 
            // tpGeneralInfo
            // 
            this.tpGeneralInfo.BackColor = System.Drawing.SystemColors.Window;
            this.tpGeneralInfo.Controls.Add(this.CheckBoxFolderFlag);
            this.tpGeneralInfo.Controls.Add(this.btnModifyPro);
            this.tpGeneralInfo.Controls.Add(this.txtSubCount);
            this.tpGeneralInfo.Controls.Add(this.txtCreateDate);
            this.tpGeneralInfo.Controls.Add(this.lblSubCount);
            this.tpGeneralInfo.Controls.Add(this.txtFolderPath);
            this.tpGeneralInfo.Controls.Add(this.lblFolderPath);
            this.tpGeneralInfo.Controls.Add(this.txtFolderDesc);
            this.tpGeneralInfo.Controls.Add(this.lblFolderType);
            this.tpGeneralInfo.Controls.Add(this.txtFolderType);
            this.tpGeneralInfo.Controls.Add(this.lblCreateDate);
            this.tpGeneralInfo.Controls.Add(this.lblFolderName);
            this.tpGeneralInfo.Controls.Add(this.txtFolderName);
            this.tpGeneralInfo.Controls.Add(this.lblFolderDesc);
            this.tpGeneralInfo.ItemSize = new System.Drawing.SizeF(77F, 29F);
            this.tpGeneralInfo.Location = new System.Drawing.Point(5, 35);
            this.tpGeneralInfo.Name = "tpGeneralInfo";
            this.tpGeneralInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneralInfo.Size = new System.Drawing.Size(937, 144);
            this.tpGeneralInfo.Text = "常  规";
            // 
            // tpIndexInfo
            // 
            this.tpIndexInfo.BackColor = System.Drawing.SystemColors.Window;
            this.tpIndexInfo.Controls.Add(this.groupBoxIndexTmpName);
            this.tpIndexInfo.Controls.Add(this.btnModifyIndex);
            this.tpIndexInfo.ItemSize = new System.Drawing.SizeF(77F, 29F);
            this.tpIndexInfo.Location = new System.Drawing.Point(5, 35);
            this.tpIndexInfo.Name = "tpIndexInfo";
            this.tpIndexInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpIndexInfo.Size = new System.Drawing.Size(937, 144);
            this.tpIndexInfo.Text = "索  引";
            this.tpIndexInfo.ToolTipText = "文件夹索引文件";
            // 
            // CO_FolderListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.lsvFolders);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.tsMain);
            this.Name = "CO_FolderListView";
            this.Size = new System.Drawing.Size(949, 363);
            this.Load += new System.EventHandler(this.CO_FolderListView_Load);
            this.Controls.SetChildIndex(this.caption, 0);
            this.Controls.SetChildIndex(this.tsMain, 0);
            this.Controls.SetChildIndex(this.tabMain, 0);
            this.Controls.SetChildIndex(this.splitter1, 0);
            this.Controls.SetChildIndex(this.lsvFolders, 0);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.cMnuFolders.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreateDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCreateDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxIndexTmpName)).EndInit();
            this.groupBoxIndexTmpName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSubCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolderType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckBoxFolderFlag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnModifyPro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnModifyIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tpGeneralInfo.ResumeLayout(false);
            this.tpGeneralInfo.PerformLayout();
            this.tpIndexInfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lsvFolders;
        private System.Windows.Forms.ImageList imageListFolders;
        private System.Windows.Forms.ListView lsvIndex1;
        private System.Windows.Forms.ListView lsvIndex2;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton btnFldDelete;
        private System.Windows.Forms.ToolStripDropDownButton btnShowType;
        private System.Windows.Forms.ToolStripMenuItem mnuGeneralInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuIndexInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 自定义排序ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnProprety;
        private System.Windows.Forms.ContextMenuStrip cMnuFolders;
        private System.Windows.Forms.ToolStripSeparator s1;
        private System.Windows.Forms.ToolStripMenuItem mnuFolderFlag;
        private System.Windows.Forms.ToolStripMenuItem mnuFolderSoft;
        private System.Windows.Forms.ToolStripSeparator s2;
        private System.Windows.Forms.ToolStripSeparator s3;
        private System.Windows.Forms.ToolStripMenuItem mnuRefresh;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripButton btnFldAdd;
        private System.Windows.Forms.ToolStripSeparator ln1;
        private System.Windows.Forms.ToolStripButton btnFldOutput;
        private System.Windows.Forms.ToolStripSeparator ln2;
        private System.Windows.Forms.ToolStripButton btnFldCopy;
        private System.Windows.Forms.ToolStripButton btnFldMove;
        private System.Windows.Forms.ToolStripSeparator ln3;
        private System.Windows.Forms.ToolStripButton btnFolderFlag;
        private System.Windows.Forms.ToolStripSeparator ln4;
        private System.Windows.Forms.ToolStripSeparator ln5;
        private System.Windows.Forms.ToolStripMenuItem mnuFldDelete;
        private System.Windows.Forms.ToolStripMenuItem mnuOutputFolder;
        private System.Windows.Forms.ToolStripMenuItem mnuOutputExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuSelectAll;
        private System.Windows.Forms.ToolStripMenuItem mnuLargeIcon;
        private Telerik.WinControls.UI.RadTextBox txtFolderName;
        private Telerik.WinControls.UI.RadTextBox txtCreateDate;
        private Telerik.WinControls.UI.RadTextBox txtFolderDesc;
        private Telerik.WinControls.UI.RadTextBox txtFolderType;
        private Telerik.WinControls.UI.RadLabel lblFolderDesc;
        private Telerik.WinControls.UI.RadLabel lblFolderName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadLabel lblSubCount;
        private Telerik.WinControls.UI.RadLabel lblFolderPath;
        private Telerik.WinControls.UI.RadTextBox txtFolderPath;
        private Telerik.WinControls.UI.RadGroupBox groupBoxIndexTmpName;
        private Telerik.WinControls.UI.RadTextBox txtSubCount;
        private Telerik.WinControls.UI.RadLabel lblCreateDate;
        private Telerik.WinControls.UI.RadLabel lblFolderType;
        private Telerik.WinControls.UI.RadCheckBox CheckBoxFolderFlag;
        private Telerik.WinControls.UI.RadButton btnModifyPro;
        private Telerik.WinControls.UI.RadButton btnModifyIndex;
        private System.Windows.Forms.Splitter splitter1;
        private Telerik.WinControls.UI.RadPageView tabMain;
        private Telerik.WinControls.UI.RadPageViewPage tpGeneralInfo;
        private Telerik.WinControls.UI.RadPageViewPage tpIndexInfo;
        private Telerik.WinControls.Themes.TelerikMetroTouchTheme telerikMetroTouchTheme1;
        private System.Windows.Forms.ToolStripDropDownButton btnSort;
        private System.Windows.Forms.ToolStripMenuItem btnSortNone;
        private System.Windows.Forms.ToolStripMenuItem btnSortCreateDate;
        private System.Windows.Forms.ToolStripMenuItem btnSortFolderName;
        private System.Windows.Forms.ToolStripMenuItem btnSortDoczZhiNeng;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
