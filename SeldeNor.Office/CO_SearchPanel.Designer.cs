namespace SeldeNor.Office
{
    partial class CO_SearchPanel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SeldeNor.Control.Folder.FolderComboxTreeView.Combos.TreeCombo cboTreeView;
        private System.Windows.Forms.ImageList imageListFolder;
        private Telerik.WinControls.UI.RadButton btnSearch;
        private Telerik.WinControls.UI.RadButton btnClear;
        private System.Windows.Forms.ToolStripLabel tspLoadSelectElement;
        private System.Windows.Forms.ToolStripButton tsBtnMiniature;
        private System.Windows.Forms.ToolStripButton tsBtnNoMiniature;
        private System.Windows.Forms.ToolStripLabel tsLabLayout;
        private System.Windows.Forms.ToolStripLabel lblOEM;
        private System.Windows.Forms.ToolStripButton lblCMP;
        private SeldeNor.Control.Search.CO_SearchResultView ucSearchResultView1;
        private SeldeNor.Control.Folder.CO_SearchFolderInfo ucFldGerenalIndex;
        private SeldeNor.Control.Search.CO_SearchAutoIndex ucSearchAutoIndex1;
        private SeldeNor.Control.Doc.CO_DocGerenalProPerty ucDocGerenal;
        private System.Windows.Forms.ToolStrip tsState;
        private System.Windows.Forms.SplitContainer panelMain;
        private System.Windows.Forms.Panel pnlFs;
        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadTextBox txtFullText;
        private Telerik.WinControls.UI.RadLabel lblFulltext;
        private Telerik.WinControls.UI.RadRadioButton rdbDocument;
        private Telerik.WinControls.UI.RadRadioButton rdbFolder;
        private Telerik.WinControls.UI.RadPageView tabSearch;
        private Telerik.WinControls.UI.RadPageViewPage tbFS;
        private Telerik.WinControls.UI.RadPageViewPage tbIS;
        private Telerik.WinControls.UI.RadPageViewPage tabGS;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CO_SearchPanel));
            this.tsState = new System.Windows.Forms.ToolStrip();
            this.tspLoadSelectElement = new System.Windows.Forms.ToolStripLabel();
            this.tsBtnMiniature = new System.Windows.Forms.ToolStripButton();
            this.tsBtnNoMiniature = new System.Windows.Forms.ToolStripButton();
            this.tsLabLayout = new System.Windows.Forms.ToolStripLabel();
            this.lblOEM = new System.Windows.Forms.ToolStripLabel();
            this.lblCMP = new System.Windows.Forms.ToolStripButton();
            this.tabSearch = new Telerik.WinControls.UI.RadPageView();
            this.tbFS = new Telerik.WinControls.UI.RadPageViewPage();
            this.pnlFs = new System.Windows.Forms.Panel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.txtFullText = new Telerik.WinControls.UI.RadTextBox();
            this.lblFulltext = new Telerik.WinControls.UI.RadLabel();
            this.tbIS = new Telerik.WinControls.UI.RadPageViewPage();
            this.ucSearchAutoIndex1 = new SeldeNor.Control.Search.CO_SearchAutoIndex();
            this.tabGS = new Telerik.WinControls.UI.RadPageViewPage();
            this.panelMain = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSearch = new Telerik.WinControls.UI.RadButton();
            this.btnClear = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.rdbDocument = new Telerik.WinControls.UI.RadRadioButton();
            this.rdbFolder = new Telerik.WinControls.UI.RadRadioButton();
            this.ucSearchResultView1 = new SeldeNor.Control.Search.CO_SearchResultView();
            this.imageListFolder = new System.Windows.Forms.ImageList(this.components);
            this.tsState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabSearch)).BeginInit();
            this.tabSearch.SuspendLayout();
            this.tbFS.SuspendLayout();
            this.pnlFs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFulltext)).BeginInit();
            this.tbIS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.panelMain.Panel1.SuspendLayout();
            this.panelMain.Panel2.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdbDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdbFolder)).BeginInit();
            this.SuspendLayout();
            // 
            // tsState
            // 
            this.tsState.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsState.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsState.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblCMP,
            this.lblOEM,
            this.tspLoadSelectElement,
            this.tsBtnMiniature,
            this.tsBtnNoMiniature,
            this.tsLabLayout});
            this.tsState.Location = new System.Drawing.Point(0, 701);
            this.tsState.Name = "tsState";
            this.tsState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsState.Size = new System.Drawing.Size(946, 25);
            this.tsState.TabIndex = 13;
            this.tsState.Text = "toolStrip1";
            // 
            // tspLoadSelectElement
            // 
            this.tspLoadSelectElement.AutoSize = false;
            this.tspLoadSelectElement.Name = "tspLoadSelectElement";
            this.tspLoadSelectElement.Size = new System.Drawing.Size(450, 22);
            this.tspLoadSelectElement.Visible = false;
            // 
            // tsBtnMiniature
            // 
            this.tsBtnMiniature.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBtnMiniature.Checked = true;
            this.tsBtnMiniature.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsBtnMiniature.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnMiniature.Image = global::SeldeNor.Office.Properties.Resources.miniature;
            this.tsBtnMiniature.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnMiniature.Name = "tsBtnMiniature";
            this.tsBtnMiniature.Size = new System.Drawing.Size(23, 22);
            this.tsBtnMiniature.ToolTipText = "隐藏索引项";
            this.tsBtnMiniature.Click += new System.EventHandler(this.tsBtnMiniature_Click);
            // 
            // tsBtnNoMiniature
            // 
            this.tsBtnNoMiniature.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBtnNoMiniature.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnNoMiniature.Image = global::SeldeNor.Office.Properties.Resources.nominiature;
            this.tsBtnNoMiniature.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnNoMiniature.Name = "tsBtnNoMiniature";
            this.tsBtnNoMiniature.Size = new System.Drawing.Size(23, 22);
            this.tsBtnNoMiniature.ToolTipText = "隐藏信息列表";
            this.tsBtnNoMiniature.Click += new System.EventHandler(this.tsBtnNoMiniature_Click);
            // 
            // tsLabLayout
            // 
            this.tsLabLayout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsLabLayout.Name = "tsLabLayout";
            this.tsLabLayout.Size = new System.Drawing.Size(35, 22);
            this.tsLabLayout.Text = "布局:";
            // 
            // lblOEM
            // 
            this.lblOEM.Name = "lblOEM";
            this.lblOEM.Size = new System.Drawing.Size(121, 22);
            this.lblOEM.Text = "OEM技术支持：";
            // 
            // lblCMP
            // 
            this.lblCMP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lblCMP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lblCMP.Name = "lblCMP";
            this.lblCMP.Size = new System.Drawing.Size(160, 22);
            this.lblCMP.Text = "http://www.vendor.example";
            this.lblCMP.Click += new System.EventHandler(this.lblCMP_Click);
            this.lblCMP.MouseEnter += new System.EventHandler(this.lblCMP_MouseEnter);
            this.lblCMP.MouseLeave += new System.EventHandler(this.lblCMP_MouseLeave);
            // 
            // tabSearch
            // 
            this.tabSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSearch.Controls.Add(this.tbFS);
            this.tabSearch.Controls.Add(this.tbIS);
            this.tabSearch.Controls.Add(this.tabGS);
            this.tabSearch.DefaultPage = this.tabGS;
            this.tabSearch.ItemSize = new System.Drawing.Size(71, 22);
            this.tabSearch.Location = new System.Drawing.Point(0, 33);
            this.tabSearch.Margin = new System.Windows.Forms.Padding(1);
            this.tabSearch.Name = "tabSearch";
            this.tabSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabSearch.SelectedPage = this.tabGS;
            this.tabSearch.Size = new System.Drawing.Size(233, 477);
            this.tabSearch.TabIndex = 17;
            this.tabSearch.ThemeName = "TelerikMetroTouch";
            this.tabSearch.SelectedPageChanged += new System.EventHandler(this.tabSearch_SelectedIndexChanged);
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.tabSearch.GetChildAt(0))).ItemFitMode = Telerik.WinControls.UI.StripViewItemFitMode.ShrinkAndFill;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.tabSearch.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.All;
            // 
            // tbFS
            // 
            this.tbFS.BackColor = System.Drawing.Color.Transparent;
            this.tbFS.Controls.Add(this.pnlFs);
            this.tbFS.ItemSize = new System.Drawing.SizeF(77F, 29F);
            this.tbFS.Location = new System.Drawing.Point(5, 35);
            this.tbFS.Name = "tbFS";
            this.tbFS.Size = new System.Drawing.Size(223, 437);
            this.tbFS.Text = "段落查询";
            this.tbFS.ToolTipText = "按文档的段落或全文查询";
            // 
            // pnlFs
            // 
            this.pnlFs.BackColor = System.Drawing.Color.White;
            this.pnlFs.Controls.Add(this.radLabel1);
            this.pnlFs.Controls.Add(this.txtFullText);
            this.pnlFs.Controls.Add(this.lblFulltext);
            this.pnlFs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFs.Location = new System.Drawing.Point(0, 0);
            this.pnlFs.Name = "pnlFs";
            this.pnlFs.Size = new System.Drawing.Size(223, 437);
            this.pnlFs.TabIndex = 2;
            // 
            // radLabel1
            // 
            this.radLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radLabel1.AutoSize = false;
            this.radLabel1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radLabel1.ForeColor = System.Drawing.Color.Firebrick;
            this.radLabel1.Location = new System.Drawing.Point(2, 346);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(215, 88);
            this.radLabel1.TabIndex = 2;
            this.radLabel1.Text = "请在此输入全文检索关键词！\r\n如输入多个词句用逗号分隔！";
            this.radLabel1.ThemeName = "TelerikMetroTouch";
            // 
            // txtFullText
            // 
            this.txtFullText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFullText.AutoSize = false;
            this.txtFullText.Location = new System.Drawing.Point(2, 39);
            this.txtFullText.Multiline = true;
            this.txtFullText.Name = "txtFullText";
            this.txtFullText.Size = new System.Drawing.Size(217, 301);
            this.txtFullText.TabIndex = 1;
            this.txtFullText.ThemeName = "TelerikMetroTouch";
            // 
            // lblFulltext
            // 
            this.lblFulltext.Location = new System.Drawing.Point(3, 12);
            this.lblFulltext.Name = "lblFulltext";
            this.lblFulltext.Size = new System.Drawing.Size(86, 23);
            this.lblFulltext.TabIndex = 0;
            this.lblFulltext.Text = "全文检索关键词：";
            this.lblFulltext.ThemeName = "TelerikMetroTouch";
            // 
            // tbIS
            // 
            this.tbIS.BackColor = System.Drawing.Color.Transparent;
            this.tbIS.Controls.Add(this.ucSearchAutoIndex1);
            this.tbIS.ItemSize = new System.Drawing.SizeF(77F, 29F);
            this.tbIS.Location = new System.Drawing.Point(5, 35);
            this.tbIS.Name = "tbIS";
            this.tbIS.Padding = new System.Windows.Forms.Padding(1);
            this.tbIS.Size = new System.Drawing.Size(223, 334);
            this.tbIS.Text = "索引查询";
            this.tbIS.ToolTipText = "根据索引输入内容进行查询";
            // 
            // ucSearchAutoIndex1
            // 
            this.ucSearchAutoIndex1.BackColor = System.Drawing.Color.White;
            this.ucSearchAutoIndex1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSearchAutoIndex1.Location = new System.Drawing.Point(1, 1);
            this.ucSearchAutoIndex1.Name = "ucSearchAutoIndex1";
            this.ucSearchAutoIndex1.Size = new System.Drawing.Size(221, 332);
            this.ucSearchAutoIndex1.TabIndex = 0;
            // 
            // tabGS
            // 
            this.tabGS.BackColor = System.Drawing.Color.Transparent;
            this.tabGS.ItemSize = new System.Drawing.SizeF(77F, 29F);
            this.tabGS.Location = new System.Drawing.Point(5, 35);
            this.tabGS.Name = "tabGS";
            this.tabGS.Padding = new System.Windows.Forms.Padding(1);
            this.tabGS.Size = new System.Drawing.Size(223, 437);
            this.tabGS.Text = "通用查询";
            this.tabGS.ToolTipText = "按文档的一般索引查询";
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.OldLace;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.panelMain.IsSplitterFixed = true;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            // 
            // panelMain.Panel1
            // 
            this.panelMain.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panelMain.Panel1.Controls.Add(this.radGroupBox3);
            this.panelMain.Panel1.Controls.Add(this.radGroupBox1);
            this.panelMain.Panel1.Controls.Add(this.btnClear);
            this.panelMain.Panel1.Controls.Add(this.btnSearch);
            // 
            // panelMain.Panel2
            // 
            this.panelMain.Panel2.Controls.Add(this.ucSearchResultView1);
            this.panelMain.Size = new System.Drawing.Size(946, 701);
            this.panelMain.SplitterDistance = 244;
            this.panelMain.SplitterWidth = 5;
            this.panelMain.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(9, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(217, 36);
            this.panel1.TabIndex = 17;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.Image = global::SeldeNor.Office.Properties.Resources.TJ_search;
            this.btnSearch.Location = new System.Drawing.Point(26, 654);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(85, 32);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "检索(&S)";
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.ThemeName = "TelerikMetroTouch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.BackColor = System.Drawing.Color.White;
            this.btnClear.Image = global::SeldeNor.Office.Properties.Resources.TJ_close;
            this.btnClear.Location = new System.Drawing.Point(129, 654);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(85, 32);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "清除(&C)";
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClear.ThemeName = "TelerikMetroTouch";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox3.Controls.Add(this.tabSearch);
            this.radGroupBox3.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox3.HeaderText = "查询方式";
            this.radGroupBox3.Location = new System.Drawing.Point(2, 128);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(236, 513);
            this.radGroupBox3.TabIndex = 2;
            this.radGroupBox3.Text = "查询方式";
            this.radGroupBox3.ThemeName = "TelerikMetroTouch";
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox1.Controls.Add(this.panel1);
            this.radGroupBox1.Controls.Add(this.rdbDocument);
            this.radGroupBox1.Controls.Add(this.rdbFolder);
            this.radGroupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox1.HeaderText = "文档类型";
            this.radGroupBox1.Location = new System.Drawing.Point(2, 4);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(236, 118);
            this.radGroupBox1.TabIndex = 1;
            this.radGroupBox1.Text = "文档类型";
            this.radGroupBox1.ThemeName = "TelerikMetroTouch";
            // 
            // rdbDocument
            // 
            this.rdbDocument.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdbDocument.Location = new System.Drawing.Point(12, 76);
            this.rdbDocument.Name = "rdbDocument";
            this.rdbDocument.Size = new System.Drawing.Size(105, 30);
            this.rdbDocument.TabIndex = 10;
            this.rdbDocument.Text = "档案";
            this.rdbDocument.ThemeName = "TelerikMetroTouch";
            this.rdbDocument.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rdbDocument.CheckStateChanged += new System.EventHandler(this.rdbDocument_CheckedChanged);
            // 
            // rdbFolder
            // 
            this.rdbFolder.Location = new System.Drawing.Point(121, 76);
            this.rdbFolder.Name = "rdbFolder";
            this.rdbFolder.Size = new System.Drawing.Size(105, 30);
            this.rdbFolder.TabIndex = 11;
            this.rdbFolder.TabStop = false;
            this.rdbFolder.Text = "全部";
            this.rdbFolder.ThemeName = "TelerikMetroTouch";
            this.rdbFolder.CheckStateChanged += new System.EventHandler(this.rdbFolder_CheckedChanged);
            // 
            // ucSearchResultView1
            // 
            this.ucSearchResultView1.CaptionText = "查询结果";
            this.ucSearchResultView1.CaptionVisible = true;
            this.ucSearchResultView1.CheckBoxColumnName = "FILE_ID";
            this.ucSearchResultView1.DataSource = null;
            this.ucSearchResultView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSearchResultView1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.ucSearchResultView1.IndexTemplateFilter = null;
            this.ucSearchResultView1.IsExecFullTextSearch = false;
            this.ucSearchResultView1.Location = new System.Drawing.Point(0, 0);
            this.ucSearchResultView1.Name = "ucSearchResultView1";
            this.ucSearchResultView1.Padding = new System.Windows.Forms.Padding(1);
            this.ucSearchResultView1.ShowCheckBoxColumn = false;
            this.ucSearchResultView1.Size = new System.Drawing.Size(695, 699);
            this.ucSearchResultView1.TabIndex = 0;
            this.ucSearchResultView1.UseSearchType = SeldeNor.Control.Search.enmSearchType.None;
            // 
            // imageListFolder
            // 
            this.imageListFolder.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_0.ImageStream")));
            this.imageListFolder.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFolder.Images.SetKeyName(0, "right.ico");
            this.imageListFolder.Images.SetKeyName(1, "File.ico");
            this.imageListFolder.Images.SetKeyName(2, "z.gif");
            this.imageListFolder.Images.SetKeyName(3, "folder_closed.ico");
            // 
            // CO_SearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.tsState);
            this.Name = "CO_SearchPanel";
            this.Size = new System.Drawing.Size(946, 726);
            this.tsState.ResumeLayout(false);
            this.tsState.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabSearch)).EndInit();
            this.tabSearch.ResumeLayout(false);
            this.tbFS.ResumeLayout(false);
            this.pnlFs.ResumeLayout(false);
            this.pnlFs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFulltext)).EndInit();
            this.tbIS.ResumeLayout(false);
            this.panelMain.Panel1.ResumeLayout(false);
            this.panelMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdbDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdbFolder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private Telerik.WinControls.UI.RadLabel radLabel1;
    }
}
