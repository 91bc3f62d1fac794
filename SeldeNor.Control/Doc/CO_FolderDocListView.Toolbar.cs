using System;
using System.IO;
using System.Windows.Forms;
using SeldeNor.Control.Pane;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Rau;
using SeldeNor.Utility;

namespace SeldeNor.Control.Doc
{
	public partial class CO_FolderDocListView : BasePane
	{
		/// <summary>
		/// Adds SelectedDocument to documentBag or removes it, but only after the user answers Yes;
		/// No changes nothing. documentBag must not be null, because its Name is read for the
		/// prompt and a null ends in the catch.
		/// </summary>
		public void AddRemoveDocumentBag(DocumentBag documentBag, bool isAdd)
		{
			SeldeNor.OperateProxy.ReturnMessage returnMessage;
			try
			{
				Cursor = Cursors.WaitCursor;
				returnMessage = null;
				if (SelectedDocument != null)
				{
					if (isAdd)
					{
						bool confirmed = (MessageBox.Show(string.Concat(new string[]
						{
							"删除文档包时是否删除内部包含的文档，确定操作？\r\n",
							SelectedDocument.Name,
							"\r\n",
							documentBag.Name,
							"\r\n若选择【是（Yes）】将删除文档包中的文档，即：彻底删除文档。"
						}), "删除文档包选项", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
						if (confirmed)
						{
							returnMessage = DocumentBagProxy.AddDocument(SelectedDocument, documentBag);
							if (!returnMessage.ReturnResult)
							{
								MessageBox.Show(returnMessage.Message, "移动文档包中文档错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						}
					}
					else
					{
						bool confirmed = (MessageBox.Show(string.Concat(new string[]
						{
							"删除文档时是否删除内部文档包，确定操作？\r\n",
							SelectedDocument.Name,
							"\r\n",
							documentBag.Name,
							"\r\n若选择【是（Yes）】将删除文档包中的文档。"
						}), "删除文档包选项", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
						if (confirmed)
						{
							returnMessage = DocumentBagProxy.RemoveDocument(SelectedDocument, documentBag);
							if (!returnMessage.ReturnResult)
							{
								MessageBox.Show(returnMessage.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						}
					}
				}
				else
				{
					MessageBox.Show("程序出现尚未处理完的异常。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception ex)
			{
				Log.AddErrorLog("文档操作", "SeldeNor.Control.Doc.CO_FolderDocListView.AddRemoveDocumentBag", "", ex.Message);
				MessageBox.Show("执行过程中发现如下错误：" + ex.Message, "程序执行错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		public void AddRemoveEveryDateWorkDocument(bool isAdd)
		{
			// Every-day documents live in the bag fetched by the fixed code "VEDW". Adding and
			// removing them goes through the same confirmation as any other bag.
			DocumentBag docBagInfoNoContainDocs = DocumentBagProxy.GetDocBagInfoNoContainDocs("VEDW");
			this.AddRemoveDocumentBag(docBagInfoNoContainDocs, isAdd);
		}

		private void btnDatePlan_Click(object sender, EventArgs e)
		{
			CreateDocumentDatePlan();
		}

		private void btnDocCopy_Click(object sender, EventArgs e)
		{
			this.CopyDocument();
		}

		private void btnDocDel_Click(object sender, EventArgs e)
		{
			this.DeleteSelectedDocument();
		}

		private void btnDocEmail_Click(object sender, EventArgs e)
		{
			this.SendEmail();
		}

		private void btnDocFastImport_Click(object sender, EventArgs e)
		{
			SeldeNor.OperateProxy.ReturnMessage returnMessage;
			SeldeNor.Entity.ObjectStoreArea.ObjectStoreArea defaultObjectStoreArea;
			string[] fileNames;
			string text;
			DocumentProperty documentProperty;
			FileInfo fileInfo;
			// One storage area, fetched once, is used for every selected file.
			if (this.importFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;
						defaultObjectStoreArea = ObjectStoreAreaProxy.GetDefaultObjectStoreArea();
						fileNames = this.importFileDialog.FileNames;
						for (int num = 0; num < fileNames.Length; num++)
						{
							text = fileNames[num];
							documentProperty = new DocumentProperty();
							fileInfo = new FileInfo(text);
							documentProperty.Name = Path.GetFileNameWithoutExtension(text);
							documentProperty.Title = documentProperty.Name;
							documentProperty.DocumentType = fileInfo.Extension;
							documentProperty.Size = fileInfo.Length.ToString();
							documentProperty.CreateDate = fileInfo.CreationTime;
							documentProperty.ModifyType = enmObjectModifyType.Add;
							documentProperty.ParentID = this.ParentFolder.ID;
							documentProperty.PathString = this.ParentFolder.PathString;
							returnMessage = FolderDocumentProxy.CreateNewDocument(text, documentProperty, defaultObjectStoreArea, true);
							// A file that is refused shows a message and the loop goes on to the
							// next file. An exception stops the remaining files and skips the
							// refresh and afterAdd.
							if (!returnMessage.ReturnResult)
							{
								MessageBox.Show(returnMessage.Message, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						}
						// The list is refreshed once after all files. afterAdd is raised once even
						// if some files were refused.
						this.RefreshDocumentList();
						if (this.afterAdd != null)
						{
							this.afterAdd();
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show("执行过程中出现如下错误：" + ex.Message, "程序执行错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						Log.AddErrorLog("文档操作", "SeldeNor.Control.Doc.CO_FolderDocListView.btnDocFastImport_Click", "", ex.Message);
					}
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Toggles the flag on each selected document: a non-zero ColorValue is set to 0, and zero
		/// is set to 1. The list is refreshed after each successful change.
		/// </summary>
		private void btnDocFlag_Click(object sender, EventArgs e)
		{
			if (this.lsvDocument.SelectedItems.Count > 0)
			{
				foreach (ListViewItem listViewItem in this.lsvDocument.SelectedItems)
				{
					DocumentProperty documentProperty = (DocumentProperty)listViewItem.Tag;
					documentProperty.PathString = this.parentFolder.PathString;
					bool isFlagged = documentProperty.ColorValue != 0;
					if (isFlagged)
					{
						if (DocumentProxy.FlagRedDocument(documentProperty.ID, 0))
						{
							this.mnuRefresh_Click(null, null);
						}
					}
					else
					{
						// The check runs only when setting a flag. If it fails, the method
						// returns, and items already changed in this loop stay changed.
						if (!AU.AddFlagDocCheckSystemRegister())
						{
							MessageBox.Show(AU.ErrorMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
						bool flagged = DocumentProxy.FlagRedDocument(documentProperty.ID, 1);
						if (flagged)
						{
							this.mnuRefresh_Click(null, null);
						}
					}
				}
			}
			else
			{
				MessageBox.Show("请选中需要发送的文档(CTRL挨个点击即可)。", "错误提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void btnDocImport_Click(object sender, EventArgs e)
		{
			this.AddDocument();
		}

		private void btnDocLink_Click(object sender, EventArgs e)
		{
			this.LinkDocument();
		}

		private void btnDocMove_Click(object sender, EventArgs e)
		{
			this.MoveDocument();
		}

		private void btnDocNew_TXT_Click(object sender, EventArgs e)
		{
			this.CreateDocument((ToolStripMenuItem)sender);
		}

		private void btnDocOpen_Click(object sender, EventArgs e)
		{
			this.OpenDocument();
		}

		private void btnDocOutJPG_Click(object sender, EventArgs e)
		{
			this.OutputJPGDocument();
		}

		private void btnDocOutPDF_Click(object sender, EventArgs e)
		{
			this.OutputPDFDocument();
		}

		private void btnDocOutSF_Desktop_Click(object sender, EventArgs e)
		{
			this.OutputDocumentToDesktop();
		}

		private void btnDocPro_Click(object sender, EventArgs e)
		{
			if (this.btnDocPro.Checked)
			{
				this.btnDocPro.CheckState = CheckState.Unchecked;
				this.tabMain.Visible = false;
			}
			else
			{
				this.btnDocPro.CheckState = CheckState.Checked;
				this.tabMain.Visible = true;
				// This fakes a left click with a null sender at (-1, -1) so the tabs are refilled
				// for the current selection.
				this.lsvDocument_MouseUp(null, new MouseEventArgs(MouseButtons.Left, 0, -1, -1, 0));
			}
			// The pane state is saved as "1" or "0" under "isShowDocPane".
			SystemAndNet.WriteRegistry("isShowDocPane", this.btnDocPro.Checked ? "1" : "0");
		}

		private void btnDocScrOutput_Click(object sender, EventArgs e)
		{
			this.OutputDocument();
		}
	}
}
