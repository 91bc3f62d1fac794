/*
 * Handles the toolbar buttons and menu openings of a folder and document list pane. Each button
 * acts on the loaded folder (parentFolder) or the selected document, usually through a modal
 * dialog or a helper. It then redraws part of the pane with FullFolderProperty, FullDocumentInfo,
 * ShowDocumentIndex or mnuRefresh_Click. The view-type dropdown and the local-document context
 * menu rebuild their submenus from proxy data each time they open, and enable or check items
 * according to the current selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Control.Doc;
using SeldeNor.Control.Pane;
using SeldeNor.Control.Report;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Rau;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Utility;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.Doc
{
	public partial class CO_FolderDocListView : BasePane
	{
		/// <summary>
		/// Opens the sort dialog rooted at the loaded folder, then refreshes. It does nothing when
		/// no folder is loaded.
		/// </summary>
		private void btnDocSoft_Click(object sender, EventArgs e)
		{
			if (this.parentFolder != null)
			{
				FRM_DocSortSet fRM_DocSortSet = new FRM_DocSortSet();
				fRM_DocSortSet.RootFolder = this.parentFolder;
				fRM_DocSortSet.ShowDialog();
				fRM_DocSortSet.Dispose();
				// The refresh runs only after the modal dialog returns, so the list reloads with
				// whatever ordering was saved.
				this.mnuRefresh_Click(sender, e);
			}
		}

		private void btnModifyIndex_Click(object sender, EventArgs e)
		{
			if (this.SelectedDocument != null)
			{
				// The document is indexed first, so ShowDocumentIndex redraws the index panel from
				// the updated document.
				DocumentHelper.IndexDocument(this.SelectedDocument);
				this.ShowDocumentIndex();
			}
		}

		private void btnModifyFolderPro_Click(object sender, EventArgs e)
		{
			if (this.parentFolder == null)
			{
				return;
			}
			// This passes true, false, while btnModifyFolderIndex_Click passes false, true. A null
			// result skips the update entirely.
			FolderProperty folderProperty = FolderHelper.ModifyFolderProperty(this.parentFolder, true, false);
			if (folderProperty != null)
			{
				// Color and Name are copied onto the cached folder before FullFolderProperty
				// redraws from it.
				this.parentFolder.Color = folderProperty.Color;
				this.parentFolder.Name = folderProperty.Name;
				this.FullFolderProperty();
			}
		}

		private void btnModifyFolderIndex_Click(object sender, EventArgs e)
		{
			FolderProperty folderProperty = null;
			if (this.parentFolder != null)
			{
				folderProperty = FolderHelper.ModifyFolderProperty(this.parentFolder, false, true);
			}
			// Unlike btnModifyFolderProperty_Click, nothing is copied back to parentFolder; a
			// non-null result only triggers the redraw.
			if (folderProperty != null)
			{
				this.FullFolderProperty();
			}
		}

		private void btnModifyInfo_Click(object sender, EventArgs e)
		{
			if (this.SelectedDocument == null)
			{
				return;
			}
			// The old color is kept so that FullDocumentInfo reruns only when the dialog changed
			// the color.
			Color color = this.SelectedDocument.Color;
			this.SelectedDocument.PathString = this.parentFolder.PathString;
			FRM_DocInfo fRM_DocInfo = new FRM_DocInfo(this.SelectedDocument);
			fRM_DocInfo.ShowDialog();
			fRM_DocInfo.Dispose();
			if (!fRM_DocInfo.HasModify)
			{
				return;
			}
			DocumentProperty document = fRM_DocInfo.Document;
			// The first selected list item takes the edited name and document object before the
			// full refresh.
			this.lsvDocument.SelectedItems[0].Text = document.Name;
			if (color != fRM_DocInfo.Document.Color)
			{
				this.FullDocumentInfo();
			}
			this.lsvDocument.SelectedItems[0].Tag = document;
			this.mnuRefresh_Click(null, null);
		}

		private void btnPrintIndex_Click(object sender, EventArgs e)
		{
			FRM_Report_Index fRM_Report_Index = null;
			// The index report opens only for a selected document that has an index template.
			bool flag = this.SelectedDocument != null && this.SelectedDocument.IndexTemplate != null;
			if (flag)
			{
				fRM_Report_Index = new FRM_Report_Index(this.SelectedDocument);
				fRM_Report_Index.ShowDialog();
				fRM_Report_Index.Dispose();
			}
		}

		private void btnShowType_DropDownOpening(object sender, EventArgs e)
		{
			// The index submenu is shown only when the edition grants the document index right.
			// When it is hidden, its old items are left as they were.
			bool bool_ = AU.CheckSystemEditionRight(eSystemEditionRight.DocumentIndex);
			this.mnuIndexInfo.Visible = bool_;
			if (bool_)
			{
				// Items are cleared and rebuilt on every opening. Each item's Name holds a
				// template ID, and its click goes to IndexTemplateMenuItem_Click.
				this.mnuIndexInfo.DropDownItems.Clear();
				IndexTemplateList indexTemplateList = IndexTemplateProxy.GetAllIndexTemplates();
				ToolStripMenuItem toolStripMenuItem = null;
				for (int num2 = 0; num2 < indexTemplateList.Length; num2++)
				{
					toolStripMenuItem = new ToolStripMenuItem();
					toolStripMenuItem.Name = indexTemplateList[num2].ID;
					toolStripMenuItem.Size = new Size(152, 22);
					toolStripMenuItem.Text = indexTemplateList[num2].Name;
					toolStripMenuItem.Click += this.IndexTemplateMenuItem_Click;
					toolStripMenuItem.Tag = Module1.Cmile_96_E2F0622090<string>(1822976626u);
					// The item whose ID equals indexTemplateId is checked, and every other item is
					// unchecked.
					bool flag = indexTemplateList[num2].ID == this.indexTemplateId;
					if (flag)
					{
						toolStripMenuItem.Checked = true;
						toolStripMenuItem.CheckState = CheckState.Checked;
					}
					else
					{
						toolStripMenuItem.CheckState = CheckState.Unchecked;
					}
					this.mnuIndexInfo.DropDownItems.Add(toolStripMenuItem);
				}
			}
			// Runs whether or not the index right is granted.
			this.SetFolderDocListViewType();
		}

		private void cMnuLocalDoc_Opening(object sender, CancelEventArgs e)
		{
			try
			{
				try
				{
					// Shows the wait cursor; the outer finally restores the default cursor even
					// when an exception is caught.
					this.Cursor = Cursors.WaitCursor;
					{
						this.mnuUdDocBagManage.DropDownItems.Clear();
						// The bag submenu is rebuilt on each opening. Each bag's check state comes
						// from a per-bag IsExistDocument query for the selected document. With no
						// selection, every bag is unchecked.
						List<DocumentBag> allUserDefineDocBagInfoNoContainDocs = DocumentBagProxy.GetAllUserDefineDocBagInfoNoContainDocs();
						ToolStripMenuItem toolStripMenuItem = null;
						if (allUserDefineDocBagInfoNoContainDocs.Count != 0)
						{
							for (int num2 = 0; num2 < allUserDefineDocBagInfoNoContainDocs.Count; num2++)
							{
								toolStripMenuItem = new ToolStripMenuItem();
								toolStripMenuItem.Checked = true;
								toolStripMenuItem.CheckOnClick = true;
								toolStripMenuItem.CheckState = (this.SelectedDocument != null && DocumentBagProxy.IsExistDocument(this.SelectedDocument.ID, allUserDefineDocBagInfoNoContainDocs[num2].ID)) ? CheckState.Checked : CheckState.Unchecked;
								toolStripMenuItem.Name = allUserDefineDocBagInfoNoContainDocs[num2].ID;
								toolStripMenuItem.Size = new Size(152, 22);
								toolStripMenuItem.Text = allUserDefineDocBagInfoNoContainDocs[num2].Name;
								toolStripMenuItem.Tag = allUserDefineDocBagInfoNoContainDocs[num2];
								// The handler is attached after CheckState is set, so building the
								// menu does not fire mnuUdDocBagManage_CheckedChanged.
								toolStripMenuItem.CheckedChanged += new EventHandler(this.mnuUdDocBagManage_CheckedChanged);
								this.mnuUdDocBagManage.DropDownItems.Add(toolStripMenuItem);
							}
						}
						else
						{
							// With no bags, a single placeholder item is added, with no Tag and no
							// handler.
							toolStripMenuItem = new ToolStripMenuItem();
							toolStripMenuItem.Checked = true;
							toolStripMenuItem.CheckState = CheckState.Unchecked;
							toolStripMenuItem.Name = Module1.Cmile_96_C8DD2DF4E0<string>(4141018504u);
							toolStripMenuItem.Size = new Size(152, 22);
							toolStripMenuItem.Text = Module1.Cmile_96_05D28C916D<string>(2291007895u);
							this.mnuUdDocBagManage.DropDownItems.Add(toolStripMenuItem);
						}
					}
					// Items that need a document are disabled when nothing is selected.
					bool flag = this.SelectedDocument == null;
					if (flag)
					{
						this.mnuDocOpen.Enabled = false;
						this.mnuDeleteDoc.Enabled = false;
						this.mnuSendEmail.Enabled = false;
						this.mnuDocOutSF_Desktop.Enabled = false;
						this.mnuUdDocBagManage.Enabled = false;
						this.mnuEverydate.Enabled = false;
					}
					else
					{
						this.mnuDocOpen.Enabled = true;
						this.mnuDeleteDoc.Enabled = true;
						this.mnuSendEmail.Enabled = true;
						this.mnuDocOutSF_Desktop.Enabled = true;
						this.mnuUdDocBagManage.Enabled = true;
						// Disabled for document links. Its checked state and text follow whether
						// the document is in the fixed bag queried below.
						this.mnuEverydate.Enabled = !this.SelectedDocument.IsDocumentLink;
						bool flag2 = DocumentBagProxy.IsExistDocument(this.SelectedDocument.ID, Module1.Cmile_96_E65BC236DD<string>(1604057638u));
						if (flag2)
						{
							this.mnuEverydate.Checked = true;
							this.mnuEverydate.Text = Module1.Cmile_96_E2F0622090<string>(3926619261u);
						}
						else
						{
							this.mnuEverydate.Checked = false;
							this.mnuEverydate.Text = Module1.Cmile_96_C8DD2DF4E0<string>(2705504682u);
						}
					}
					// Excel export is disabled while the large icon view is checked.
					this.mnuOutputExcel.Enabled = !this.mnuLargeIcon.Checked;
				}
				catch (Exception ex)
				{
					// The failure is logged and shown to the user. The menu still opens, because
					// e.Cancel is never set.
					Log.AddErrorLog(Module1.Cmile_96_83AAD33E1D<string>(3989491421u), Module1.Cmile_96_83AAD33E1D<string>(3377842222u), Module1.Cmile_96_E2F0622090<string>(322481621u), ex.Message);
					MessageBox.Show(Module1.Cmile_96_E2F0622090<string>(147127951u) + ex.Message, Module1.Cmile_96_E65BC236DD<string>(3798111376u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
	}
}
