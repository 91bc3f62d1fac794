/*
 * Lets the user pick files from disk, copies each into a temporary documents location, lists them,
 * attaches an index template to each and then creates them as documents in a target folder.
 * Importing builds a DocumentProperty per file, stores it in documentList marked Add and shows it
 * as a row. Selecting a row loads that document's template into ucIndexTemplate1, and deselecting
 * it writes the control's values back. btnSaveDocs creates every Add entry under saveFolder, drops
 * the saved entries and rebuilds the list. SaveFolder must be set before saving, and
 * ViewColumnHeader before the form is shown, because the Shown handler builds the list columns
 * from it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Utility;

namespace SeldeNor.Control.Doc
{
	/// <summary>
	/// Row positions in lstDoc are kept in the same order as documentList, because some handlers
	/// look documents up by row index and others by the ID stored in each row's Tag.
	/// </summary>
	public class FRM_AddOtherDoc : Telerik.WinControls.UI.RadForm
	{
		/// <summary>
		/// 保存文件夹属性
		/// </summary>
		private FolderDocumentProperty saveFolder;

		/// <summary>
		/// 索引模板
		/// </summary>
		private IndexTemplate defaultIndexTemplate;

		/// <summary>
		/// 列表视图属性
		/// </summary>
		private ColumnHeader[] columnHeaders;

		/// <summary>
		/// 文档集
		/// </summary>
		private DocumentPropertyList documentList = new DocumentPropertyList(20);

		/// <summary>
		/// 构造函数
		/// </summary>
		public FRM_AddOtherDoc()
		{
			// The default template is fetched once here and cloned for every imported file.
			InitializeComponent();
			this.defaultIndexTemplate = IndexTemplateProxy.GetIndexTemplate(IndexTemplateSettings.DefaultDocIndexTemplate);
			this.ucIndexTemplate1.FillIndexTemplateList();
			GeneralFunction.FillIDocSmallListIcon(ref this.imageListIcons);
			// Saving, confirming and clearing stay disabled until files are imported and a
			// template is chosen.
			this.btnSaveDocs.Enabled = false;
			this.btnSave.Enabled = false;
			this.btnClear.Enabled = this.btnSave.Enabled;
		}

		/// <summary>
		/// 增加文档到列表视图
		/// </summary>
		/// <param name="documentProperty">文档对象</param>
		/// <returns></returns>
		public bool AddDocumentToListView(DocumentProperty documentProperty)
		{
			bool result = false;
			if (documentProperty == null)
			{
				return result;
			}
			try
			{
				// The row text is the name, and the icon is chosen from the document type, which
				// is the file extension.
				ListViewItem current = this.lstDoc.Items.Add(documentProperty.Name, GeneralFunction.GetDocSmallListIconIndex(ref this.imageListIcons, documentProperty.DocumentType));
				current.SubItems.Add(documentProperty.Title);
				// OpenDocument, DeleteDocument and btnSave_Click find the document again by this
				// ID through documentList's string indexer.
				current.Tag = documentProperty.ID;
				// Title is always the first sub-item, followed by one sub-item per recognised
				// column in column order. Columns whose names match none of the four cases add
				// nothing.
				IEnumerator enumerator = this.lstDoc.Columns.GetEnumerator();
				while (enumerator.MoveNext())
				{
					ColumnHeader header = (ColumnHeader)enumerator.Current;
					string name = header.Name.ToUpper();
					if (name == null)
					{
						continue;
					}
					if (name == "SIZE")
					{
						decimal num = 0M;
						try
						{
							// Integer division gives whole kilobytes, so a Size of "5000" shows 4.
							// Text that cannot be converted shows 0.
							num = Convert.ToInt64(documentProperty.Size) / 1024L;
						}
						catch
						{
							num = 0M;
						}
						current.SubItems.Add(num.ToString());
					}
					else if (name == "DESCRIPTION")
					{
						current.SubItems.Add(documentProperty.Description);
					}
					else if (name == "CREATEDATE")
					{
						current.SubItems.Add(documentProperty.CreateDate.ToString(GeneralSettings.DateFormat));
					}
					else if (name == "DOCUMENTTYPE")
					{
						current.SubItems.Add(documentProperty.DocumentType);
					}
				}
				this.lstDoc.Refresh();
				result = true;
			}
			catch (Exception exception)
			{
				// The error is logged and shown, and the method returns false.
				Log.AddErrorLog("SeldeNor.Control.Doc", "FRM_AddOtherDoc", "AddDocumentToListView", exception.Message);
				MessageBox.Show("设置文档列表时发生错误请更新程序" + exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return result;
		}

		/// <summary>
		/// 清空文件选择区域
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e)
		{
			this.ucIndexTemplate1.ClearFieldsValue();
		}

		/// <summary>
		/// button Delete的单击事件
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			// The list is single-select, so at most one row can be chosen here.
			if (this.lstDoc.SelectedItems.Count < 1)
			{
				MessageBox.Show("请选择您要删除的文件！", "提示");
			}
			else
			{
				this.DeleteDocument();
			}
			this.btnDelete.Enabled = false;
		}

		/// <summary>
		/// button exit 的单击事件
		/// </summary>
		private void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// button import 的单击事件
		/// </summary>
		private void btnImport_Click(object sender, EventArgs e)
		{
			// The dialog allows several files. Each one is added on its own, so a failing file
			// shows its message and the rest are still imported.
			bool flag = this.openFileDialog.ShowDialog() == DialogResult.OK;
			if (flag)
			{
				string[] fileNames = this.openFileDialog.FileNames;
				for (int num = 0; num < fileNames.Length; num++)
				{
					string filename = fileNames[num];
					this.AddOneDocument(filename);
				}
				if (this.lstDoc.Items.Count > 0)
				{
					this.btnSaveDocs.Enabled = true;
					// Selecting the first row raises ItemSelectionChanged, which loads that
					// document's template into the index control.
					this.lstDoc.Items[0].Selected = true;
				}
				this.btnSave.Enabled = this.ucIndexTemplate1.IsSelected;
				this.btnClear.Enabled = this.btnSave.Enabled;
			}
		}

		/// <summary>
		/// button OpenFile 的单击事件
		/// </summary>
		private void btnOpenFile_Click(object sender, EventArgs e)
		{
			this.OpenDocument();
		}

		/// <summary>
		/// btnSave的单击事件
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			int index;
			DocumentProperty documentProperty;
			try
			{
				if (this.lstDoc.SelectedItems.Count < 1)
				{
					return;
				}
				// This is the last valid row index, used below to stop advancing past the end.
				int count = this.lstDoc.Items.Count - 1;
				this.Cursor = Cursors.WaitCursor;
				if (this.ucIndexTemplate1.IndexTemplate == null)
				{
					MessageBox.Show("请在右边选择索引信息然后点击所要保存文件并再点击确定按钮，您可通过点击清空按钮选择其它索引信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					index = this.lstDoc.SelectedItems[0].Index;
					// The document is found by the row's Tag ID, not by its position.
					documentProperty = this.documentList[this.lstDoc.SelectedItems[0].Tag.ToString()];
					if (documentProperty == null)
					{
						Log.AddErrorLog("SeldeNor.Control.Doc", "FRM_AddOtherDoc", "btnSave_Click", "未找到文档，索引：" + index.ToString());
						MessageBox.Show("该文档已不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						// A clone is stored so that later edits in the control do not change this
						// document's template.
						documentProperty.IndexTemplate = this.ucIndexTemplate1.IndexTemplate.Clone();
						documentProperty.IndexTemplate.ModifyType = enmObjectModifyType.Modify;
						// Blue marks rows whose index values have been confirmed.
						this.lstDoc.Items[index].ForeColor = Color.Blue;
						this.btnSave.Enabled = false;
						this.btnClear.Enabled = this.btnSave.Enabled;
						// Moves to the next row. With 3 rows and index 1, num becomes 2, which is
						// not above count 2, so row 2 is selected. On the last row nothing is
						// selected.
						int num = index + 1;
						if (num <= count)
						{
							this.lstDoc.Items[num].Selected = true;
						}
					}
				}
			}
			catch (Exception exception)
			{
				Log.AddErrorLog("SeldeNor.Control.Doc", "FRM_AddOtherDoc", "btnSave_Click", exception.Message);
				MessageBox.Show("更改文档信息时发生发生错误，请检查该列表视图中的数据是否有效！" + exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// btnSaveDocs的单击事件
		/// </summary>
		private void btnSaveDocs_Click(object sender, EventArgs e)
		{
			try
			{
				this.ucProcessMsg1.Visible = true;
				this.ucProcessMsg1.InitShowMsg("正在保存文件信息...", "");
				// The length is read once, and the loop neither adds nor removes entries.
				int num2 = this.documentList.Length;
				for (int num = 0; num < num2; num++)
				{
					// Only entries imported in this session are created. Entries already saved are
					// marked None.
					if (this.documentList[num].ModifyType == enmObjectModifyType.Add)
					{
						// saveFolder must be set through SaveFolder first. Otherwise the exception
						// is caught below and nothing is created.
						this.documentList[num].ParentID = this.saveFolder.ID;
						this.documentList[num].PathString = this.saveFolder.PathString;
						SeldeNor.Entity.ObjectStoreArea.ObjectStoreArea defaultObjectStoreArea = ObjectStoreAreaProxy.GetDefaultObjectStoreArea();
						// The third argument is true only for the entry at position 0 of the list.
						ReturnMessage returnMessage = FolderDocumentProxy.CreateNewDocument(this.documentList[num], defaultObjectStoreArea, num == 0);
						if (!returnMessage.ReturnResult)
						{
							MessageBox.Show(returnMessage.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							// On the first failure the loop stops. That entry and all later ones
							// keep Add and stay listed for another attempt.
							break;
						}
						this.ucProcessMsg1.InitShowMsg("保存文件信息成功!...", "文件：" + this.documentList[num].Title);
						this.ucProcessMsg1.Refresh();
						// None marks the entry as saved, and the finally block removes entries
						// with that mark.
						this.documentList[num].ModifyType = enmObjectModifyType.None;
					}
					this.ucProcessMsg1.Refresh();
				}
			}
			catch (Exception exception)
			{
				Log.AddErrorLog("SeldeNor.Control.Doc", "FRM_AddOtherDoc", "btnSaveDocs_Click", exception.Message);
				MessageBox.Show("保存文件发生错误：" + exception.Message, "正在保存文件信息...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				this.ucProcessMsg1.Visible = false;
				// The loop walks backwards so that removals do not shift entries not yet visited.
				// With entries 0, 1 and 2 where only 0 and 1 were saved, i=2 is kept, then 1 and 0
				// are removed.
				for (int i = this.documentList.Length - 1; i >= 0; i--)
				{
					if (this.documentList[i].ModifyType == enmObjectModifyType.None)
					{
						this.documentList.RemoveDocument(this.documentList[i]);
					}
				}
				// Rebuilding keeps row positions aligned with documentList after the removals.
				this.FillDocumentList();
			}
		}

		/// <summary>
		/// 删除所选的文档
		/// </summary>
		/// <returns>删除成功返回true,否则返回flase</returns>
		public bool DeleteDocument()
		{
			bool result = false;
			if (this.lstDoc.SelectedItems.Count <= 0)
			{
				return result;
			}
			object tag = this.lstDoc.SelectedItems[0].Tag;
			try
			{
				DocumentProperty documentProperty = this.documentList[tag.ToString()];
				if (documentProperty == null)
				{
					MessageBox.Show("索引缓冲中找不到此文件信息，请尝试将该列表中的文件一次性删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return result;
				}
				// The temp copy's path is taken from the document before it is removed, so that
				// the copy can still be deleted afterwards.
				string tempDocumentsPath = FileManager.GetTempDocumentsPath(documentProperty);
				if (MessageBox.Show("确定删除 " + documentProperty.Name + " 文件?", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					return result;
				}
				this.Cursor = Cursors.WaitCursor;
				// The old row index is kept in order to pick a neighbouring row after the removal.
				int num = this.lstDoc.SelectedItems[0].Index;
				this.lstDoc.Items.Remove(this.lstDoc.SelectedItems[0]);
				if (!this.documentList.RemoveDocument(documentProperty))
				{
					return result;
				}
				// Deletes the temporary copy made during import.
				System.IO.File.Delete(tempDocumentsPath);
				// Selects the previous row. Deleting row 2 selects row 1. Deleting row 0 gives -1,
				// so the new row 0, formerly row 1, is selected.
				num--;
				if (this.lstDoc.Items.Count > 0)
				{
					if (num < 0)
					{
						this.lstDoc.Items[0].Selected = true;
					}
					else
					{
						this.lstDoc.Items[num].Selected = true;
					}
				}
				else
				{
					// With no rows left, the actions that need a selection are turned off.
					this.btnDelete.Enabled = false;
					this.btnOpenFile.Enabled = false;
				}
				this.btnSave.Enabled = false;
				this.btnClear.Enabled = this.btnSave.Enabled;
				result = true;
			}
			catch (Exception exception)
			{
				Log.AddErrorLog("SeldeNor.Control.Doc", "FRM_AddOtherDoc", "DeleteDocument", exception.Message);
				MessageBox.Show("文件删除时发生错误：" + exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			return result;
		}

		/// <summary>
		/// 释放所有资源
		/// </summary>
		/// <param name="disposing">true 如果应释放托管资源；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// The list's columns are cleared and the list disposed whatever the value of
			// disposing, before the designer components are disposed.
			this.lstDoc.Columns.Clear();
			this.lstDoc.Dispose();
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 窗体初始化时加载的默认信息
		/// </summary>
		private void FRM_AddOtherDoc_Shown(object sender, EventArgs e)
		{
			// Details view is needed for the columns and sub-items to show.
			this.lstDoc.View = View.Details;
			if (this.columnHeaders == null)
			{
				return;
			}
			ColumnHeader[] array = this.columnHeaders;
			for (int num = 0; num < array.Length; num++)
			{
				ColumnHeader source = array[num];
				ColumnHeader columnHeader = (ColumnHeader)source.Clone();
				// Name is copied explicitly because AddDocumentToListView matches columns by Name.
				columnHeader.Name = source.Name;
				this.lstDoc.Columns.Add(columnHeader);
			}
		}

		/// <summary>
		/// 初始化组件
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager;
			this.components = new System.ComponentModel.Container();
			componentResourceManager = new ComponentResourceManager(typeof(global::SeldeNor.Control.Doc.FRM_AddOtherDoc));
			this.cmnuAddWizard = new ContextMenuStrip(this.components);
			this.mnuOpenDocument = new ToolStripMenuItem();
			this.mnuDeleteDocument = new ToolStripMenuItem();
			this.paneCaption1 = new global::SeldeNor.Control.Pane.PaneCaption();
			this.ucIndexTemplate1 = new global::SeldeNor.Control.Index.CO_IndexTemplate();
			this.imageListIcons = new ImageList(this.components);
			this.tsMain = new ToolStrip();
			this.btnSaveDocs = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripDropDownButton1 = new ToolStripSeparator();
			this.btnExit = new ToolStripButton();
			this.lstDoc = new ListView();
			btnClear = new Telerik.WinControls.UI.RadButton();
			btnSave = new Telerik.WinControls.UI.RadButton();
			this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
			this.panel4 = new Panel();
			this.panel1 = new Panel();
			btnOpenFile = new Telerik.WinControls.UI.RadButton();
			this.panel3 = new Panel();
			this.telerikMetroTouchTheme1 = new Telerik.WinControls.Themes.TelerikMetroTouchTheme();
			this.ucProcessMsg1 = new global::SeldeNor.Control.CO_ProcessMsg();
			this.radLabelElement1 = new Telerik.WinControls.UI.RadLabelElement();
			this.btnDelete = new Telerik.WinControls.UI.RadButton();
			this.openFileDialog = new OpenFileDialog();
			this.splitContainer1 = new SplitContainer();
			this.panel2 = new Panel();
			this.btnImport = new Telerik.WinControls.UI.RadButton();
			this.cmnuAddWizard.SuspendLayout();
			this.tsMain.SuspendLayout();
			((ISupportInitialize)btnClear).BeginInit();
			((ISupportInitialize)btnSave).BeginInit();
			((ISupportInitialize)this.radStatusStrip1).BeginInit();
			this.panel4.SuspendLayout();
			((ISupportInitialize)this).BeginInit();
			this.panel1.SuspendLayout();
			((ISupportInitialize)btnOpenFile).BeginInit();
			((ISupportInitialize)this.btnDelete).BeginInit();
			((ISupportInitialize)this.splitContainer1).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			((ISupportInitialize)this.btnImport).BeginInit();
			this.SuspendLayout();
			this.cmnuAddWizard.Items.AddRange(new ToolStripItem[]
			{
				this.mnuOpenDocument,
				this.mnuDeleteDocument
			});
			this.cmnuAddWizard.Name = "cmnu_AddWizard";
			this.cmnuAddWizard.Size = new Size(125, 48);
			this.mnuOpenDocument.Name = "mnuOpenWizard";
			this.mnuOpenDocument.Size = new Size(124, 22);
			this.mnuOpenDocument.Text = "打开(&O)";
			this.mnuOpenDocument.Click += new EventHandler(this.btnOpenFile_Click);
			this.mnuDeleteDocument.Name = "mnuDeleteWizard";
			this.mnuDeleteDocument.Size = new Size(124, 22);
			this.mnuDeleteDocument.Text = "删除(&D)";
			this.mnuDeleteDocument.Click += new EventHandler(this.btnDelete_Click);
			this.paneCaption1.ChangeGradientColor = false;
			this.paneCaption1.ActiveGradientHighColor = Color.FromArgb(134, 219, 97);
			this.paneCaption1.ActiveGradientLowColor = Color.FromArgb(134, 219, 97);
			this.paneCaption1.Dock = DockStyle.Top;
			this.paneCaption1.Font = new Font("微软雅黑", 11f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.paneCaption1.InactiveGradientHighColor = Color.FromArgb(74, 200, 111);
			this.paneCaption1.InactiveGradientLowColor = Color.FromArgb(74, 200, 111);
			this.paneCaption1.Location = new Point(0, 0);
			this.paneCaption1.Name = "abc";
			this.paneCaption1.Size = new Size(604, 21);
			this.paneCaption1.TabIndex = 6;
			this.paneCaption1.Text = "文件列表";
			this.imageListIcons.ColorDepth = ColorDepth.Depth32Bit;
			this.imageListIcons.ImageSize = new Size(32, 32);
			this.imageListIcons.TransparentColor = Color.Transparent;
			this.tsMain.GripStyle = ToolStripGripStyle.Hidden;
			this.tsMain.Items.AddRange(new ToolStripItem[]
			{
				this.btnSaveDocs,
				this.toolStripSeparator1,
				this.toolStripDropDownButton1,
				this.btnExit
			});
			this.tsMain.Location = new Point(0, 0);
			this.tsMain.Name = "tsMain";
			this.tsMain.RenderMode = ToolStripRenderMode.Professional;
			this.tsMain.Size = new Size(934, 31);
			this.tsMain.TabIndex = 8;
			this.tsMain.Text = "导航工具";
			this.btnSaveDocs.Click += new EventHandler(this.btnSaveDocs_Click);
			this.btnSaveDocs.Enabled = false;
			this.btnSaveDocs.ImageScaling = ToolStripItemImageScaling.None;
			this.btnSaveDocs.ImageTransparentColor = Color.Magenta;
			this.btnSaveDocs.Name = "tsbSave";
			this.btnSaveDocs.Size = new Size(94, 28);
			this.btnSaveDocs.Text = "保存文件信息";
			this.btnSaveDocs.Image = Properties.Resources.TJ_save;
			this.toolStripDropDownButton1.Name = "toolStripSeparator3";
			this.toolStripDropDownButton1.Size = new Size(6, 31);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 31);
			this.btnExit.Click += new EventHandler(this.btnExit_Click);
			this.btnExit.ImageScaling = ToolStripItemImageScaling.None;
			this.btnExit.ImageTransparentColor = Color.Magenta;
			this.btnExit.Name = "tsb_Quit";
			this.btnExit.Size = new Size(68, 28);
			this.btnExit.Text = "关闭";
			this.btnExit.Image = Properties.Resources.TJ_delete;
			this.lstDoc.BorderStyle = BorderStyle.FixedSingle;
			this.lstDoc.ContextMenuStrip = this.cmnuAddWizard;
			this.lstDoc.Dock = DockStyle.Fill;
			this.lstDoc.HideSelection = false;
			this.lstDoc.Location = new Point(0, 0);
			this.lstDoc.MultiSelect = false;
			this.lstDoc.Name = "lstDoc";
			this.lstDoc.ShowItemToolTips = true;
			this.lstDoc.Size = new Size(604, 472);
			this.lstDoc.SmallImageList = this.imageListIcons;
			this.lstDoc.TabIndex = 7;
			this.lstDoc.UseCompatibleStateImageBehavior = false;
			this.lstDoc.FullRowSelect = true;
			this.lstDoc.BackColor = Color.White;
			this.lstDoc.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.lstDoc_ItemSelectionChanged);
			this.lstDoc.DoubleClick += new EventHandler(this.lstDoc_DoubleClick);
			this.lstDoc.MouseUp += new MouseEventHandler(this.lstDoc_MouseUp);
			btnClear.Click += new EventHandler(this.btnClear_Click);
			btnClear.Enabled = false;
			btnClear.Location = new Point(174, 4);
			btnClear.Margin = new Padding(150, 3, 3, 3);
			btnClear.Name = "btnEmpty";
			btnClear.Size = new Size(79, 32);
			btnClear.TabIndex = 4;
			btnClear.Text = "清空";
			btnClear.TextAlignment = ContentAlignment.MiddleRight;
			btnClear.ThemeName = "TelerikMetroTouch";
			btnClear.Image = Properties.Resources.TJ_close;
			btnSave.Click += new EventHandler(this.btnSave_Click);
			btnSave.Enabled = false;
			btnSave.Location = new Point(75, 4);
			btnSave.Margin = new Padding(150, 3, 3, 3);
			btnSave.Name = "btnSure";
			btnSave.Size = new Size(78, 32);
			btnSave.TabIndex = 3;
			btnSave.Text = "确定";
			btnSave.TextAlignment = ContentAlignment.MiddleRight;
			btnSave.ThemeName = "TelerikMetroTouch";
			btnSave.Image = Properties.Resources.TJ_ok;
			this.radStatusStrip1.Location = new Point(0, 568);
			this.radStatusStrip1.Name = "rssMessage";
			this.radStatusStrip1.Size = new Size(934, 33);
			this.radStatusStrip1.TabIndex = 17;
			this.radStatusStrip1.Text = "rssMessage";
			this.radStatusStrip1.ThemeName = "TelerikMetroTouch";
			this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[]
			{
				this.radLabelElement1
			});
			this.panel4.Controls.Add(this.splitContainer1);
			this.panel4.Dock = DockStyle.Fill;
			this.panel4.Location = new Point(0, 31);
			this.panel4.Name = "pnlMain";
			this.panel4.Size = new Size(934, 537);
			this.panel4.TabIndex = 18;
			this.ucIndexTemplate1.Dock = DockStyle.Fill;
			this.ucIndexTemplate1.HasModify = false;
			this.ucIndexTemplate1.IndexTemplate = null;
			this.ucIndexTemplate1.Location = new Point(0, 0);
			this.ucIndexTemplate1.Name = "ucIndexTemplate1";
			this.ucIndexTemplate1.Size = new Size(322, 493);
			this.ucIndexTemplate1.TabIndex = 9;
			this.ucIndexTemplate1.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ucIndexTemplate1_SelectedIndexChanged);
			this.ucIndexTemplate1.ValueChanged += new EventHandler(this.ucIndexTemplate1_ValueChanged);
			this.panel1.Controls.Add(btnClear);
			this.panel1.Controls.Add(btnSave);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 493);
			this.panel1.Name = "pnlImportSection";
			this.panel1.Size = new Size(322, 42);
			this.panel1.TabIndex = 8;
			btnOpenFile.Click += new EventHandler(this.btnOpenFile_Click);
			btnOpenFile.Enabled = false;
			btnOpenFile.Location = new Point(109, 4);
			btnOpenFile.Name = "btnOpenFile";
			btnOpenFile.Size = new Size(75, 32);
			btnOpenFile.TabIndex = 30;
			btnOpenFile.Text = "打开";
			btnOpenFile.TextAlignment = ContentAlignment.MiddleRight;
			btnOpenFile.ThemeName = "TelerikMetroTouch";
			btnOpenFile.Image = Properties.Resources.TJ_check;
			this.panel3.Controls.Add(this.lstDoc);
			this.panel3.Dock = DockStyle.Fill;
			this.panel3.Location = new Point(0, 21);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(604, 472);
			this.panel3.TabIndex = 9;
			this.radLabelElement1.BorderDashStyle = DashStyle.Solid;
			this.radLabelElement1.BorderWidth = 1f;
			this.radLabelElement1.ForeColor = Color.FromArgb(172, 0, 0);
			this.radLabelElement1.Margin = new Padding(7, 0, 0, 0);
			this.radLabelElement1.Name = "rslabFileType";
			radStatusStrip1.SetSpring(this.radLabelElement1, false);
			this.radLabelElement1.AccessibleDescription = componentResourceManager.GetString("radLabelElement1.AccessibleDescription");
			this.radLabelElement1.AccessibleName = componentResourceManager.GetString("radLabelElement1.AccessibleName");
			this.radLabelElement1.TextWrap = true;
			this.radLabelElement1.Text = componentResourceManager.GetString("radLabelElement1.Text");
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new Point(199, 4);
			this.btnDelete.Name = "btnRemove";
			this.btnDelete.Size = new Size(75, 32);
			this.btnDelete.TabIndex = 29;
			this.btnDelete.Text = "删除";
			this.btnDelete.TextAlignment = ContentAlignment.MiddleRight;
			this.btnDelete.ThemeName = "TelerikMetroTouch";
			this.btnDelete.Image = Properties.Resources.TJ_box;
			this.ucProcessMsg1.BorderStyle = BorderStyle.FixedSingle;
			this.ucProcessMsg1.Cursor = Cursors.WaitCursor;
			this.ucProcessMsg1.Location = new Point(130, 263);
			this.ucProcessMsg1.Name = "ucProcessLoadDoc";
			this.ucProcessMsg1.Size = new Size(354, 58);
			this.ucProcessMsg1.TabIndex = 16;
			this.ucProcessMsg1.Visible = false;
			this.openFileDialog.Filter = "所有文件(*.*)|*.*";
			this.openFileDialog.Multiselect = true;
			this.openFileDialog.Title = "添加文件";
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Location = new Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.panel2);
			this.splitContainer1.Panel1.Controls.Add(this.panel3);
			this.splitContainer1.Panel1.Controls.Add(this.paneCaption1);
			this.splitContainer1.Panel2.Controls.Add(this.ucIndexTemplate1);
			this.splitContainer1.Panel2.Controls.Add(this.panel1);
			this.splitContainer1.Size = new Size(934, 537);
			this.splitContainer1.SplitterDistance = 606;
			this.splitContainer1.BorderStyle = BorderStyle.FixedSingle;
			this.splitContainer1.TabIndex = 11;
			this.splitContainer1.FixedPanel = FixedPanel.Panel2;
			this.panel2.Controls.Add(btnDelete);
			this.panel2.Controls.Add(this.btnImport);
			this.panel2.Controls.Add(btnOpenFile);
			this.panel2.Dock = DockStyle.Bottom;
			this.panel2.Location = new Point(0, 493);
			this.panel2.Name = "pnlFileOperation";
			this.panel2.Size = new Size(604, 42);
			this.panel2.TabIndex = 8;
			this.btnImport.Click += new EventHandler(this.btnImport_Click);
			this.btnImport.Location = new Point(11, 4);
			this.btnImport.Name = "btnAdd";
			this.btnImport.Size = new Size(82, 32);
			this.btnImport.TabIndex = 28;
			this.btnImport.Text = "添加";
			this.btnImport.TextAlignment = ContentAlignment.MiddleRight;
			this.btnImport.ThemeName = "TelerikMetroTouch";
			this.btnImport.Image = Properties.Resources.TJ_btnAdd;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(934, 601);
			base.Controls.Add(this.ucProcessMsg1);
			base.Controls.Add(this.panel4);
			base.Controls.Add(this.radStatusStrip1);
			base.Controls.Add(this.tsMain);
			this.Name = "FRM_AddOtherDoc";
			this.Text = "添加文件";
			base.ThemeName = "TelerikMetroTouch";
			base.RootElement.ApplyShapeToControl = true;
			base.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			base.Shown += new EventHandler(this.FRM_AddOtherDoc_Shown);
			this.cmnuAddWizard.ResumeLayout(false);
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			((ISupportInitialize)btnClear).EndInit();
			((ISupportInitialize)btnSave).EndInit();
			((ISupportInitialize)this.radStatusStrip1).EndInit();
			this.panel4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)this.splitContainer1).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((ISupportInitialize)btnOpenFile).EndInit();
			((ISupportInitialize)this.btnDelete).EndInit();
			((ISupportInitialize)this.btnImport).EndInit();
			((ISupportInitialize)this).EndInit();
			base.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 列表单击双击事件
		/// </summary>
		private void lstDoc_DoubleClick(object sender, EventArgs e)
		{
			this.OpenDocument();
		}

		/// <summary>
		/// 选择项发生更改事件
		/// </summary>
		private void lstDoc_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			// Delete and Open follow the selection state of the row that changed.
			this.btnDelete.Enabled = e.IsSelected;
			this.btnOpenFile.Enabled = e.IsSelected;
			try
			{
				bool flag = e.IsSelected;
				// The row index is used as the documentList position, which relies on the rows and
				// the list being in the same order.
				DocumentProperty documentProperty = this.documentList[e.Item.Index];
				// When a row loses selection, the control's current values are stored into that
				// document, so edits stay with it when switching rows.
				if (!flag)
				{
					if (this.ucIndexTemplate1.IndexTemplate != null)
					{
						documentProperty.IndexTemplate = this.ucIndexTemplate1.IndexTemplate.Clone();
					}
				}
				// The control is cleared on every change and refilled only when a row becomes
				// selected and has a template.
				this.ucIndexTemplate1.ClearFieldsValue();
				if (flag && documentProperty.IndexTemplate != null)
				{
					this.ucIndexTemplate1.IndexTemplate = documentProperty.IndexTemplate.Clone();
					this.ucIndexTemplate1.SetFocus();
				}
			}
			catch (Exception exception)
			{
				// Failures here are only logged and not shown, since this runs on every selection
				// change.
				Log.AddErrorLog("SeldeNor.Control.Doc", "FRM_AddOtherDoc", "lstDoc_ItemSelectionChanged", exception.Message);
			}
		}

		/// <summary>
		/// 按选择情况设置快捷菜单项
		/// </summary>
		private void lstDoc_MouseUp(object sender, MouseEventArgs e)
		{
			// Items in the right-click menu are enabled only while a row is selected.
			if (this.lstDoc.SelectedItems.Count > 0)
			{
				this.mnuDeleteDocument.Enabled = true;
				this.mnuOpenDocument.Enabled = true;
			}
			else
			{
				this.mnuDeleteDocument.Enabled = false;
				this.mnuOpenDocument.Enabled = false;
			}
		}

		/// <summary>
		/// 设置索引信息及文件信息
		/// </summary>
		private void FillDocumentList()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.btnDelete.Enabled = false;
				this.ucIndexTemplate1.ClearFieldsValue();
				this.lstDoc.Items.Clear();
				this.btnOpenFile.Enabled = false;
				// Rows are recreated in documentList order, which restores the index alignment.
				for (int num = 0; num < this.documentList.Length; num++)
				{
					this.AddDocumentToListView(this.documentList[num]);
				}
				bool flag = this.lstDoc.Items.Count > 0;
				if (flag)
				{
					// Selecting the first row loads its template through ItemSelectionChanged.
					this.lstDoc.Items[0].Selected = true;
					this.btnSaveDocs.Enabled = true;
				}
				else
				{
					this.btnSaveDocs.Enabled = false;
				}
			}
			catch (Exception exception)
			{
				Log.AddErrorLog("SeldeNor.Control.Doc", "FRM_AddOtherDoc", "FillDocumentList", exception.Message);
				MessageBox.Show("设置文档列裨需要更新" + exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 设置1个文档
		/// </summary>
		private void AddOneDocument(string fileName)
		{
			try
			{
				DocumentProperty documentProperty = new DocumentProperty();
				System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
				// For "report.pdf" the name becomes "report" and the type ".pdf", including the
				// dot.
				documentProperty.Name = System.IO.Path.GetFileNameWithoutExtension(fileName);
				documentProperty.DocumentType = System.IO.Path.GetExtension(fileName);
				documentProperty.CreateDate = fileInfo.CreationTime;
				long length = fileInfo.Length;
				// Size is kept as the byte count in text, which AddDocumentToListView converts to
				// kilobytes.
				documentProperty.Size = length.ToString();
				string text = FileManager.GetTempDocumentsPath(documentProperty);
				// The copy is made to the same path that OpenDocument and DeleteDocument later
				// compute with GetTempDocumentsPath. If the copy fails, the file is not added.
				ReturnMessage returnMessage = FileManager.CopyFile(fileName, text);
				if (!returnMessage.ReturnResult)
				{
					MessageBox.Show(returnMessage.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				if (this.defaultIndexTemplate != null)
				{
					// Each document gets its own clone, so editing one document's values leaves
					// the others unchanged.
					documentProperty.IndexTemplate = this.defaultIndexTemplate.Clone();
				}
				documentProperty.Title = documentProperty.Name;
				// The thumbnail is created from the temporary copy, not the original file.
				GeneralFunction.CreateThumbnailImage(text);
				this.documentList.AddDocument(documentProperty);
				// Add is what btnSaveDocs_Click uses to decide which entries to create.
				documentProperty.ModifyType = enmObjectModifyType.Add;
				this.AddDocumentToListView(documentProperty);
			}
			catch (Exception exception)
			{
				Log.AddErrorLog("SeldeNor.Control.Doc", "FRM_AddOtherDoc", "AddOneDcoument", exception.Message);
				MessageBox.Show("增加文档时发生错误：" + exception.Message, "导入错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// 打开其他类型文档
		/// </summary>
		/// <param name="documentProperty"></param>
		public static void OpenAddWizardTempOtherDocument(DocumentProperty documentProperty)
		{
			if (documentProperty == null)
			{
				return;
			}
			// The leading dot is stripped and the extension lower-cased, so ".PDF" looks up "pdf".
			// An empty type skips the lookup.
			string exePath = documentProperty.DocumentType.Length > 0 ? DocumentSettings.OpenDocExe(documentProperty.DocumentType.ToLower().Substring(1)).Trim() : "";
			string text = FileManager.GetTempDocumentsPath(documentProperty);
			try
			{
				// With no program configured, the path is started directly so the shell uses the
				// program registered for the file type. Otherwise the configured program gets the
				// quoted path as its argument.
				if (exePath == "")
				{
					// The quotes keep paths that contain spaces as a single argument.
					System.Diagnostics.Process.Start("\"" + text + "\"");
				}
				else
				{
					System.Diagnostics.Process.Start(exePath, "\"" + text + "\"");
				}
			}
			catch (Exception exception)
			{
				Log.AddErrorLog("SeldeNor.Control.Doc", "FRM_AddPict2Doc", "OpenAddWizardTempOtherDocument", exception.Message);
				MessageBox.Show("打开文档时发生异常：" + exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// 打开文件
		/// </summary>
		/// <returns>打开成功返回true,否则返回flase</returns>
		public bool OpenDocument()
		{
			bool left = false;
			if (this.lstDoc.SelectedItems.Count <= 0)
			{
				return left;
			}
			object tag = this.lstDoc.SelectedItems[0].Tag;
			try
			{
				// The document is found by the selected row's Tag ID.
				DocumentProperty documentProperty = this.documentList[tag.ToString()];
				if (documentProperty == null)
				{
					MessageBox.Show("该文档已不存在！", "提示");
				}
				else
				{
					OpenAddWizardTempOtherDocument(documentProperty);
					// The result is true once the document is handed to the opener. Launch errors
					// are caught and reported inside OpenAddWizardTempOtherDocument.
					left = true;
				}
			}
			catch
			{
				MessageBox.Show("暂存文件已经不存在了，请将该文档删除，然后再导入", "提示");
			}
			return left;
		}

		/// <summary>
		/// 索引选择项更改事件
		/// </summary>
		private void ucIndexTemplate1_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			// Confirm and clear are allowed only while a template is chosen in the control.
			this.btnSave.Enabled = this.ucIndexTemplate1.IsSelected;
			this.btnClear.Enabled = this.btnSave.Enabled;
		}

		/// <summary>
		/// 索引值选择值更改时发生
		/// </summary>
		private void ucIndexTemplate1_ValueChanged(object sender, EventArgs e)
		{
			// Value edits enable saving only when a row is selected to receive them.
			if (this.lstDoc.SelectedItems.Count > 0)
			{
				this.btnSave.Enabled = this.ucIndexTemplate1.IsSelected;
				this.btnClear.Enabled = this.btnSave.Enabled;
			}
		}

		/// <summary>
		/// 设置保存文件夹属性
		/// </summary>
		public FolderDocumentProperty SaveFolder
		{
			set
			{
				// The setter only stores the folder. It is read when btnSaveDocs_Click creates the
				// documents.
				this.saveFolder = value;
			}
		}

		/// <summary>
		/// 设置列表视图列头属性
		/// </summary>
		public ColumnHeader[] ViewColumnHeader
		{
			set
			{
				// Array.Clone copies the array but shares the headers. The list's own columns are
				// built from clones in the Shown handler.
				this.columnHeaders = (ColumnHeader[])value.Clone();
				this.lstDoc.Columns.Clear();
			}
		}

		private System.ComponentModel.IContainer components;

		private ContextMenuStrip cmnuAddWizard;

		private ToolStripMenuItem mnuOpenDocument;

		private ToolStripMenuItem mnuDeleteDocument;

		private Pane.PaneCaption paneCaption1;

		private ImageList imageListIcons;

		private ToolStrip tsMain;

		private ToolStripButton btnSaveDocs;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripSeparator toolStripDropDownButton1;

		private ToolStripButton btnExit;

		private ListView lstDoc;

		private Index.CO_IndexTemplate ucIndexTemplate1;

		private OpenFileDialog openFileDialog;

		private Panel panel1;

		private SplitContainer splitContainer1;

		private Panel panel2;

		private Panel panel3;

		private Telerik.WinControls.UI.RadButton btnClear;

		private Telerik.WinControls.UI.RadButton btnSave;

		private Telerik.WinControls.UI.RadButton btnOpenFile;

		private Telerik.WinControls.UI.RadButton btnDelete;

		private Telerik.WinControls.UI.RadButton btnImport;

		private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;

		private Panel panel4;

		private Telerik.WinControls.UI.RadLabelElement radLabelElement1;

		private Telerik.WinControls.Themes.TelerikMetroTouchTheme telerikMetroTouchTheme1;

		private CO_ProcessMsg ucProcessMsg1;
	}
}
