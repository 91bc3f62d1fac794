/*
 * Static helpers for scanned pages: saving as JPEG at a given quality, cropping margins, splitting
 * one scan into equal strips and making thumbnails. The file and DPI overloads of SaveToJpeg pass
 * their image to the Image overload. That overload logs a failed save through LogProxy and returns
 * false instead of throwing. CreateThumbnailImage loads a page file, scales it with
 * GetThumbnailImage and saves the result beside the page at quality 90.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using ZALRAREX.TwainFast;

namespace ZALRAREX.Imaging
{
	/// <summary>
	/// 扫描图像的处理：保存为 JPEG、裁切、拆分、缩略图
	/// </summary>
	public class ImageProcess
	{
		/// <summary>
		/// 缩略图的最大边长（与文档设置中缩略图尺寸的默认值一致）
		/// </summary>
		private const int ThumbSize = 120;

		/// <summary>
		/// 按给定质量（0-100）把图像保存为 JPEG 文件
		/// </summary>
		public static bool SaveToJpeg(string fileName, Image image, long quality)
		{
			try
			{
				ImageCodecInfo jpegCodec = null;
				foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
				{
					if (codec.FormatID == ImageFormat.Jpeg.Guid)
					{
						jpegCodec = codec;
					}
				}
				using (EncoderParameters parameters = new EncoderParameters(1))
				{
					parameters.Param[0] = new EncoderParameter(Encoder.Quality, quality);
					image.Save(fileName, jpegCodec, parameters);
				}
				return true;
			}
			catch (Exception ex)
			{
				LogProxy.AddErrorLog("ImageProcess", "SaveToJpeg", fileName, ex.Message);
				return false;
			}
		}

		/// <summary>
		/// 以给定分辨率（DPI）和质量保存为 JPEG 文件
		/// </summary>
		public static bool SaveToJpeg(string fileName, Bitmap image, long quality, int resolution)
		{
			// The DPI is set on a copy so the caller's bitmap is left as it was; only the stored
			// resolution changes, not the pixel size.
			using (Bitmap copy = new Bitmap(image))
			{
				copy.SetResolution(resolution, resolution);
				return SaveToJpeg(fileName, copy, quality);
			}
		}

		/// <summary>
		/// 把图像文件转存为 JPEG 文件
		/// </summary>
		public static bool SaveToJpeg(string fileName, string sourceFileName, long quality)
		{
			try
			{
				using (Image image = Image.FromFile(sourceFileName))
				{
					return SaveToJpeg(fileName, image, quality);
				}
			}
			catch (Exception ex)
			{
				LogProxy.AddErrorLog("ImageProcess", "SaveToJpeg", sourceFileName, ex.Message);
				return false;
			}
		}

		/// <summary>
		/// 裁去四边（像素），边距超出图像时返回 null
		/// </summary>
		public static Bitmap CropImage(Bitmap source, int left, int right, int up, int down)
		{
			// Margins are in pixels: a 1000x1400 image cropped with 50, 50, 20, 30 gives a
			// 900x1350 rectangle at (50, 20).
			int width = source.Width - left - right;
			int height = source.Height - up - down;
			if (left < 0 || right < 0 || up < 0 || down < 0 || width <= 0 || height <= 0)
			{
				return null;
			}
			return source.Clone(new Rectangle(left, up, width, height), source.PixelFormat);
		}

		/// <summary>
		/// 把一张扫描图按宽度等分为 count 页，leftToRight 为 false 时从右到左排列
		/// </summary>
		public static Bitmap[] SplitImage(Bitmap source, int count, bool leftToRight)
		{
			if (count < 1 || count > source.Width)
			{
				return null;
			}
			Bitmap[] parts = new Bitmap[count];
			// Integer division drops the remainder: a 1001-pixel-wide scan split in 2 gives two
			// 500-pixel pages and loses the last column.
			int width = source.Width / count;
			for (int index = 0; index < count; index++)
			{
				Rectangle rect = new Rectangle(index * width, 0, width, source.Height);
				// With leftToRight false the leftmost strip goes last, so for 2 pages parts[0] is
				// the right half.
				parts[leftToRight ? index : count - 1 - index] = source.Clone(rect, source.PixelFormat);
			}
			return parts;
		}

		/// <summary>
		/// 取得保持比例、最大边长为缩略图尺寸的缩略图
		/// </summary>
		public static Image GetThumbnailImage(Image image)
		{
			// The scale is capped at 1, so small images are not enlarged. For 2400x1200 the scale
			// is 120/2400 = 0.05, giving a 120x60 thumbnail, while 100x80 stays 100x80.
			double scale = Math.Min(1.0, (double)ThumbSize / Math.Max(image.Width, image.Height));
			// Max keeps a very thin image from getting a zero width or height.
			int width = Math.Max(1, (int)(image.Width * scale));
			int height = Math.Max(1, (int)(image.Height * scale));
			Bitmap thumb = new Bitmap(width, height);
			using (Graphics graphics = Graphics.FromImage(thumb))
			{
				graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
				graphics.DrawImage(image, 0, 0, width, height);
			}
			return thumb;
		}

		/// <summary>
		/// 为页图像文件（……_A.jpg）生成缩略图文件（……_B.jpg）
		/// </summary>
		public static void CreateThumbnailImage(string imagePath)
		{
			string name = Path.GetFileNameWithoutExtension(imagePath);
			// Only a trailing _A is stripped: page_A.jpg gives page_B.jpg, while scan.png gives
			// scan_B.jpg in the same folder.
			if (name.EndsWith("_A"))
			{
				name = name.Substring(0, name.Length - 2);
			}
			string thumbPath = Path.Combine(Path.GetDirectoryName(imagePath), name + "_B.jpg");
			using (Image image = Image.FromFile(imagePath))
			using (Image thumb = GetThumbnailImage(image))
			{
				SaveToJpeg(thumbPath, thumb, 90L);
			}
		}
	}
}
