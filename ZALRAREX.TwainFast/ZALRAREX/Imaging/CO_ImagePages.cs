/*
 * Shows a scanned Document as a thumbnail list beside the selected page's image, and changes its
 * page order. Inserts go through the private InsertPage, which updates the document, saves the
 * sort index and adds a list item; ReLoadPageList rebuilds every item from the document. Selecting
 * an item loads that page's file into the picture box, and ShowImage disposes the image shown
 * before. Printing keeps the chosen pages and a running index in fields that the PrintPage handler
 * advances one page per call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using SeldeNor.Control.Scan;

namespace ZALRAREX.Imaging
{
	/// <summary>
	/// 扫描文档的页：左侧为各页缩略图，右侧为所选页的图像。
	/// 它显示 SeldeNor.Control.Scan.Document 的页，所以编入 SeldeNor.Control。
	/// </summary>
	public class CO_ImagePages : UserControl
	{
		private const int ThumbSize = 120;

		private ListView lstPages;

		private ImageList imageListPages;

		private Panel pnlImage;

		private PictureBox picImage;

		private Document document;

		private bool notShowImageThumb;

		private int printIndex;

		private List<Page> printPages;

		public CO_ImagePages()
		{
			this.imageListPages = new ImageList();
			this.imageListPages.ColorDepth = ColorDepth.Depth24Bit;
			this.imageListPages.ImageSize = new Size(ThumbSize, ThumbSize);
			this.lstPages = new ListView();
			this.lstPages.Dock = DockStyle.Left;
			this.lstPages.Width = ThumbSize + 40;
			this.lstPages.HideSelection = false;
			this.lstPages.MultiSelect = false;
			this.lstPages.LargeImageList = this.imageListPages;
			this.lstPages.SelectedIndexChanged += new EventHandler(this.lstPages_SelectedIndexChanged);
			this.picImage = new PictureBox();
			// AutoSize inside an AutoScroll panel shows the image at full size with scroll bars
			// until Image_FitToScreen switches to Zoom.
			this.picImage.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pnlImage = new Panel();
			this.pnlImage.AutoScroll = true;
			this.pnlImage.Dock = DockStyle.Fill;
			this.pnlImage.Controls.Add(this.picImage);
			// The panel is added before the list because docking is laid out starting from the
			// last-added control, so the list takes its left strip and the fill panel gets the
			// rest.
			this.Controls.Add(this.pnlImage);
			this.Controls.Add(this.lstPages);
		}

		/// <summary>
		/// 显示的文档（设置后以 LoadPages 载入各页）
		/// </summary>
		public Document Document
		{
			get { return this.document; }
			// Setting the document does not reload the list; LoadPages or ReLoadPageList must
			// follow.
			set { this.document = value; }
		}

		/// <summary>
		/// 为 true 时新加入的页不显示缩略图（快速扫描时，扫描完再 ReLoadPageList）
		/// </summary>
		public bool NotShowImageThumb
		{
			get { return this.notShowImageThumb; }
			set { this.notShowImageThumb = value; }
		}

		/// <summary>
		/// 所选页的序号，未选时为 -1
		/// </summary>
		public int SelectPageIndex
		{
			get { return this.lstPages.SelectedIndices.Count > 0 ? this.lstPages.SelectedIndices[0] : -1; }
		}

		/// <summary>
		/// 载入文档的全部页，没有缩略图文件的页先生成缩略图
		/// </summary>
		public void LoadPages()
		{
			ReLoadPageList(0);
		}

		/// <summary>
		/// 重新载入页列表并选中给定的页
		/// </summary>
		public void ReLoadPageList(int selectIndex)
		{
			ClosePages();
			if (this.document == null)
			{
				return;
			}
			for (int index = 0; index < this.document.PagesCount; index++)
			{
				AddItem(this.document[index], index, true);
			}
			// The index is clamped to the last item; with no pages it becomes -1, and SelectItem
			// then does nothing.
			SelectItem(Math.Min(selectIndex, this.lstPages.Items.Count - 1));
		}

		/// <summary>
		/// 清空页列表和图像
		/// </summary>
		public void ClosePages()
		{
			ShowImage(null);
			this.lstPages.Items.Clear();
			this.imageListPages.Images.Clear();
		}

		/// <summary>
		/// 删除所选页（连同其文件）
		/// </summary>
		public bool DeletePage()
		{
			int index = SelectPageIndex;
			if (this.document == null || index < 0)
			{
				return false;
			}
			Page page = this.document[index];
			ShowImage(null);
			// If the file cannot be deleted, the page stays in the document and in the list.
			if (!ScanFileManager.DeletePage(page))
			{
				return false;
			}
			this.document.RemovePage(page);
			this.document.SaveSortIndex();
			// Reselects the same position, or the new last page when the last one was deleted:
			// with 5 pages, deleting index 4 selects index 3.
			ReLoadPageList(Math.Min(index, this.document.PagesCount - 1));
			return true;
		}

		/// <summary>
		/// 图像缩放到窗口大小
		/// </summary>
		public void Image_FitToScreen()
		{
			this.picImage.Dock = DockStyle.Fill;
			this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
		}

		/// <summary>
		/// 在末尾加入一页并生成缩略图
		/// </summary>
		public void AddPage(Page page, bool select)
		{
			InsertPage(this.document.PagesCount, page, true);
			if (select)
			{
				SelectItem(this.lstPages.Items.Count - 1);
			}
		}

		/// <summary>
		/// 在给定位置插入一页并生成缩略图
		/// </summary>
		public void InsertPage(int index, Page page)
		{
			InsertPage(index, page, true);
			SelectItem(index);
		}

		/// <summary>
		/// 在末尾加入一页，不生成缩略图
		/// </summary>
		public void AddPageNotCreateThumb(Page page)
		{
			InsertPage(this.document.PagesCount, page, false);
		}

		/// <summary>
		/// 在给定位置插入一页，不生成缩略图
		/// </summary>
		public void InsertPageNotCreateThumb(int index, Page page)
		{
			InsertPage(index, page, false);
		}

		/// <summary>
		/// 书籍整理：对折装订的书页逐张正反面扫描（每面拆为两页）后，按页码重排。
		/// 第 s 张纸正面为第 n-2s 与 2s+1 页，反面为第 2s+2 与 n-2s-1 页；页数不是 4 的倍数时不整理
		/// </summary>
		public void ReSortPagesForBooks()
		{
			int count = this.document.PagesCount;
			if (count < 4 || count % 4 != 0)
			{
				return;
			}
			Page[] sorted = new Page[count];
			for (int index = 0; index < count; index++)
			{
				int sheet = index / 4;
				bool front = (index / 2) % 2 == 0;
				bool first = index % 2 == 0;
				// Example with 8 pages: scanned positions 0 to 7 become page numbers 8, 1, 2, 7,
				// 6, 3, 4, 5, so each number from 1 to count is hit once.
				int pageNo = front ? (first ? count - 2 * sheet : 2 * sheet + 1) : (first ? 2 * sheet + 2 : count - 2 * sheet - 1);
				sorted[pageNo - 1] = this.document[index];
			}
			// Only the document's order changes; the list view keeps its old items until
			// ReLoadPageList runs.
			this.document.PageList = new List<Page>(sorted);
		}

		/// <summary>
		/// 打印全部页或所选页
		/// </summary>
		public void PrintAllPage(bool isAll)
		{
			if (this.document == null || this.document.PagesCount == 0 || (!isAll && SelectPageIndex < 0))
			{
				return;
			}
			// The pages are copied, so the handler works through a fixed set.
			this.printPages = isAll ? new List<Page>(this.document.PageList) : new List<Page> { this.document[SelectPageIndex] };
			this.printIndex = 0;
			using (PrintDocument printDocument = new PrintDocument())
			using (PrintDialog printDialog = new PrintDialog())
			{
				printDocument.DocumentName = this.document.DocumentName;
				printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
				printDialog.Document = printDocument;
				if (printDialog.ShowDialog() == DialogResult.OK)
				{
					printDocument.Print();
				}
			}
		}

		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Called once per printed page; printIndex advances so the next call takes the next
			// page.
			Page page = this.printPages[this.printIndex++];
			using (Image image = Image.FromFile(ScanFileManager.GetPageImagePath(page.DocumentID, page.ID)))
			{
				Rectangle bounds = e.MarginBounds;
				// The image is scaled to fit the margins without distortion. A 1300×1700 image in
				// 650×900 margins gives min(0.5, 0.53) = 0.5 and is drawn at 650×850; small images
				// are enlarged.
				float scale = Math.Min((float)bounds.Width / image.Width, (float)bounds.Height / image.Height);
				e.Graphics.DrawImage(image, bounds.X, bounds.Y, image.Width * scale, image.Height * scale);
			}
			e.HasMorePages = this.printIndex < this.printPages.Count;
		}

		private void InsertPage(int index, Page page, bool createThumb)
		{
			// An index at or past the end appends through Document.AddPage; otherwise the page
			// goes straight into PageList.
			if (index >= this.document.PagesCount)
			{
				this.document.AddPage(page);
			}
			else
			{
				this.document.PageList.Insert(index, page);
			}
			this.document.SaveSortIndex();
			AddItem(page, index, createThumb);
		}

		private void AddItem(Page page, int index, bool createThumb)
		{
			int imageIndex = -1;
			string thumbPath = ScanFileManager.GetPageThumbPath(page.DocumentID, page.ID);
			// With createThumb false or NotShowImageThumb set, the item gets image index -1 and
			// shows no picture.
			if (createThumb && !this.notShowImageThumb)
			{
				try
				{
					if (!File.Exists(thumbPath))
					{
						// If the thumbnail file is still missing afterwards, FromFile throws and
						// the item is added without a picture.
						ImageProcess.CreateThumbnailImage(ScanFileManager.GetPageImagePath(page.DocumentID, page.ID));
					}
					Bitmap cell = new Bitmap(ThumbSize, ThumbSize);
					using (Image thumb = Image.FromFile(thumbPath))
					using (Graphics graphics = Graphics.FromImage(cell))
					{
						graphics.Clear(Color.White);
						// The thumbnail is centred in a white 120-pixel cell: a 90×120 thumbnail
						// is drawn at (15, 0), while a larger one gets negative offsets and is
						// clipped.
						graphics.DrawImage(thumb, (ThumbSize - thumb.Width) / 2, (ThumbSize - thumb.Height) / 2, thumb.Width, thumb.Height);
					}
					this.imageListPages.Images.Add(cell);
					imageIndex = this.imageListPages.Images.Count - 1;
				}
				catch (Exception ex)
				{
					SeldeNor.Utility.Log.AddErrorLog("ERROR_SeldeNorLogs.txt", "CO_ImagePages", "AddItem", ex.Message);
				}
			}
			ListViewItem item = new ListViewItem(string.Empty, imageIndex);
			item.Tag = page;
			this.lstPages.Items.Insert(Math.Min(index, this.lstPages.Items.Count), item);
			// All captions are renumbered after each insertion, so they run 1 to n in list order.
			for (int number = 0; number < this.lstPages.Items.Count; number++)
			{
				this.lstPages.Items[number].Text = (number + 1).ToString();
			}
		}

		private void SelectItem(int index)
		{
			if (index < 0 || index >= this.lstPages.Items.Count)
			{
				return;
			}
			this.lstPages.SelectedIndices.Clear();
			this.lstPages.Items[index].Selected = true;
			this.lstPages.Items[index].EnsureVisible();
		}

		private void lstPages_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The event also fires when SelectItem clears the selection, and this return skips
			// that case.
			if (SelectPageIndex < 0)
			{
				return;
			}
			Page page = (Page)this.lstPages.Items[SelectPageIndex].Tag;
			try
			{
				using (Image image = Image.FromFile(ScanFileManager.GetPageImagePath(page.DocumentID, page.ID)))
				{
					// Image.FromFile keeps the file locked until disposed, so a copy is shown and
					// the loaded image is released at once.
					ShowImage(new Bitmap(image));
				}
			}
			catch (Exception ex)
			{
				ShowImage(null);
				SeldeNor.Utility.Log.AddErrorLog("ERROR_SeldeNorLogs.txt", "CO_ImagePages", "ShowImage", ex.Message);
			}
		}

		private void ShowImage(Image image)
		{
			Image old = this.picImage.Image;
			this.picImage.Image = image;
			if (old != null)
			{
				old.Dispose();
			}
		}
	}
}
