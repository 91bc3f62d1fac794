/*
 * A user control that shows one bitmap zoomed to fit. Its toolbar can turn the bitmap left or
 * right, raise a save request and close it. The control owns its bitmaps: setting SourceImage
 * first disposes the old source and any rotated copy through Close. Each turn works on a fresh
 * copy of the current picture. SourceImage is therefore never changed, and ChangedImage holds the
 * result of all turns so far.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRAREX.Imaging
{
	/// <summary>
	/// 保存处理后的图像
	/// </summary>
	public delegate void ImageProcess_Save();

	/// <summary>
	/// 单页图像处理：显示图像，向左、向右旋转，保存
	/// </summary>
	public class CO_ImageProcess : UserControl
	{
		private ToolStrip toolStrip;

		private ToolStripButton btnRotateLeft;

		private ToolStripButton btnRotateRight;

		private ToolStripButton btnSave;

		private ToolStripButton btnClose;

		private PictureBox picImage;

		private Bitmap sourceImage;

		private Bitmap changedImage;

		private bool isShowCloseButton = true;

		/// <summary>
		/// Raised by the Save button with no arguments. Handlers read ChangedImage, which is null
		/// until the first turn, or fall back to SourceImage.
		/// </summary>
		public event ImageProcess_Save SaveImageView;

		public CO_ImageProcess()
		{
			this.picImage = new PictureBox();
			this.picImage.Dock = DockStyle.Fill;
			this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
			this.btnRotateLeft = new ToolStripButton("向左旋转", null, (s, e) => Rotate(RotateFlipType.Rotate270FlipNone));
			this.btnRotateRight = new ToolStripButton("向右旋转", null, (s, e) => Rotate(RotateFlipType.Rotate90FlipNone));
			this.btnSave = new ToolStripButton("保存", null, btnSave_Click);
			this.btnClose = new ToolStripButton("关闭", null, (s, e) => Close());
			this.toolStrip = new ToolStrip(new ToolStripItem[] { btnRotateLeft, btnRotateRight, btnSave, btnClose });
			this.Controls.Add(this.picImage);
			this.Controls.Add(this.toolStrip);
			this.Name = "CO_ImageProcess";
		}

		/// <summary>
		/// 是否显示关闭按钮
		/// </summary>
		public bool IsShowCloseButton
		{
			get { return this.isShowCloseButton; }
			set
			{
				this.isShowCloseButton = value;
				this.btnClose.Visible = value;
			}
		}

		/// <summary>
		/// 要处理的图像（由本控件释放）
		/// </summary>
		public Bitmap SourceImage
		{
			get { return this.sourceImage; }
			set
			{
				Close();
				this.sourceImage = value;
				this.picImage.Image = value;
			}
		}

		/// <summary>
		/// 处理后的图像，未处理时为 null
		/// </summary>
		public Bitmap ChangedImage
		{
			get { return this.changedImage; }
		}

		/// <summary>
		/// 关闭图像，释放资源
		/// </summary>
		public void Close()
		{
			// The picture box is cleared first so it never paints a bitmap that is being disposed.
			this.picImage.Image = null;
			if (this.changedImage != null)
			{
				this.changedImage.Dispose();
				this.changedImage = null;
			}
			if (this.sourceImage != null)
			{
				this.sourceImage.Dispose();
				this.sourceImage = null;
			}
		}

		private void Rotate(RotateFlipType rotateFlipType)
		{
			if (this.sourceImage == null)
			{
				return;
			}
			// The source is used only for the first turn; later turns copy the last result, so two
			// right turns give 180 degrees.
			Bitmap work = new Bitmap(this.changedImage ?? this.sourceImage);
			work.RotateFlip(rotateFlipType);
			this.picImage.Image = work;
			// The old copy is disposed only after the picture box has been switched to the new
			// one.
			if (this.changedImage != null)
			{
				this.changedImage.Dispose();
			}
			this.changedImage = work;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (this.SaveImageView != null)
			{
				this.SaveImageView();
			}
		}
	}
}
