namespace SeldeNor.Control.DocBag
{
    partial class CO_DocumentBagList2View
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CO_DocumentBagList2View));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucPagerControl21 = new SeldeNor.Control.PageControl.UCPagerControl2();
            this.smallImageList = new System.Windows.Forms.ImageList(this.components);
            this.cMnuLocalDoc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRemoveDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSLine1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDocOutSF_Desktop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGotoFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.lsvDocument = new System.Windows.Forms.ListView();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.lblToolCaption = new System.Windows.Forms.ToolStripLabel();
            this.btnDocRemove = new System.Windows.Forms.ToolStripButton();
            this.btn1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDocView = new System.Windows.Forms.ToolStripButton();
            this.btnDocEmail = new System.Windows.Forms.ToolStripButton();
            this.btnDocOutput = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnDocOutSF = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDocOutPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDocOutJPG = new System.Windows.Forms.ToolStripMenuItem();
            this.btn3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnGotoFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnShowType = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuLargeIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGeneralInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIndexInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDocPro = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.cMnuLocalDoc.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lsvDocument, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucPagerControl21, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 48);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(785, 385);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // ucPagerControl21
            // 
            this.ucPagerControl21.BackColor = System.Drawing.Color.White;
            this.ucPagerControl21.DataSource = ((System.Collections.Generic.List<object>)(resources.GetObject("ucPagerControl21.DataSource")));
            this.ucPagerControl21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPagerControl21.Location = new System.Drawing.Point(0, 355);
            this.ucPagerControl21.Margin = new System.Windows.Forms.Padding(0);
            this.ucPagerControl21.Name = "ucPagerControl21";
            this.ucPagerControl21.PageCount = 0;
            this.ucPagerControl21.PageIndex = 1;
            this.ucPagerControl21.PageSize = 10;
            this.ucPagerControl21.Size = new System.Drawing.Size(785, 30);
            this.ucPagerControl21.StartIndex = 0;
            this.ucPagerControl21.TabIndex = 4;
            // 
            // smallImageList
            // 
            this.smallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.smallImageList.ImageSize = new System.Drawing.Size(32, 32);
            this.smallImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cMnuLocalDoc
            // 
            this.cMnuLocalDoc.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.cMnuLocalDoc.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cMnuLocalDoc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRemoveDoc,
            this.tsSLine1,
            this.mnuDocOutSF_Desktop,
            this.mnuGotoFolder,
            this.toolStripSeparator3,
            this.mnuSelectAll});
            this.cMnuLocalDoc.Name = "cMnuLocalDoc";
            this.cMnuLocalDoc.Size = new System.Drawing.Size(260, 120);
            this.cMnuLocalDoc.Opening += new System.ComponentModel.CancelEventHandler(this.cMnuLocalDoc_Opening);
            // 
            // mnuRemoveDoc
            // 
            this.mnuRemoveDoc.Image = global::SeldeNor.Control.Properties.Resources.TJ_Delete_doc;
            this.mnuRemoveDoc.Name = "mnuRemoveDoc";
            this.mnuRemoveDoc.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnuRemoveDoc.Size = new System.Drawing.Size(259, 26);
            this.mnuRemoveDoc.Text = "选定文档用箱打包";
            this.mnuRemoveDoc.Click += new System.EventHandler(this.btnDocRemove_Click);
            // 
            // tsSLine1
            // 
            this.tsSLine1.Name = "tsSLine1";
            this.tsSLine1.Size = new System.Drawing.Size(256, 6);
            // 
            // mnuDocOutSF_Desktop
            // 
            this.mnuDocOutSF_Desktop.Image = global::SeldeNor.Control.Properties.Resources.TJ_Output;
            this.mnuDocOutSF_Desktop.Name = "mnuDocOutSF_Desktop";
            this.mnuDocOutSF_Desktop.ShortcutKeys = System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control;
            this.mnuDocOutSF_Desktop.Size = new System.Drawing.Size(259, 26);
            this.mnuDocOutSF_Desktop.Text = "导出文件到桌面";
            this.mnuDocOutSF_Desktop.Click += new System.EventHandler(this.mnuDocOutSF_Desktop_Click);
            // 
            // mnuGotoFolder
            // 
            this.mnuGotoFolder.Image = global::SeldeNor.Control.Properties.Resources.TJ_Join;
            this.mnuGotoFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuGotoFolder.Name = "mnuGotoFolder";
            this.mnuGotoFolder.ShortcutKeys = System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Control;
            this.mnuGotoFolder.Size = new System.Drawing.Size(259, 26);
            this.mnuGotoFolder.Text = "归入目录";
            this.mnuGotoFolder.Click += new System.EventHandler(this.btnGotoFolder_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(256, 6);
            // 
            // mnuSelectAll
            // 
            this.mnuSelectAll.Image = global::SeldeNor.Control.Properties.Resources.TJ_selectAll;
            this.mnuSelectAll.Name = "mnuSelectAll";
            this.mnuSelectAll.ShortcutKeys = System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control;
            this.mnuSelectAll.Size = new System.Drawing.Size(259, 26);
            this.mnuSelectAll.Text = "全选";
            this.mnuSelectAll.Click += new System.EventHandler(this.mnuSelectAll_Click);
            // 
            // lsvDocument
            // 
            this.lsvDocument.AllowDrop = true;
            this.lsvDocument.ContextMenuStrip = this.cMnuLocalDoc;
            this.lsvDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvDocument.FullRowSelect = true;
            this.lsvDocument.HideSelection = false;
            this.lsvDocument.Location = new System.Drawing.Point(3, 3);
            this.lsvDocument.Name = "lsvDocument";
            this.lsvDocument.ShowItemToolTips = true;
            this.lsvDocument.Size = new System.Drawing.Size(779, 349);
            this.lsvDocument.SmallImageList = this.smallImageList;
            this.lsvDocument.TabIndex = 3;
            this.lsvDocument.UseCompatibleStateImageBehavior = false;
            this.lsvDocument.View = System.Windows.Forms.View.Details;
            this.lsvDocument.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvDocument.DoubleClick += new System.EventHandler(this.lsvDocument_DoubleClick);
            // 
            // tsMain
            // 
            this.tsMain.BackColor = System.Drawing.SystemColors.Window;
            this.tsMain.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblToolCaption,
            this.btnDocRemove,
            this.btn1,
            this.btnDocView,
            this.btnDocEmail,
            this.btnDocOutput,
            this.btn3,
            this.btnGotoFolder,
            this.toolStripSeparator1,
            this.btnShowType,
            this.toolStripSeparator2,
            this.btnDocPro});
            this.tsMain.Location = new System.Drawing.Point(1, 21);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(785, 27);
            this.tsMain.TabIndex = 15;
            this.tsMain.Text = "toolStrip1";
            // 
            // lblToolCaption
            // 
            this.lblToolCaption.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold);
            this.lblToolCaption.Name = "lblToolCaption";
            this.lblToolCaption.Size = new System.Drawing.Size(79, 24);
            this.lblToolCaption.Text = "文档箱操作";
            // 
            // btnDocRemove
            // 
            this.btnDocRemove.Image = global::SeldeNor.Control.Properties.Resources.TJ_Delete_doc;
            this.btnDocRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDocRemove.Name = "btnDocRemove";
            this.btnDocRemove.Size = new System.Drawing.Size(61, 24);
            this.btnDocRemove.Text = "装箱";
            this.btnDocRemove.ToolTipText = "选取要装箱的文档，按下此钮";
            this.btnDocRemove.Click += new System.EventHandler(this.btnDocRemove_Click);
            // 
            // btn1
            // 
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(6, 27);
            // 
            // btnDocView
            // 
            this.btnDocView.Image = global::SeldeNor.Control.Properties.Resources.TJ_check;
            this.btnDocView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDocView.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.btnDocView.Name = "btnDocView";
            this.btnDocView.Size = new System.Drawing.Size(61, 24);
            this.btnDocView.Text = "查看";
            this.btnDocView.ToolTipText = "查看选中的文档";
            this.btnDocView.Click += new System.EventHandler(this.btnDocView_Click);
            // 
            // btnDocEmail
            // 
            this.btnDocEmail.Image = global::SeldeNor.Control.Properties.Resources.TJ_new_email;
            this.btnDocEmail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDocEmail.Name = "btnDocEmail";
            this.btnDocEmail.Size = new System.Drawing.Size(61, 24);
            this.btnDocEmail.Text = "邮件";
            this.btnDocEmail.ToolTipText = "准备邮件发送，步骤：增加文档、编辑、再发送";
            this.btnDocEmail.Click += new System.EventHandler(this.btnDocEmail_Click);
            // 
            // btnDocOutput
            // 
            this.btnDocOutput.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDocOutSF,
            this.btnDocOutPDF,
            this.btnDocOutJPG});
            this.btnDocOutput.Image = global::SeldeNor.Control.Properties.Resources.TJ_Output;
            this.btnDocOutput.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDocOutput.Name = "btnDocOutput";
            this.btnDocOutput.Size = new System.Drawing.Size(70, 24);
            this.btnDocOutput.Text = "导出";
            this.btnDocOutput.ToolTipText = "导出文件到指定位置";
            this.btnDocOutput.Visible = false;
            // 
            // btnDocOutSF
            // 
            this.btnDocOutSF.Name = "btnDocOutSF";
            this.btnDocOutSF.Size = new System.Drawing.Size(148, 24);
            this.btnDocOutSF.Text = "原格式文档";
            this.btnDocOutSF.Click += new System.EventHandler(this.btnDocOutSF_Click);
            // 
            // btnDocOutPDF
            // 
            this.btnDocOutPDF.Image = global::SeldeNor.Control.Properties.Resources.TJ_OutPDF;
            this.btnDocOutPDF.Name = "btnDocOutPDF";
            this.btnDocOutPDF.Size = new System.Drawing.Size(148, 24);
            this.btnDocOutPDF.Text = "PDF文档";
            this.btnDocOutPDF.Click += new System.EventHandler(this.btnDocOutPDF_Click);
            // 
            // btnDocOutJPG
            // 
            this.btnDocOutJPG.Image = global::SeldeNor.Control.Properties.Resources.TJ_OutJPG;
            this.btnDocOutJPG.Name = "btnDocOutJPG";
            this.btnDocOutJPG.Size = new System.Drawing.Size(148, 24);
            this.btnDocOutJPG.Text = "JPG图像";
            this.btnDocOutJPG.Click += new System.EventHandler(this.btnDocOutJPG_Click);
            // 
            // btn3
            // 
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(6, 27);
            // 
            // btnGotoFolder
            // 
            this.btnGotoFolder.Image = global::SeldeNor.Control.Properties.Resources.TJ_Join;
            this.btnGotoFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGotoFolder.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.btnGotoFolder.Name = "btnGotoFolder";
            this.btnGotoFolder.Size = new System.Drawing.Size(89, 24);
            this.btnGotoFolder.Text = "归入目录";
            this.btnGotoFolder.ToolTipText = "选取要归入文档目录的目录树节点（请注意查看目录树），按下此钮：";
            this.btnGotoFolder.Click += new System.EventHandler(this.btnGotoFolder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // btnShowType
            // 
            this.btnShowType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLargeIcon,
            this.mnuGeneralInfo,
            this.mnuIndexInfo});
            this.btnShowType.Image = global::SeldeNor.Control.Properties.Resources.TJ_TOP1;
            this.btnShowType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowType.Name = "btnShowType";
            this.btnShowType.Size = new System.Drawing.Size(70, 24);
            this.btnShowType.Text = "显示";
            this.btnShowType.DropDownOpening += new System.EventHandler(this.btnShowType_DropDownOpening);
            // 
            // mnuLargeIcon
            // 
            this.mnuLargeIcon.Name = "mnuLargeIcon";
            this.mnuLargeIcon.Size = new System.Drawing.Size(134, 24);
            this.mnuLargeIcon.Text = "大图标";
            this.mnuLargeIcon.Click += new System.EventHandler(this.mnuLargeIcon_Click);
            // 
            // mnuGeneralInfo
            // 
            this.mnuGeneralInfo.Name = "mnuGeneralInfo";
            this.mnuGeneralInfo.Size = new System.Drawing.Size(134, 24);
            this.mnuGeneralInfo.Text = "常规信息";
            this.mnuGeneralInfo.Click += new System.EventHandler(this.mnuGeneralInfo_Click);
            // 
            // mnuIndexInfo
            // 
            this.mnuIndexInfo.Name = "mnuIndexInfo";
            this.mnuIndexInfo.Size = new System.Drawing.Size(134, 24);
            this.mnuIndexInfo.Text = "管理信息";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // btnDocPro
            // 
            this.btnDocPro.Image = global::SeldeNor.Control.Properties.Resources.TJ_TOP51;
            this.btnDocPro.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDocPro.Name = "btnDocPro";
            this.btnDocPro.Size = new System.Drawing.Size(61, 24);
            this.btnDocPro.Text = "属性";
            this.btnDocPro.ToolTipText = "文档箱属性";
            this.btnDocPro.Click += new System.EventHandler(this.btnDocPro_Click);
            // 
            // caption
            // 
            this.caption.Size = new System.Drawing.Size(785, 20);
            // 
            // CO_DocumentBagList2View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AllowDrop = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tsMain);
            this.Name = "CO_DocumentBagList2View";
            this.Size = new System.Drawing.Size(787, 434);
            this.Load += new System.EventHandler(this.CO_DocumentBagListView_Load);
            this.Controls.SetChildIndex(this.caption, 0);
            this.Controls.SetChildIndex(this.tsMain, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.cMnuLocalDoc.ResumeLayout(false);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
