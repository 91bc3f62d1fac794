/*
 * Scanned pages become documents that wait on this panel until they are saved into a folder. The
 * scanner control raises StartScan and then ScannedPage per page; each page is written as a JPEG
 * at its temp documents path and added to scannedDocuments, with a thumbnail item in lsvDocument
 * whose Tag is the same DocumentProperty. Selecting an item shows that temp file in the image
 * viewer and loads its properties into the side editor. Saving sends each pending document to
 * FolderDocumentProxy under the folder picked in cboTreeView, while clearing or deleting drops
 * documents from the list. InitUserControl must run before saving, because the folder tree is
 * created there.
 */
using SeldeNor.Control.Folder;
using SeldeNor.Control.Pane;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Rau;
using SeldeNor.Utility;
using ZALRAREX.Imaging;
using ZALRAREX.TwainFast;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace SeldeNor.Office
{
	/// <summary>
	/// Pane that joins the scanner control, thumbnail list, image viewer and property editor into
	/// one scan-and-file workflow.
	/// </summary>
	public class CO_ScanPagePanel : BasePane
	{
		/// <summary>
		/// Sequential layout with 2-byte packing, so the fields marshal in order as the Win32
		/// BITMAPINFOHEADER structure.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 2)]
		internal class BITMAPINFOHEADER
		{
			public int biSize = 0;

			public int biWidth;

			public int biHeight;

			public short biPlanes;

			public short biBitCount;

			public int biCompression;

			public int biSizeImage;

			public int biXPelsPerMeter;

			public int biYPelsPerMeter;

			public int biClrUsed;

			public int biClrImportant;

			public BITMAPINFOHEADER()
			{
			}
		}

		private RadButton btnClear;

		private RadButton btnSave;

		/// <summary>
		/// Null until CreateFolderTree runs from InitUserControl; SaveDocuments reads its
		/// SelectedFolder.
		/// </summary>
		private SeldeNor.Control.Folder.FolderComboxTreeView.Combos.TreeCombo cboTreeView;

		private ContextMenuStrip cMnuLocalDoc;

		/// <summary>
		/// Documents scanned but not yet saved; each one is also the Tag of one item in
		/// lsvDocument, and its temp file on disk holds the page image.
		/// </summary>
		private DocumentPropertyList scannedDocuments;

		private RadGroupBox gbSaveFolder;

		private IContainer designerComponents;

		/// <summary>
		/// Thumbnails shown by lsvDocument; AddThumbnail returns the index that each list item uses
		/// as its image.
		/// </summary>
		private ImageList thumbImageList;

		private ImageList folderImageList;

		private ToolStripButton lblCMP;

		private ToolStripLabel lblOEM;

		private ListView lsvDocument;

		private ToolStripMenuItem mnuDeleteDoc;

		private ToolStripMenuItem mnuDocPro;

		private SplitContainer scScan;

		private ToolStripLabel tspLoadSelectElement;

		private ToolStripSeparator tsSLine2;

		private ToolStrip tsState;

		private CO_SynoRixImageView ucSynoRixImageView1;

		private CO_SynoRixScan2 ucSynoRixScan1;

		private IContainer components;
		private SplitContainer scMain;
		private SplitContainer splitContainer3;
		private SplitContainer splitContainer4;
		private Control.Doc.CO_DocProperty ucDocProperty1;
		/// <summary>
		/// Progress overlay, hidden by default and shown only while SaveDocuments runs.
		/// </summary>
		private Control.CO_ProcessMsg ucProcessMsg1;

		/// <summary>
		/// Win32 imports for unlocking and drawing global memory blocks that hold
		/// device-independent bitmaps.
		/// </summary>
		[DllImport("kernel32.dll", ExactSpelling = true)]
		internal static extern IntPtr GlobalFree(IntPtr hMem);

		[DllImport("kernel32.dll", ExactSpelling = true)]
		internal static extern IntPtr GlobalLock(IntPtr hMem);

		[DllImport("gdi32.dll", ExactSpelling = true)]
		internal static extern int SetDIBitsToDevice(IntPtr hdc, int xDest, int yDest, int width, int height, int xSrc, int ySrc, int startScan, int scanLines, IntPtr bits, IntPtr bitmapInfo, int colorUse);

		public CO_ScanPagePanel()
		{
			InitializeComponent();
			ucDocProperty1.Finish += CO_DocProperty_FinishEvent;
			// Exactly one of the two status labels is visible, chosen by
			// SystemConfig.ShowCompanyInfo.
			if (SystemConfig.ShowCompanyInfo)
			{
				lblCMP.Visible = true;
				lblOEM.Visible = false;
			}
			else
			{
				lblCMP.Visible = false;
				lblOEM.Visible = true;
			}
		}

		/// <summary>
		/// Discards every pending document and thumbnail and hides the property editor; the temp
		/// JPEG files are not deleted here.
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e)
		{
			scannedDocuments = null;
			thumbImageList.Images.Clear();
			scannedDocuments = new DocumentPropertyList(20);
			lsvDocument.Clear();
			lsvDocument.Refresh();
			ucSynoRixImageView1.Close();
			ucDocProperty1.Clear();
			ucDocProperty1.Visible = false;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// The panel is reset only after every document was saved; on failure the unsaved
			// documents stay listed.
			if (SaveDocuments())
			{
				lsvDocument.Clear();
				thumbImageList.Images.Clear();
				scannedDocuments = null;
				scannedDocuments = new DocumentPropertyList(20);
				lsvDocument.Refresh();
				ucSynoRixImageView1.Close();
			}
		}

		/// <summary>
		/// Removes the selected pending document's temp file, list item and list entry, then moves
		/// the selection to a neighbour; returns true only when all steps succeed.
		/// </summary>
		public bool DeleteDocument()
		{
			if (lsvDocument.SelectedItems.Count <= 0)
			{
				return false;
			}
			DocumentProperty documentProperty = (DocumentProperty)lsvDocument.SelectedItems[0].Tag;
			try
			{
				if (documentProperty == null)
				{
					MessageBox.Show("没有指定的文档！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
				string tempDocumentsPath = FileManager.GetTempDocumentsPath(documentProperty);
				if (MessageBox.Show("确实要删除文档1" + documentProperty.Name + "吗?", "确认删除", MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					return false;
				}
				this.Cursor = Cursors.WaitCursor;
				// The index is captured before the item is removed, so the neighbour's position
				// can be found afterwards.
				int index = lsvDocument.SelectedItems[0].Index;
				File.Delete(tempDocumentsPath);
				lsvDocument.Items.Remove(lsvDocument.SelectedItems[0]);
				if (!scannedDocuments.RemoveDocument(documentProperty))
				{
					return false;
				}
				if (lsvDocument.Items.Count > 0)
				{
					lsvDocument.Items[0].Selected = true;
					// With MultiSelect off, this second selection replaces item 0; for example,
					// deleting index 3 selects the new index 2, while deleting index 0 gives -1,
					// so item 0 stays selected.
					index--;
					if (index >= 0)
					{
						lsvDocument.Items[index].Selected = true;
					}
				}
				else
				{
					ucSynoRixImageView1.Close();
				}
				return true;
			}
			catch (Exception ex)
			{
				Log.AddErrorLog(Module.Cmile_96_975B559C60<string>(452559556u), Module.Cmile_96_975B559C60<string>(1198910603u), Module.Cmile_96_58B756F3C5<string>(3395010486u), ex.Message);
				MessageBox.Show(Module.Cmile_96_975B559C60<string>(2817220804u) + ex.Message, Module.Cmile_96_B2A53A7A8E<string>(2206012374u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			return false;
		}

		/// <summary>
		/// Disposes the designerComponents container while disposing managed resources, then lets
		/// the base pane finish.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && designerComponents != null)
			{
				designerComponents.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout: scMain puts the scan area above the thumbnail list; scScan holds a fixed
		/// 200-pixel left column (scanner, save folder, Save and Clear) beside splitContainer4
		/// (viewer and property editor); the status strip sits at the bottom.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CO_ScanPagePanel));
			scMain = new SplitContainer();
			scScan = new SplitContainer();
			splitContainer3 = new SplitContainer();
			ucSynoRixScan1 = new CO_SynoRixScan2();
			gbSaveFolder = new RadGroupBox();
			ucProcessMsg1 = new Control.CO_ProcessMsg();
			splitContainer4 = new SplitContainer();
			ucSynoRixImageView1 = new CO_SynoRixImageView();
			ucDocProperty1 = new Control.Doc.CO_DocProperty();
			lsvDocument = new ListView();
			cMnuLocalDoc = new ContextMenuStrip();
			tsSLine2 = new ToolStripSeparator();
			thumbImageList = new ImageList();
			folderImageList = new ImageList();
			mnuDocPro = new ToolStripMenuItem();
			btnSave = new RadButton();
			mnuDeleteDoc = new ToolStripMenuItem();
			tsState = new ToolStrip();
			lblOEM = new ToolStripLabel();
			tspLoadSelectElement = new ToolStripLabel();
			btnClear = new RadButton();
			lblCMP = new ToolStripButton();
			((ISupportInitialize)scMain).BeginInit();
			scMain.Panel1.SuspendLayout();
			scMain.Panel2.SuspendLayout();
			scMain.SuspendLayout();
			((ISupportInitialize)scScan).BeginInit();
			scScan.Panel1.SuspendLayout();
			scScan.Panel2.SuspendLayout();
			scScan.SuspendLayout();
			((ISupportInitialize)splitContainer3).BeginInit();
			splitContainer3.Panel1.SuspendLayout();
			splitContainer3.Panel2.SuspendLayout();
			splitContainer3.SuspendLayout();
			((ISupportInitialize)btnSave).BeginInit();
			((ISupportInitialize)btnClear).BeginInit();
			((ISupportInitialize)gbSaveFolder).BeginInit();
			((ISupportInitialize)splitContainer4).BeginInit();
			splitContainer4.Panel1.SuspendLayout();
			splitContainer4.Panel2.SuspendLayout();
			splitContainer4.SuspendLayout();
			cMnuLocalDoc.SuspendLayout();
			tsState.SuspendLayout();
			base.SuspendLayout();
			// scMain
			scMain.Dock = DockStyle.Fill;
			scMain.FixedPanel = FixedPanel.Panel2;
			scMain.IsSplitterFixed = true;
			scMain.Location = new Point(1, 21);
			scMain.Name = Module.Cmile_96_975B559C60<string>(2706377308u);
			scMain.Orientation = Orientation.Horizontal;
			scMain.Panel1.Controls.Add(scScan);
			scMain.Panel2.Controls.Add(lsvDocument);
			scMain.Size = new Size(1136, 663);
			scMain.SplitterDistance = 530;
			scMain.TabIndex = 1;
			// scScan
			scScan.BackColor = SystemColors.Window;
			scScan.Dock = DockStyle.Fill;
			scScan.FixedPanel = FixedPanel.Panel1;
			scScan.IsSplitterFixed = true;
			scScan.Location = new Point(0, 0);
			scScan.Name = Module.Cmile_96_CA96B813E2<string>(1908201232u);
			scScan.Panel1.BackColor = Color.AliceBlue;
			scScan.Panel1.Controls.Add(splitContainer3);
			scScan.Panel2.BackColor = SystemColors.ButtonFace;
			scScan.Panel2.Controls.Add(ucProcessMsg1);
			scScan.Panel2.Controls.Add(splitContainer4);
			scScan.Size = new Size(1136, 530);
			scScan.SplitterDistance = 200;
			scScan.TabIndex = 0;
			// splitContainer3
			splitContainer3.Dock = DockStyle.Fill;
			splitContainer3.FixedPanel = FixedPanel.Panel2;
			splitContainer3.IsSplitterFixed = true;
			splitContainer3.Location = new Point(0, 0);
			splitContainer3.Name = Module.Cmile_96_AF91824183<string>(1742268586u);
			splitContainer3.Orientation = Orientation.Horizontal;
			splitContainer3.Panel1.Controls.Add(ucSynoRixScan1);
			splitContainer3.Panel2.BackColor = SystemColors.Window;
			splitContainer3.Panel2.Controls.Add(btnClear);
			splitContainer3.Panel2.Controls.Add(btnSave);
			splitContainer3.Panel2.Controls.Add(gbSaveFolder);
			splitContainer3.Size = new Size(200, 530);
			splitContainer3.SplitterDistance = 409;
			splitContainer3.TabIndex = 1;
			// ucSynoRixScan1
			ucSynoRixScan1.BackColor = SystemColors.Window;
			ucSynoRixScan1.Cursor = Cursors.Default;
			ucSynoRixScan1.Dock = DockStyle.Fill;
			ucSynoRixScan1.Location = new Point(0, 0);
			ucSynoRixScan1.Name = Module.Cmile_96_CA96B813E2<string>(2949315672u);
			ucSynoRixScan1.Size = new Size(200, 409);
			ucSynoRixScan1.TabIndex = 0;
			ucSynoRixScan1.StartScan += ucSynoRixScan1_StartScan;
			ucSynoRixScan1.ScannedPage += ucSynoRixScan1_ScannedPage;
			ucSynoRixScan1.ScanFinish += ucSynoRixScan1_ScanFinish;
			// btnSave
			btnSave.Image = Properties.Resources.TJ_Delay;
			btnSave.Location = new Point(8, 74);
			btnSave.Name = Module.Cmile_96_B2A53A7A8E<string>(3652232358u);
			btnSave.Size = new Size(85, 32);
			btnSave.TabIndex = 2;
			btnSave.Text = Module.Cmile_96_58B756F3C5<string>(3375264215u);
			btnSave.TextAlignment = ContentAlignment.MiddleRight;
			btnSave.ThemeName = Module.Cmile_96_AF91824183<string>(2064270509u);
			btnSave.Click += btnSave_Click;
			// btnClear
			btnClear.Image = Properties.Resources.TJ_close;
			btnClear.Location = new Point(102, 74);
			btnClear.Name = Module.Cmile_96_58B756F3C5<string>(3910927586u);
			btnClear.Size = new Size(85, 32);
			btnClear.TabIndex = 3;
			btnClear.Text = Module.Cmile_96_CA96B813E2<string>(2589303755u);
			btnClear.TextAlignment = ContentAlignment.MiddleRight;
			btnClear.ThemeName = Module.Cmile_96_975B559C60<string>(3074207048u);
			btnClear.Click += btnClear_Click;
			// gbSaveFolder
			gbSaveFolder.AccessibleRole = AccessibleRole.Grouping;
			gbSaveFolder.GroupBoxStyle = RadGroupBoxStyle.Office;
			gbSaveFolder.HeaderText = Module.Cmile_96_975B559C60<string>(3303288447u);
			gbSaveFolder.Location = new Point(6, 11);
			gbSaveFolder.Name = Module.Cmile_96_CA96B813E2<string>(1767325228u);
			gbSaveFolder.Size = new Size(191, 52);
			gbSaveFolder.TabIndex = 1;
			gbSaveFolder.TabStop = false;
			gbSaveFolder.Text = Module.Cmile_96_975B559C60<string>(3303288447u);
			gbSaveFolder.ThemeName = Module.Cmile_96_58B756F3C5<string>(748624193u);
			// ucProcessMsg1
			ucProcessMsg1.BorderStyle = BorderStyle.FixedSingle;
			ucProcessMsg1.Cursor = Cursors.WaitCursor;
			ucProcessMsg1.Location = new Point(269, 201);
			ucProcessMsg1.Name = Module.Cmile_96_B2A53A7A8E<string>(1036739566u);
			ucProcessMsg1.Size = new Size(387, 60);
			ucProcessMsg1.TabIndex = 1;
			ucProcessMsg1.Visible = false;
			// splitContainer4
			splitContainer4.BackColor = Color.White;
			splitContainer4.BorderStyle = BorderStyle.FixedSingle;
			splitContainer4.Dock = DockStyle.Fill;
			splitContainer4.FixedPanel = FixedPanel.Panel2;
			splitContainer4.Location = new Point(0, 0);
			splitContainer4.Name = Module.Cmile_96_975B559C60<string>(2244941553u);
			splitContainer4.Panel1.Controls.Add(ucSynoRixImageView1);
			splitContainer4.Panel2.BackColor = Color.White;
			splitContainer4.Panel2.Controls.Add(ucDocProperty1);
			splitContainer4.Size = new Size(932, 530);
			splitContainer4.SplitterDistance = 690;
			splitContainer4.TabIndex = 6;
			// ucSynoRixImageView1
			ucSynoRixImageView1.BackColor = SystemColors.Window;
			ucSynoRixImageView1.Dock = DockStyle.Fill;
			ucSynoRixImageView1.Location = new Point(0, 0);
			ucSynoRixImageView1.Name = Module.Cmile_96_975B559C60<string>(3850935810u);
			ucSynoRixImageView1.Size = new Size(688, 528);
			ucSynoRixImageView1.TabIndex = 2;
			// ucDocProperty1
			ucDocProperty1.Dock = DockStyle.Fill;
			ucDocProperty1.Location = new Point(0, 0);
			ucDocProperty1.Name = Module.Cmile_96_58B756F3C5<string>(115912109u);
			ucDocProperty1.OnlyModifyObject = false;
			ucDocProperty1.Size = new Size(236, 528);
			ucDocProperty1.TabIndex = 0;
			// lsvDocument
			lsvDocument.AllowDrop = true;
			lsvDocument.BorderStyle = BorderStyle.FixedSingle;
			lsvDocument.ContextMenuStrip = cMnuLocalDoc;
			lsvDocument.Dock = DockStyle.Fill;
			lsvDocument.FullRowSelect = true;
			lsvDocument.HideSelection = false;
			lsvDocument.Location = new Point(0, 0);
			lsvDocument.Margin = new Padding(0);
			lsvDocument.MultiSelect = false;
			lsvDocument.Name = Module.Cmile_96_B2A53A7A8E<string>(4151622248u);
			lsvDocument.ShowItemToolTips = true;
			lsvDocument.Size = new Size(1136, 129);
			lsvDocument.TabIndex = 4;
			lsvDocument.UseCompatibleStateImageBehavior = false;
			lsvDocument.SelectedIndexChanged += lsvDocument_SelectedIndexChanged;
			// cMnuLocalDoc
			cMnuLocalDoc.Font = new Font(Module.Cmile_96_AF91824183<string>(836065863u), 10f);
			cMnuLocalDoc.ImageScalingSize = new Size(20, 20);
			cMnuLocalDoc.Items.AddRange(new ToolStripItem[] { mnuDeleteDoc, tsSLine2, mnuDocPro });
			cMnuLocalDoc.Name = Module.Cmile_96_CA96B813E2<string>(936043870u);
			cMnuLocalDoc.Size = new Size(185, 84);
			// mnuDeleteDoc
			mnuDeleteDoc.Image = Properties.Resources.TJ_Delete_doc;
			mnuDeleteDoc.Name = Module.Cmile_96_AF91824183<string>(1788170858u);
			mnuDeleteDoc.Size = new Size(184, 26);
			mnuDeleteDoc.Text = Module.Cmile_96_58B756F3C5<string>(1655260108u);
			mnuDeleteDoc.Click += mnuDeleteDoc_Click;
			// tsSLine2
			tsSLine2.Name = Module.Cmile_96_AF91824183<string>(1040568030u);
			tsSLine2.Size = new Size(181, 6);
			// mnuDocPro
			mnuDocPro.Image = Properties.Resources.pencil_edit;
			mnuDocPro.Name = Module.Cmile_96_AF91824183<string>(1894971262u);
			mnuDocPro.Size = new Size(184, 26);
			mnuDocPro.Text = Module.Cmile_96_58B756F3C5<string>(1952711200u);
			mnuDocPro.ToolTipText = Module.Cmile_96_CA96B813E2<string>(3337882432u);
			mnuDocPro.Click += mnuDocPro_Click;
			// thumbImageList
			thumbImageList.ColorDepth = ColorDepth.Depth24Bit;
			thumbImageList.ImageSize = new Size(16, 16);
			thumbImageList.TransparentColor = Color.Transparent;
			// folderImageList
			folderImageList.ImageStream = (ImageListStreamer)resources.GetObject(Module.Cmile_96_AF91824183<string>(3695353597u));
			folderImageList.TransparentColor = Color.Transparent;
			folderImageList.Images.SetKeyName(0, Module.Cmile_96_58B756F3C5<string>(214643464u));
			folderImageList.Images.SetKeyName(1, Module.Cmile_96_58B756F3C5<string>(1508217204u));
			folderImageList.Images.SetKeyName(2, Module.Cmile_96_AF91824183<string>(2078351677u));
			folderImageList.Images.SetKeyName(3, Module.Cmile_96_CA96B813E2<string>(4109092256u));
			// tsState
			tsState.Dock = DockStyle.Bottom;
			tsState.GripStyle = ToolStripGripStyle.Hidden;
			tsState.Items.AddRange(new ToolStripItem[] { lblCMP, lblOEM, tspLoadSelectElement });
			tsState.Location = new Point(1, 684);
			tsState.Name = Module.Cmile_96_58B756F3C5<string>(3110585006u);
			tsState.RightToLeft = RightToLeft.No;
			tsState.Size = new Size(1136, 25);
			tsState.TabIndex = 15;
			tsState.Text = Module.Cmile_96_AF91824183<string>(186393471u);
			// lblCMP
			lblCMP.DisplayStyle = ToolStripItemDisplayStyle.Text;
			lblCMP.ImageTransparentColor = Color.Magenta;
			lblCMP.Name = Module.Cmile_96_58B756F3C5<string>(1017084392u);
			lblCMP.Size = new Size(160, 22);
			lblCMP.Text = Module.Cmile_96_AF91824183<string>(2322172878u);
			lblCMP.Click += lblCMP_Click;
			lblCMP.MouseEnter += lblCMP_MouseEnter;
			lblCMP.MouseLeave += lblCMP_MouseLeave;
			// lblOEM
			lblOEM.Name = Module.Cmile_96_AF91824183<string>(3710806803u);
			lblOEM.Size = new Size(176, 22);
			lblOEM.Text = Module.Cmile_96_58B756F3C5<string>(1280506574u);
			// tspLoadSelectElement
			tspLoadSelectElement.AutoSize = false;
			tspLoadSelectElement.Name = Module.Cmile_96_AF91824183<string>(949220832u);
			tspLoadSelectElement.Size = new Size(450, 22);
			tspLoadSelectElement.Visible = false;
			// caption
			caption.Size = new Size(1136, 20);
			caption.Text = Module.Cmile_96_975B559C60<string>(1137330883u);
			// CO_ScanPagePanel
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CaptionText = Module.Cmile_96_AF91824183<string>(1902469192u);
			base.Controls.Add(tsState);
			base.Controls.Add(scMain);
			base.Name = Module.Cmile_96_B2A53A7A8E<string>(3960782996u);
			base.Size = new Size(1138, 710);
			base.Controls.SetChildIndex(caption, 0);
			base.Controls.SetChildIndex(tsState, 0);
			base.Controls.SetChildIndex(scMain, 0);
			scMain.Panel1.ResumeLayout(performLayout: false);
			scMain.Panel2.ResumeLayout(performLayout: false);
			((ISupportInitialize)scMain).EndInit();
			scMain.ResumeLayout(performLayout: false);
			scScan.Panel1.ResumeLayout(performLayout: false);
			scScan.Panel2.ResumeLayout(performLayout: false);
			((ISupportInitialize)scScan).EndInit();
			scScan.ResumeLayout(performLayout: false);
			splitContainer3.Panel1.ResumeLayout(performLayout: false);
			splitContainer3.Panel2.ResumeLayout(performLayout: false);
			((ISupportInitialize)splitContainer3).EndInit();
			splitContainer3.ResumeLayout(performLayout: false);
			((ISupportInitialize)btnSave).EndInit();
			cMnuLocalDoc.ResumeLayout(performLayout: false);
			tsState.ResumeLayout(performLayout: false);
			tsState.PerformLayout();
			((ISupportInitialize)btnClear).EndInit();
			((ISupportInitialize)gbSaveFolder).EndInit();
			splitContainer4.Panel1.ResumeLayout(performLayout: false);
			splitContainer4.Panel2.ResumeLayout(performLayout: false);
			((ISupportInitialize)splitContainer4).EndInit();
			splitContainer4.ResumeLayout(performLayout: false);
			base.ResumeLayout(performLayout: false);
			base.PerformLayout();
		}

		public void InitUserControl()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// The folder tree is built once; later calls only rebuild the thumbnail list.
				if (cboTreeView == null)
				{
					CreateFolderTree();
				}
				// The list view is detached from the old image list before that list is disposed,
				// and is then reattached to the new one.
				lsvDocument.LargeImageList = null;
				if (thumbImageList != null)
				{
					thumbImageList.Dispose();
					thumbImageList = null;
				}
				thumbImageList = new ImageList();
				thumbImageList.ColorDepth = ColorDepth.Depth24Bit;
				// Thumbnails are square, sized by DocumentSettings.ImageThumbSize, the same size
				// AddThumbnail draws into.
				thumbImageList.ImageSize = new Size(Control.DocumentSettings.ImageThumbSize, Control.DocumentSettings.ImageThumbSize);
				lsvDocument.LargeImageList = thumbImageList;
				lsvDocument.View = View.LargeIcon;
			}
			catch (Exception ex)
			{
				Log.AddErrorLog(Module.Cmile_96_B2A53A7A8E<string>(4223235283u), Module.Cmile_96_58B756F3C5<string>(3144613916u), Module.Cmile_96_AF91824183<string>(1240316343u), ex.Message);
				MessageBox.Show(Module.Cmile_96_B2A53A7A8E<string>(1006234957u), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Starts a process with a stored string as its target when the company label is clicked.
		/// </summary>
		private void lblCMP_Click(object sender, EventArgs e)
		{
			Process.Start(Module.Cmile_96_CA96B813E2<string>(269750587u));
		}

		/// <summary>
		/// The hand cursor over the clickable label is restored to the default on MouseLeave.
		/// </summary>
		private void lblCMP_MouseEnter(object sender, EventArgs e)
		{
			Cursor = Cursors.Hand;
		}

		private void lblCMP_MouseLeave(object sender, EventArgs e)
		{
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// SelectedIndexChanged also fires when the selection is cleared; then only the viewer call
		/// runs and the editor keeps its last content.
		/// </summary>
		private void lsvDocument_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowSelectedImage();
			try
			{
				if (lsvDocument.SelectedItems.Count > 0)
				{
					DocumentProperty tag = (DocumentProperty)lsvDocument.SelectedItems[0].Tag;
					ucDocProperty1.Clear();
					ucDocProperty1.Visible = true;
					ucDocProperty1.OnlyModifyObject = true;
					ucDocProperty1.LoadData(tag);
				}
			}
			catch (Exception ex)
			{
				Log.AddErrorLog(Module.Cmile_96_58B756F3C5<string>(1569554365u), Module.Cmile_96_58B756F3C5<string>(3144613916u), Module.Cmile_96_CA96B813E2<string>(1906720308u), ex.Message);
				MessageBox.Show(Module.Cmile_96_B2A53A7A8E<string>(404074002u) + ex.Message, Module.Cmile_96_B2A53A7A8E<string>(239848287u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Runs when the side editor finishes; only the selected item's caption is refreshed from
		/// the edited Name, and the item's Tag is left as it is.
		/// </summary>
		private void CO_DocProperty_FinishEvent(DocumentProperty tag, Control.Doc.CO_DocProperty docPropertyControl)
		{
			if (docPropertyControl.HasModify && docPropertyControl.DocumentProperty != null && lsvDocument.SelectedItems.Count > 0)
			{
				tag = docPropertyControl.DocumentProperty;
				lsvDocument.SelectedItems[0].Text = tag.Name;
			}
		}

		/// <summary>
		/// Hosts the folder picker inside gbSaveFolder, filling it, with the folder icons from
		/// folderImageList.
		/// </summary>
		private void CreateFolderTree()
		{
			gbSaveFolder.SuspendLayout();
			cboTreeView = new SeldeNor.Control.Folder.FolderComboxTreeView.Combos.TreeCombo(Module.Cmile_96_CA96B813E2<string>(103281588u), false);
			gbSaveFolder.Controls.Add(cboTreeView);
			cboTreeView.Dock = DockStyle.Fill;
			cboTreeView.Name = Module.Cmile_96_B2A53A7A8E<string>(445182428u);
			cboTreeView.TabIndex = 0;
			cboTreeView.Text = Module.Cmile_96_AF91824183<string>(811971362u);
			cboTreeView.Visible = true;
			((SeldeNor.Control.Folder.FolderComboxTreeView.Combos.CustomCombo)cboTreeView).DropDownHeigth = 500;
			if (folderImageList != null)
			{
				cboTreeView.TreeImageList = folderImageList;
			}
			else
			{
				cboTreeView.TreeImageList = null;
			}
			cboTreeView.Refresh();
			gbSaveFolder.ResumeLayout(performLayout: false);
		}

		private void ShowSelectedImage()
		{
			if (lsvDocument.SelectedItems.Count > 0)
			{
				DocumentProperty documentProperty = (DocumentProperty)lsvDocument.SelectedItems[0].Tag;
				if (documentProperty != null)
				{
					ucSynoRixImageView1.LoadImage(FileManager.GetTempDocumentsPath(documentProperty));
				}
			}
		}

		/// <summary>
		/// Centres the image on a square canvas, adds it to thumbImageList, disposes the caller's
		/// image and returns the new index.
		/// </summary>
		private int AddThumbnail(ref Image image)
		{
			int thumbSize = Control.DocumentSettings.ImageThumbSize;
			Bitmap thumbnail = new Bitmap(thumbSize, thumbSize);
			Graphics graphics = Graphics.FromImage(thumbnail);
			// Offsets centre the image: with size 100 and an 80x60 image it is drawn at (10, 20);
			// larger images get negative offsets and are clipped.
			graphics.DrawImage(image, (thumbSize - image.Width) / 2, (thumbSize - image.Height) / 2, image.Width, image.Height);
			thumbImageList.Images.Add(thumbnail);
			graphics.Dispose();
			image.Dispose();
			return thumbImageList.Images.Count - 1;
		}

		/// <summary>
		/// Saving needs a selected folder node whose ObjectType is enmObjectType.File and a passing
		/// AU registration check, before anything is sent.
		/// </summary>
		private bool SaveDocuments()
		{
			if (cboTreeView.SelectedFolder == null || cboTreeView.SelectedFolder.ObjectType != enmObjectType.File)
			{
				MessageBox.Show(Module.Cmile_96_975B559C60<string>(3359122340u), Module.Cmile_96_AF91824183<string>(1667517959u));
				return false;
			}
			if (!AU.AddScanFileCheckSystemRegister())
			{
				MessageBox.Show(AU.ErrorMsg, Module.Cmile_96_B2A53A7A8E<string>(3541233717u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			bool result = true;
			try
			{
				ucProcessMsg1.Visible = true;
				ucProcessMsg1.InitShowMsg(Module.Cmile_96_975B559C60<string>(2324583044u), "");
				ucProcessMsg1.Refresh();
				SeldeNor.Entity.ObjectStoreArea.ObjectStoreArea defaultObjectStoreArea = ObjectStoreAreaProxy.GetDefaultObjectStoreArea();
				// The count is taken once because each successful save removes the head of the
				// list, so index 0 always holds the next document.
				int count = scannedDocuments.Length;
				for (int i = 0; i < count; i++)
				{
					DocumentProperty document = scannedDocuments[0];
					ucProcessMsg1.InitShowMsg(Module.Cmile_96_AF91824183<string>(2139249809u), Module.Cmile_96_CA96B813E2<string>(2457313295u) + document.Title);
					ucProcessMsg1.Refresh();
					document.ParentID = cboTreeView.SelectedFolder.ID;
					// true is passed only for the first document of the batch.
					ReturnMessage returnMessage = FolderDocumentProxy.CreateNewDocument(document, defaultObjectStoreArea, i == 0);
					if (!returnMessage.ReturnResult)
					{
						// result is set before returning so the finally block leaves the viewer
						// open after a failure.
						result = false;
						MessageBox.Show(returnMessage.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
					}
					scannedDocuments.RemoveDocument(document);
					// Removes the matching list item by reference, so the view shrinks with the
					// pending list.
					foreach (ListViewItem item in lsvDocument.Items)
					{
						if (item.Tag == document)
						{
							lsvDocument.Items.Remove(item);
							break;
						}
					}
					AU.AddTryScanFileCount();
				}
				return result;
			}
			catch (Exception ex)
			{
				Log.AddErrorLog(Module.Cmile_96_975B559C60<string>(452559556u), Module.Cmile_96_975B559C60<string>(399198533u), Module.Cmile_96_B2A53A7A8E<string>(1797720333u), ex.Message);
				MessageBox.Show(Module.Cmile_96_CA96B813E2<string>(3981544568u) + ex.Message, Module.Cmile_96_CA96B813E2<string>(3004944434u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				result = false;
			}
			finally
			{
				// The progress overlay is always hidden; the viewer closes only when every
				// document was saved.
				ucProcessMsg1.Visible = false;
				if (result)
				{
					ucSynoRixImageView1.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// The list is created only if missing, so pages from several scans collect until they are
		/// saved or cleared.
		/// </summary>
		private void ucSynoRixScan1_StartScan()
		{
			if (scannedDocuments == null)
			{
				scannedDocuments = new DocumentPropertyList(50);
			}
		}

		/// <summary>
		/// Only the first bitmap of each batch is stored; it becomes one document named by the
		/// scanner's NewDocumentName.
		/// </summary>
		private void ucSynoRixScan1_ScannedPage(Bitmap[] pages)
		{
			Image image = null;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				if (pages.Length >= 1)
				{
					DocumentProperty documentProperty = new DocumentProperty();
					documentProperty.DocumentType = Module.Cmile_96_B2A53A7A8E<string>(479370120u);
					documentProperty.Name = ucSynoRixScan1.NewDocumentName;
					documentProperty.Title = documentProperty.Name;
					// The JPEG (quality 80) is written to the same temp path that the viewer and
					// DeleteDocument later derive from the DocumentProperty.
					string tempDocumentsPath = FileManager.GetTempDocumentsPath(documentProperty);
					if (!ZALRAREX.Imaging.ImageProcess.SaveToJpeg(tempDocumentsPath, pages[0], 80L))
					{
						MessageBox.Show(Module.Cmile_96_AF91824183<string>(590415278u), Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					FileInfo fileInfo = new FileInfo(tempDocumentsPath);
					// Size holds the file's byte count as a string.
					documentProperty.Size = fileInfo.Length.ToString();
					image = ZALRAREX.Imaging.ImageProcess.GetThumbnailImage(pages[0]);
					// If no thumbnail is produced, the JPEG stays on disk but the document is
					// neither listed nor added to scannedDocuments.
					if (image != null)
					{
						documentProperty.CreateDate = fileInfo.CreationTime;
						scannedDocuments.AddDocument(documentProperty);
						ListViewItem listViewItemDocument = lsvDocument.Items.Add(documentProperty.Title, AddThumbnail(ref image));
						listViewItemDocument.Tag = documentProperty;
						listViewItemDocument.ToolTipText = Module.Cmile_96_B2A53A7A8E<string>(183591551u);
						listViewItemDocument.EnsureVisible();
						listViewItemDocument.Selected = true;
						lsvDocument.Refresh();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(Module.Cmile_96_CA96B813E2<string>(1644220312u) + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Log.AddErrorLog(Module.Cmile_96_CA96B813E2<string>(4191377650u), Module.Cmile_96_58B756F3C5<string>(2570299324u), Module.Cmile_96_AF91824183<string>(910816490u), ex.Message);
			}
			finally
			{
				Cursor = Cursors.Default;
				if (image != null)
				{
					image.Dispose();
				}
				image = null;
			}
		}

		/// <summary>
		/// No work is done when scanning ends; each page is already handled in ScannedPage.
		/// </summary>
		private void ucSynoRixScan1_ScanFinish()
		{
		}

		/// <summary>
		/// The delete result is not used; DeleteDocument shows its own messages.
		/// </summary>
		private void mnuDeleteDoc_Click(object sender, EventArgs e)
		{
			DeleteDocument();
		}

		private void mnuDocPro_Click(object sender, EventArgs e)
		{
			try
			{
				if (lsvDocument.SelectedItems.Count > 0)
				{
					DocumentProperty documentProperty = (DocumentProperty)lsvDocument.SelectedItems[0].Tag;
					Control.Doc.FRM_DocProperty frm_DocProperty = new Control.Doc.FRM_DocProperty(documentProperty);
					frm_DocProperty.OnlyModifyObject = true;
					frm_DocProperty.ShowDialog();
					// The property dialog is modal; after an edit, only the caption of the
					// selected item is updated.
					if (frm_DocProperty.HasModify && frm_DocProperty.DocumentProperty != null)
					{
						documentProperty = frm_DocProperty.DocumentProperty;
						lsvDocument.SelectedItems[0].Text = documentProperty.Name;
					}
				}
			}
			catch (Exception ex)
			{
				Log.AddErrorLog(Module.Cmile_96_58B756F3C5<string>(1569554365u), Module.Cmile_96_58B756F3C5<string>(3144613916u), Module.Cmile_96_58B756F3C5<string>(2859347115u), ex.Message);
				MessageBox.Show(Module.Cmile_96_AF91824183<string>(1284617904u) + ex.Message, Module.Cmile_96_AF91824183<string>(2840950365u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
	}
}
