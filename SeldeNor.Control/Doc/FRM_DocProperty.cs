/*
 * Dialog for editing a document's properties. The general tab's control edits the
 * DocumentProperty. A second tab edits its index template, but only when the system edition grants
 * that right. Saving validates the input, merges both tabs' edits into documentProperty, then
 * writes the general info and the template through the proxies in that order. HasModify and
 * OperateSuccess record the outcome for the caller to read once the dialog closes.
 */
using System;
using SeldeNor.Control.Index;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Utility;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.Doc
{
	public class FRM_DocProperty : RadForm
	{
		private bool hasModify;
		private bool operateSuccess;
		private bool onlyModifyObject;
		private RadButton btnExit;
		private RadButton btnOK;
		private DocumentProperty documentProperty;
		private eShowElementCommonProperty showElementCommonProperty;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private RadPageView tabDoc;
		private RadPageViewPage tabDocInfo;
		private RadPageViewPage tabIndex;
		private CO_IndexTemplate ucDocAutoIndex;
		private TelerikMetroTouchTheme telerikMetroTouchTheme1;
		private CO_DocGerenalProPerty ucDocGerenalProPerty1;
		public FRM_DocProperty()
		{
			this.InitializeComponent();
		}
		public FRM_DocProperty(DocumentProperty property)
		{
			this.documentProperty = property;
			this.Text = property.Name + " 属性";
			this.InitializeComponent();
			// Without this edition right the index tab is removed and LoadIndexTemplate never
			// runs, so ucDocAutoIndex stays null; btnOK_Click checks for that null.
			bool flag = SeldeNor.OperateProxy.Rau.AU.CheckSystemEditionRight(SeldeNor.OperateProxy.Rau.eSystemEditionRight.支持索引模板);
			this.ucDocGerenalProPerty1.DocumentProperty = property;
			if (!flag)
			{
				this.tabDoc.Pages.Remove(this.tabIndex);
				return;
			}
			this.LoadIndexTemplate();
		}
		private void btnExit_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				ReturnMessage returnMessage = null;
				// At first this reflects only the general tab; it is widened below when the index
				// tab also changed.
				this.hasModify = this.ucDocGerenalProPerty1.HasModify;
				// On invalid input the dialog stays open and nothing is saved.
				if (!this.ucDocGerenalProPerty1.CheckInputError())
				{
					return;
				}
				this.documentProperty = this.ucDocGerenalProPerty1.DocumentProperty;
				if (this.ucDocAutoIndex != null && this.ucDocAutoIndex.HasModify)
				{
					this.hasModify = (this.ucDocGerenalProPerty1.HasModify || this.ucDocAutoIndex.HasModify);
					this.documentProperty.IndexTemplate = this.ucDocAutoIndex.IndexTemplate;
				}
				// With OnlyModifyObject set, the edits stay in documentProperty for the caller and
				// no proxy write happens, so operateSuccess keeps its previous value.
				if (this.documentProperty == null || this.onlyModifyObject)
				{
					base.Close();
					return;
				}
				// Set before the writes; a failing write resets it to false, shows the server
				// message and returns without closing, so the user can retry.
				this.operateSuccess = true;
				if (this.ucDocGerenalProPerty1.HasModify)
				{
					returnMessage = DocumentProxy.UpdateDocumentInfo(this.documentProperty);
					if (!returnMessage.ReturnResult)
					{
						this.operateSuccess = false;
						System.Windows.Forms.MessageBox.Show(returnMessage.Message);
						return;
					}
				}
				// The template is written whenever one is present, not only when the index tab
				// reports a change.
				if (this.documentProperty.IndexTemplate != null && !this.onlyModifyObject)
				{
					returnMessage = ObjectIndexTemplateProxy.UpdateObjectIndexTemplate(this.documentProperty.ID, this.documentProperty.IndexTemplate);
					if (!returnMessage.ReturnResult)
					{
						this.operateSuccess = false;
						System.Windows.Forms.MessageBox.Show(returnMessage.Message);
						return;
					}
				}
				base.Close();
			}
			catch (Exception ex)
			{
				// Any exception is shown and logged, and the form stays open.
				System.Windows.Forms.MessageBox.Show("处理文档属性时出现错误：" + ex.Message, "系统属性", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				Log.AddErrorLog("用户操作", "编辑文档属性", "FRM_DocProperty_v2_5_4_41-46-25-52", ex.Message);
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}
		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.tabDoc = new RadPageView();
			this.tabDocInfo = new RadPageViewPage();
			this.ucDocGerenalProPerty1 = new CO_DocGerenalProPerty();
			this.tabIndex = new RadPageViewPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnExit = new RadButton();
			this.btnOK = new RadButton();
			this.telerikMetroTouchTheme1 = new TelerikMetroTouchTheme();
			((System.ComponentModel.ISupportInitialize)this.tabDoc).BeginInit();
			this.tabDoc.SuspendLayout();
			((RadPageViewStripElement)this.tabDoc.GetChildAt(0)).StripButtons = ~StripViewButtons.None;
			this.tabDocInfo.SuspendLayout();
			this.ucDocGerenalProPerty1.HasModify = false;
			this.ucDocGerenalProPerty1.IsSearchType = false;
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.btnExit).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.btnOK).BeginInit();
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			base.SuspendLayout();
			this.tabDoc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabDoc.ItemSize = new System.Drawing.Size(120, 22);
			this.tabDoc.Location = new System.Drawing.Point(0, 0);
			this.tabDoc.Name = "tabDoc";
			this.tabDoc.SelectedPage = this.tabIndex;
			this.tabDoc.Size = new System.Drawing.Size(450, 426);
			this.tabDoc.TabIndex = 6;
			this.tabDoc.ThemeName = "TelerikMetroTouch";
			this.tabDoc.Controls.Add(this.tabDocInfo);
			this.tabDoc.Controls.Add(this.tabIndex);
			this.tabDoc.DefaultPage = this.tabDocInfo;
			this.tabDocInfo.ItemSize = new System.Drawing.SizeF(77f, 29f);
			this.tabDocInfo.Location = new System.Drawing.Point(5, 35);
			this.tabDocInfo.Name = "tabDocInfo";
			this.tabDocInfo.Padding = new System.Windows.Forms.Padding(3);
			this.tabDocInfo.Size = new System.Drawing.Size(440, 386);
			this.tabDocInfo.Text = "常规";
			this.tabDocInfo.Controls.Add(this.ucDocGerenalProPerty1);
			this.ucDocGerenalProPerty1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucDocGerenalProPerty1.DocumentProperty = null;
			this.ucDocGerenalProPerty1.Location = new System.Drawing.Point(3, 3);
			this.ucDocGerenalProPerty1.Name = "ucDocGerenalProPerty1";
			this.ucDocGerenalProPerty1.Size = new System.Drawing.Size(434, 380);
			this.ucDocGerenalProPerty1.TabIndex = 0;
			this.tabIndex.ItemSize = new System.Drawing.SizeF(77f, 29f);
			this.tabIndex.Location = new System.Drawing.Point(5, 35);
			this.tabIndex.Name = "tabIndex";
			this.tabIndex.Padding = new System.Windows.Forms.Padding(3);
			this.tabIndex.Size = new System.Drawing.Size(440, 386);
			this.tabIndex.Text = "索引模板";
			this.panel1.Controls.Add(this.btnExit);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 426);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(450, 38);
			this.panel1.TabIndex = 5;
			this.btnExit.Location = new System.Drawing.Point(257, 3);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(76, 32);
			this.btnExit.TabIndex = 4;
			this.btnExit.Text = "关闭(&C)";
			this.btnExit.ThemeName = "TelerikMetroTouch";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Image = Properties.Resources.TJ_delete;
			this.btnExit.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOK.Location = new System.Drawing.Point(111, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(76, 32);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "保存(&S)";
			this.btnOK.ThemeName = "TelerikMetroTouch";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnOK.Image = Properties.Resources.TJ_save;
			this.btnOK.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			base.RootElement.ApplyShapeToControl = true;
			base.ThemeName = "TelerikMetroTouch";
			base.CancelButton = this.btnExit;
			((System.Windows.Forms.Form)this).ClientSize = new System.Drawing.Size(450, 464);
			this.Controls.Add(this.tabDoc);
			this.Controls.Add(this.panel1);
			((System.Windows.Forms.Form)this).FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FRM_DocProperty";
			base.ShowIcon = false;
			((System.Windows.Forms.Form)this).StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)this.tabDoc).EndInit();
			this.tabDoc.ResumeLayout(false);
			this.tabDocInfo.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.btnExit).EndInit();
			((System.ComponentModel.ISupportInitialize)this.btnOK).EndInit();
			((System.ComponentModel.ISupportInitialize)this).EndInit();
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Uses the template already on documentProperty if there is one; otherwise it fetches the
		/// template by document ID and stores it there, so btnOK_Click later finds it on the
		/// property.
		/// </summary>
		private void LoadIndexTemplate()
		{
			bool flag = this.documentProperty.IndexTemplate == null;
			if (flag)
			{
				this.documentProperty.IndexTemplate = ObjectIndexTemplateProxy.GetObjectIndexTemplate(this.documentProperty.ID);
			}
			else
			{
				this.tabIndex.SuspendLayout();
			}
			this.ucDocAutoIndex = new CO_IndexTemplate();
			this.ucDocAutoIndex.IndexTemplate = this.documentProperty.IndexTemplate;
			this.ucDocAutoIndex.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucDocAutoIndex.Name = "ucDocAutoIndex";
			this.ucDocAutoIndex.FillIndexTemplateList();
			this.tabIndex.Controls.Add(this.ucDocAutoIndex);
			this.tabIndex.ResumeLayout();
		}
		public DocumentProperty DocumentProperty
		{
			get
			{
				return this.documentProperty;
			}
		}
		public bool HasModify
		{
			get
			{
				return this.hasModify;
			}
		}
		/// <summary>
		/// Must be set before the user saves, since btnOK_Click reads it to decide whether to
		/// write.
		/// </summary>
		public bool OnlyModifyObject
		{
			get
			{
				return this.onlyModifyObject;
			}
			set
			{
				this.onlyModifyObject = value;
			}
		}
		public bool OperateSuccess
		{
			get
			{
				return this.operateSuccess;
			}
		}
	}
}
