/*
 * Hosts three report controls on tab pages and initializes each child only when its tab is
 * selected. InitUserControl runs the selection handler for the current page under a wait cursor,
 * logging and displaying any exception; SelectedPageChanged repeats this for later switches. On
 * Load the index page is removed unless the edition grants either of two rights.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Entity;
using SeldeNor.Office.Report;
using SeldeNor.OperateProxy.Rau;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.Report
{
	public class CO_SystemReport : UserControl
	{
		private IContainer components;

		private RadPageView tabMain;

		private RadPageViewPage tpDateCount;

		private RadPageViewPage tpDocCount;

		private RadPageViewPage tpIndexCount;

		private CO_DataPlan ucDataPlan1;

		private CO_FolderAndDocReport ucfdReport1;

		private CO_IndexCountReport ucIndexCountReport1;

		public CO_SystemReport()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.tabMain = new Telerik.WinControls.UI.RadPageView();
			this.tpDateCount = new Telerik.WinControls.UI.RadPageViewPage();
			this.tpDocCount = new Telerik.WinControls.UI.RadPageViewPage();
			this.ucfdReport1 = new SeldeNor.Control.Report.CO_FolderAndDocReport();
			this.tpIndexCount = new Telerik.WinControls.UI.RadPageViewPage();
			this.ucIndexCountReport1 = new SeldeNor.Office.Report.CO_IndexCountReport();
			this.ucDataPlan1 = new SeldeNor.Control.Report.CO_DataPlan();
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
			this.tabMain.SuspendLayout();
			this.tpDocCount.SuspendLayout();
			this.tpIndexCount.SuspendLayout();
			this.tpDateCount.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabMain
			// 
			this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabMain.Controls.Add(this.tpDateCount);
			this.tabMain.Controls.Add(this.tpDocCount);
			this.tabMain.Controls.Add(this.tpIndexCount);
			this.tabMain.DefaultPage = this.tpDocCount;
			this.tabMain.ItemSize = new System.Drawing.Size(120, 24);
			this.tabMain.Location = new System.Drawing.Point(0, 0);
			this.tabMain.Margin = new System.Windows.Forms.Padding(0);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedPage = this.tpDateCount;
			this.tabMain.Size = new System.Drawing.Size(1062, 520);
			this.tabMain.TabIndex = 0;
			this.tabMain.ThemeName = "TelerikMetroTouch";
			this.tabMain.SelectedPageChanged += new System.EventHandler(this.tabMain_Selected);
			((Telerik.WinControls.UI.RadPageViewStripElement)this.tabMain.GetChildAt(0)).ItemFitMode = Telerik.WinControls.UI.StripViewItemFitMode.ShrinkAndFill;
			((Telerik.WinControls.UI.RadPageViewStripElement)this.tabMain.GetChildAt(0)).StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Top;
			((Telerik.WinControls.UI.RadPageViewStripElement)this.tabMain.GetChildAt(0)).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
			// 
			// tpDateCount
			// 
			this.tpDateCount.Margin = new System.Windows.Forms.Padding(0);
			this.tpDateCount.ItemSize = new System.Drawing.SizeF(374F, 29F);
			this.tpDateCount.Location = new System.Drawing.Point(5, 35);
			this.tpDateCount.Name = "tpDateCount";
			this.tpDateCount.Size = new System.Drawing.Size(1052, 480);
			this.tpDateCount.Text = "数据统计";
			this.tpDateCount.Controls.Add(this.ucDataPlan1);
			// 
			// tpDocCount
			// 
			this.tpDocCount.Margin = new System.Windows.Forms.Padding(0);
			this.tpDocCount.ItemSize = new System.Drawing.SizeF(343F, 29F);
			this.tpDocCount.Location = new System.Drawing.Point(5, 35);
			this.tpDocCount.Name = "tpDocCount";
			this.tpDocCount.Size = new System.Drawing.Size(1052, 480);
			this.tpDocCount.Text = "案卷(文件)统计";
			this.tpDocCount.Controls.Add(this.ucfdReport1);
			// 
			// ucfdReport1
			// 
			this.ucfdReport1.BackColor = System.Drawing.Color.White;
			this.ucfdReport1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucfdReport1.Location = new System.Drawing.Point(0, 0);
			this.ucfdReport1.Margin = new System.Windows.Forms.Padding(0);
			this.ucfdReport1.Name = "ucfdReport1";
			this.ucfdReport1.Size = new System.Drawing.Size(1052, 480);
			this.ucfdReport1.TabIndex = 0;
			// 
			// tpIndexCount
			// 
			this.tpIndexCount.Margin = new System.Windows.Forms.Padding(0);
			this.tpIndexCount.ItemSize = new System.Drawing.SizeF(343F, 29F);
			this.tpIndexCount.Location = new System.Drawing.Point(5, 35);
			this.tpIndexCount.Name = "tpIndexCount";
			this.tpIndexCount.Size = new System.Drawing.Size(1052, 480);
			this.tpIndexCount.Text = "索引统计";
			this.tpIndexCount.Controls.Add(this.ucIndexCountReport1);
			// 
			// ucIndexCountReport1
			// 
			this.ucIndexCountReport1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucIndexCountReport1.Location = new System.Drawing.Point(0, 0);
			this.ucIndexCountReport1.Margin = new System.Windows.Forms.Padding(0);
			this.ucIndexCountReport1.Name = "ucIndexCountReport1";
			this.ucIndexCountReport1.Size = new System.Drawing.Size(1052, 480);
			this.ucIndexCountReport1.TabIndex = 0;
			// 
			// ucDataPlan1
			// 
			this.ucDataPlan1.BackColor = System.Drawing.Color.White;
			this.ucDataPlan1.CaptionText = "条目";
			this.ucDataPlan1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucDataPlan1.Location = new System.Drawing.Point(0, 0);
			this.ucDataPlan1.Margin = new System.Windows.Forms.Padding(0);
			this.ucDataPlan1.Name = "ucDataPlan1";
			this.ucDataPlan1.Padding = new System.Windows.Forms.Padding(1);
			this.ucDataPlan1.Size = new System.Drawing.Size(1052, 480);
			this.ucDataPlan1.TabIndex = 0;
			// 
			// CO_SystemReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabMain);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "CO_SystemReport";
			this.Size = new System.Drawing.Size(1060, 518);
			this.Load += new System.EventHandler(this.CO_SystemReport_Load);
			((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
			this.tabMain.ResumeLayout(false);
			this.tpDocCount.ResumeLayout(false);
			this.tpIndexCount.ResumeLayout(false);
			this.tpDateCount.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		public void InitUserControl()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// The handler reads only tabMain.SelectedPage, so a null EventArgs is acceptable
				// here.
				tabMain_Selected(tabMain, null);
			}
			catch (Exception exception_)
			{
				SeldeNor.Utility.Log.AddErrorLog("SeldeNor.Office.Report", "CO_SystemReport", "InitUserControl", exception_.Message);
				MessageBox.Show("报表初始化失败！错误原因：" + exception_.Message, "ICR2005", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}
		private void HideTabsByEdition()
		{
			// With neither right granted, the index tab is removed; either one keeps it.
			bool noIndexRight = !AU.CheckSystemEditionRight(eSystemEditionRight.eOrganManage) && !AU.CheckSystemEditionRight(eSystemEditionRight.eBasic);
			if (noIndexRight)
			{
				this.tabMain.Pages.Remove(this.tpIndexCount);
			}
		}
		private void tabMain_Selected(object sender, EventArgs e)
		{
			// Returning to a tab runs its child's InitUserControl again.
			if (tabMain.SelectedPage == tpDocCount)
			{
				ucfdReport1.InitUserControl();
			}
			if (tabMain.SelectedPage == tpIndexCount)
			{
				ucIndexCountReport1.InitUserControl();
			}
			if (tabMain.SelectedPage == tpDateCount)
			{
				ucDataPlan1.InitUserControl();
			}
		}
		private void CO_SystemReport_Load(object sender, EventArgs e)
		{
			HideTabsByEdition();
		}
	}
}
