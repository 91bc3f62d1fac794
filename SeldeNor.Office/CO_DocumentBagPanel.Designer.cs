namespace SeldeNor.Office
{
	using SeldeNor.Entity.FolderAndDocument;
	using SeldeNor.OperateProxy;
	using SeldeNor.OperateProxy.EventArgs;
	using SeldeNor.OperateProxy.FolderAndDocument;
	using SeldeNor.Utility;
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Windows.Forms;

	public class CO_DocumentBagPanel : UserControl
	{
		private IContainer components;
		private ToolStripProgressBar btnProgressBar;
		private ToolStripLabel lblDocsCount;
		private ToolStripLabel lblDocumentBag;
		private SplitContainer panelMain;
		private ToolStripLabel toolStripLabel1;
		private ToolStripLabel toolStripLabel7;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripButton tsBtnMiniature;
		private ToolStripButton tsBtnNoMiniature;
		private ToolStripLabel tsLabElement;
		private ToolStripLabel tsLabElementCount;
		private ToolStripLabel tsLabFolder;
		private ToolStripLabel tsLabLayout;
		private ToolStripLabel tsLabSelectFolder;
		private ToolStripSeparator tsSpace1;
		private ToolStrip tsState;
		private ToolStripLabel txtDocsCount;
		private ToolStripLabel txtDocumentBagName;

		private SeldeNor.Control.DocBag.CO_DocumentBag ucDocumentBag1;
		private SeldeNor.Control.DocBag.CO_DocumentBagList2View ucDocumentBagListView1;

		public delegate void ChangingMenu(object sender, enmObjectType objectType);

		public event ChangingMenu ChangingMenuEvent;
		public event SeldeNor.Control.Folder_GotoSelectFolder GotoSelectFolder
		{
			add
			{
				this.ucDocumentBagListView1.GotoSelectFolder += value;
			}
			remove
			{
				this.ucDocumentBagListView1.GotoSelectFolder -= value;
			}
		}

		public CO_DocumentBagPanel()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.ucDocumentBagListView1 = new SeldeNor.Control.DocBag.CO_DocumentBagList2View();
			this.tsState = new ToolStrip();
			this.lblDocumentBag = new ToolStripLabel();
			this.txtDocumentBagName = new ToolStripLabel();
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.lblDocsCount = new ToolStripLabel();
			this.txtDocsCount = new ToolStripLabel();
			this.toolStripSeparator7 = new ToolStripSeparator();
			this.btnProgressBar = new ToolStripProgressBar();
			this.tsBtnMiniature = new ToolStripButton();
			this.tsBtnNoMiniature = new ToolStripButton();
			this.toolStripLabel7 = new ToolStripLabel();
			this.ucDocumentBag1 = new SeldeNor.Control.DocBag.CO_DocumentBag();
			this.tsSpace1 = new ToolStripSeparator();
			this.tsLabLayout = new ToolStripLabel();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.tsLabElement = new ToolStripLabel();
			this.tsLabElementCount = new ToolStripLabel();
			this.toolStripSeparator10 = new ToolStripSeparator();
			this.toolStripLabel1 = new ToolStripLabel();
			this.tsLabFolder = new ToolStripLabel();
			this.tsLabSelectFolder = new ToolStripLabel();
			this.panelMain = new SplitContainer();
			this.tsState.SuspendLayout();
			this.panelMain.Panel1.SuspendLayout();
			this.panelMain.Panel2.SuspendLayout();
			this.panelMain.SuspendLayout();
			base.SuspendLayout();

			this.ucDocumentBagListView1.AfterSelect += this.DocumentBagList_AfterSelect;

			this.ucDocumentBagListView1.AllowDrop = true;
			this.ucDocumentBagListView1.Dock = DockStyle.Fill;
			this.ucDocumentBagListView1.DocumentBagPro = null;
			this.ucDocumentBagListView1.IsShowToolbar = true;
			this.ucDocumentBagListView1.ListViewType = SeldeNor.Control.enmDocListView.SelectSmallIcon;
			this.ucDocumentBagListView1.Location = new System.Drawing.Point(0, 0);
			this.ucDocumentBagListView1.Padding = new Padding(1);
			this.ucDocumentBagListView1.ToolbarCaption = "档案袋";
			this.ucDocumentBagListView1.CaptionText = "文档列表";
			this.ucDocumentBagListView1.CaptionVisible = false;

			this.ucDocumentBagListView1.AddedListItem += this.AddListItemName;
			this.ucDocumentBagListView1.Name = "ucDocumentBagListView1";
			this.ucDocumentBagListView1.Size = new System.Drawing.Size(520, 493);
			this.ucDocumentBagListView1.TabIndex = 0;

			ToolStripItem[] items = new ToolStripItem[]{ lblDocumentBag, txtDocumentBagName, toolStripSeparator6, lblDocsCount, txtDocsCount, toolStripSeparator7, btnProgressBar, tsBtnMiniature, tsBtnNoMiniature, toolStripLabel7};

			this.tsState.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tsState.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;

			this.tsState.Items.AddRange(items);

			this.tsState.Location = new System.Drawing.Point(0, 495);
			this.tsState.Name = "tsState";
			this.tsState.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tsState.Size = new System.Drawing.Size(755, 25);
			this.tsState.TabIndex = 13;
			this.tsState.Text = "toolStrip1";

			this.lblDocumentBag.Name = "lblDocumentBag";
			this.lblDocumentBag.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDocumentBag.Size = new System.Drawing.Size(53, 22);
			this.lblDocumentBag.Text = "档案袋  ";

			this.txtDocumentBagName.Name = "txtDocumentBagName";
			this.txtDocumentBagName.Size = new System.Drawing.Size(65, 22);
			this.txtDocumentBagName.Text = "toolStripLabel4";

			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);

			this.lblDocsCount.Name = "lblDocsCount";
			this.lblDocsCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblDocsCount.Size = new System.Drawing.Size(59, 22);
			this.lblDocsCount.Text = "文件总数: ";

			this.txtDocsCount.Margin = new Padding(0, 1, 4, 2);
			this.txtDocsCount.Name = "txtDocsCount";
			this.txtDocsCount.Size = new System.Drawing.Size(11, 22);
			this.txtDocsCount.Text = "0";

			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			

			this.btnProgressBar.AutoSize = false;
			this.btnProgressBar.Name = "btnProgressBar";
			this.btnProgressBar.Size = new System.Drawing.Size(450, 22);
			this.btnProgressBar.Style = ProgressBarStyle.Marquee;
			this.btnProgressBar.Visible = false;

			this.tsBtnMiniature.Alignment = ToolStripItemAlignment.Right;
			this.tsBtnMiniature.Checked = true;
			this.tsBtnMiniature.CheckState = CheckState.Checked;
			this.tsBtnMiniature.DisplayStyle = ToolStripItemDisplayStyle.Image;

			this.tsBtnMiniature.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnMiniature.Name = "tsBtnMiniature";
			this.tsBtnMiniature.Size = new System.Drawing.Size(23, 22);
			this.tsBtnMiniature.ToolTipText = @"大图标";
			this.tsBtnMiniature.Image = Properties.Resources.miniature;

			this.tsBtnMiniature.Click += this.tsBtnMiniature_Click;
			this.tsBtnNoMiniature.Alignment = ToolStripItemAlignment.Right;
			this.tsBtnNoMiniature.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tsBtnNoMiniature.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnNoMiniature.Name = "tsBtnNoMiniature";
			this.tsBtnNoMiniature.Size = new System.Drawing.Size(23, 22);
			this.tsBtnNoMiniature.ToolTipText = @"小图标";

			this.tsBtnNoMiniature.Image = Properties.Resources.nominiature;
			this.tsBtnNoMiniature.Click += this.tsBtnNoMiniature_Click;
			
			this.toolStripLabel7.Alignment = ToolStripItemAlignment.Right;
			this.toolStripLabel7.Name = "toolStripLabel7";
			this.toolStripLabel7.Size = new System.Drawing.Size(35, 22);
			this.toolStripLabel7.Text = @" 视图: ";

			this.ucDocumentBag1.Dock = DockStyle.Fill;
			this.ucDocumentBag1.Location = new System.Drawing.Point(0, 0);
			this.ucDocumentBag1.Name = "ucDocumentBag1";
			this.ucDocumentBag1.Padding = new Padding(1);
			this.ucDocumentBag1.Size = new System.Drawing.Size(227, 493);
			this.ucDocumentBag1.TabIndex = 0;

			this.ucDocumentBag1.CaptionText = @"档案袋列表";
			this.ucDocumentBag1.CaptionVisible = true;

			this.ucDocumentBag1.AfterAdd += this.ListViewDataBind;
			this.ucDocumentBag1.AfterDelete += this.CO_DocumentBag_AfterDelete;
			this.ucDocumentBag1.AfterSelect += this.CO_DocumentBag_AfterSelect;
			
			this.tsSpace1.Name = "tsSpace1";
			this.tsSpace1.Size = new System.Drawing.Size(6, 25);

			this.tsLabLayout.Alignment = ToolStripItemAlignment.Right;
			this.tsLabLayout.Name = "tsLabLayout";
			this.tsLabLayout.Size = new System.Drawing.Size(35, 22);
			this.tsLabLayout.Text = "布局: ";

			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);

			this.tsLabElement.Name = "tsLabElement";
			this.tsLabElement.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tsLabElement.Size = new System.Drawing.Size(59, 22);
			this.tsLabElement.Text = "档案袋总数: ";

			this.tsLabElementCount.Margin = new Padding(0, 1, 4, 2);
			this.tsLabElementCount.Name = "tsLabElementCount";
			this.tsLabElementCount.Size = new System.Drawing.Size(11, 22);
			this.tsLabElementCount.Text = "0";

			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);

			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(89, 22);
			this.toolStripLabel1.Text = "当前选择路径: ";

			this.tsLabFolder.Name = "tsLabFolder";
			this.tsLabFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tsLabFolder.Size = new System.Drawing.Size(35, 22);
			this.tsLabFolder.Text = @"请选择: ";

			this.tsLabSelectFolder.Name = "tsLabSelectFolder";
			this.tsLabSelectFolder.Size = new System.Drawing.Size(95, 22);
			this.tsLabSelectFolder.Text = "toolStripLabel1";
			

			this.panelMain.FixedPanel = FixedPanel.Panel1;
			this.panelMain.Location = new System.Drawing.Point(0, 0);
			this.panelMain.BorderStyle = BorderStyle.FixedSingle;
			this.panelMain.Name = "panelMain";
			this.panelMain.Panel1.Controls.Add(this.ucDocumentBag1);
			this.panelMain.Panel2.Controls.Add(this.ucDocumentBagListView1);
			this.panelMain.Size = new System.Drawing.Size(755, 495);
			this.panelMain.SplitterDistance = 229;
			this.panelMain.TabIndex = 14;
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.tsState);
			
			this.Name = "CO_DocumentBagPanel";
			this.Size = new System.Drawing.Size(755, 520);

			this.tsState.ResumeLayout(false);
			this.tsState.PerformLayout();
			this.panelMain.Panel1.ResumeLayout(false);
			this.panelMain.Panel2.ResumeLayout(false);
			this.panelMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		public void InitUserControl(ColumnHeader[] columnHeaders)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.ucDocumentBag1.InitUserControl();
				this.ucDocumentBagListView1.ViewColumnHeader = columnHeaders;
				this.ucDocumentBagListView1.IsShowToolbar = true;
				this.ucDocumentBagListView1.CaptionVisible = true;
			}
			catch (Exception exception)
			{
				MessageBox.Show("[档案袋树]窗口控件初始化错误 :\r\n\r\n" + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Log.AddErrorLog("SeldeNor.Office.UCDocumentPanel.Notepad.IniUserControl()", "Initialize", "Error", exception.Message);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		public void LoadListView()
		{
			DocumentBag docBagInfo;
			
			try
			{
				this.Cursor = Cursors.WaitCursor;
				if (this.ucDocumentBag1.SelectedDocumentBag != null)
				{
					this.btnProgressBar.Visible = true;
					this.ucDocumentBag1.SelectedDocumentBag.RemoveAllDocuments();

					// 加载档案袋信息
					if (this.ucDocumentBag1.SelectedDocumentBag.DocBagType == enmDocumentBagType.Regular)
					{
						docBagInfo = DocumentBagProxy.GetDocBagInfo(this.ucDocumentBag1.SelectedDocumentBag.ID);
					}
					else // 否则从系统档案袋读取 
					{
						docBagInfo = DocumentBagProxy.GetSystemDocBagInfo(this.ucDocumentBag1.SelectedDocumentBag);
					}

					//显示进度
					if (docBagInfo.DocumentsCount > 0)
					{
						this.btnProgressBar.Maximum = docBagInfo.DocumentsCount;
						this.btnProgressBar.Value = 1;
					}

					//数据绑定
					this.ucDocumentBagListView1.DocumentBagPro = docBagInfo;

					this.txtDocumentBagName.Text = docBagInfo.Name;
					this.txtDocsCount.Text = docBagInfo.DocumentsCount.ToString();

					this.btnProgressBar.Visible = false;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("档案袋列表窗体加载错误 :\r\n\r\n" + exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Log.AddErrorLog("SeldeNor.Office.UCDocumentPanel.Notepad.LoadTreeViewList()", "Initialize", "清理脚本或存储过程来加载文档集合", exception.Message);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		
		private void AddListItemName()
		{
			bool b = this.btnProgressBar.Value < this.btnProgressBar.Maximum;
			
			if (b)
			{
				this.btnProgressBar.Value++;
			}
		}
		
		private void DocumentBagList_AfterSelect(object sender, SeldeNor.OperateProxy.EventArgs.ElementEventArgs e)
		{
			bool b = this.ChangingMenuEvent != null;
			
			if (b)
			{
				this.ChangingMenuEvent(sender, enmObjectType.Document); //切换菜单
			}
		}

		private void CO_DocumentBag_AfterSelect(object sender, ElementEventArgs e)
		{
			this.LoadListView();

			bool b = this.ChangingMenuEvent != null;
			
			if (b)
			{
				this.ChangingMenuEvent(sender, enmObjectType.DocBag); //切换菜单
			}
		}

		private void CO_DocumentBag_AfterDelete(object sender, ElementEventArgs e)
		{
			this.CO_DocumentBag_AfterSelect(null, e);
		}
		
		private void ListViewDataBind(object sender, ElementEventArgs e)
		{
			this.LoadListView();

			bool b = this.ChangingMenuEvent != null;

			if (b)
			{
				this.ChangingMenuEvent(sender, e.ElementObject.ObjectType);
			}
		}
		
		private void label3_MouseLeave(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}
		
		private void label3_MouseMove(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Hand;
		}
		
		private void toolStripLabel7_Click(object sender, System.EventArgs e)
		{
			Process.Start(@"http://help.example/FileMSHelp/doc/index.htm");
		}
		
		private void tsBtnMiniature_Click(object sender, System.EventArgs e)
		{
			bool b = this.tsBtnMiniature.Checked;

			if (b)
			{
				this.tsBtnNoMiniature_Click(sender, e);
			}
			else
			{
				this.tsBtnNoMiniature.Checked = false;
				this.tsBtnMiniature.Checked = true;
				this.panelMain.Panel1Collapsed = false;
				this.panelMain.Panel2Collapsed = false;
			}
		}
		
		private void tsBtnNoMiniature_Click(object sender, System.EventArgs e)
		{
			bool b = this.tsBtnNoMiniature.Checked;

			if (b)
			{
				this.tsBtnMiniature_Click(sender, e);
			}
			else
			{
				this.tsBtnMiniature.Checked = false;
				this.tsBtnNoMiniature.Checked = true;
				panelMain.Panel1Collapsed = true; //收缩左窗体
				this.panelMain.Panel2Collapsed = false;
			}
		}
	}
}
