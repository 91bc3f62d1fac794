/*
 * Exercises ImageProcess on blank in-memory bitmaps: cropping, splitting into pages, and saving a
 * JPEG with a thumbnail into a temporary folder that the finally block removes.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;
using ZALRAREX.Imaging;

namespace ZALRAREX.TwainFast.Tests
{
	public class ImageProcessTests
	{
		[Fact]
		public void CropImage_CutsMarginsOrRefusesTooLargeOnes()
		{
			using (Bitmap source = new Bitmap(100, 80))
			using (Bitmap cropped = ImageProcess.CropImage(source, 10, 5, 20, 15))
			{
				// From 100×80, the test expects width 100-10-5 = 85 and height 80-20-15 = 45. The
				// first two margins come off the width and the last two come off the height.
				Assert.Equal(new Size(85, 45), cropped.Size);
				// Margins of 60 and 40 add up to the full width of 100 and leave nothing, so the
				// result is expected to be null.
				Assert.Null(ImageProcess.CropImage(source, 60, 40, 0, 0));
			}
		}

		[Fact]
		public void SplitImage_CutsEqualPagesInReadingOrder()
		{
			using (Bitmap source = new Bitmap(100, 40))
			{
				source.SetPixel(0, 0, Color.Red);
				Bitmap[] leftToRight = ImageProcess.SplitImage(source, 2, true);
				Bitmap[] rightToLeft = ImageProcess.SplitImage(source, 2, false);
				// A width of 100 split into 2 pages gives 50 per page, with the full height of 40
				// kept.
				Assert.Equal(new Size(50, 40), leftToRight[1].Size);
				Assert.Equal(Color.Red.ToArgb(), leftToRight[0].GetPixel(0, 0).ToArgb());
				// The red pixel at (0,0) lands in page 0 in left-to-right order and in page 1 when
				// the order is reversed.
				Assert.Equal(Color.Red.ToArgb(), rightToLeft[1].GetPixel(0, 0).ToArgb());
			}
		}

		[Fact]
		public void SaveToJpeg_WritesJpegAndThumbnail()
		{
			string folder = Path.Combine(Path.GetTempPath(), "imageprocess-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				string page = Path.Combine(folder, "p1_A.jpg");
				using (Bitmap source = new Bitmap(600, 300))
				{
					Assert.True(ImageProcess.SaveToJpeg(page, source, 98L, 200));
				}
				// The thumbnail's name is derived from the page's name, turning p1_A.jpg into
				// p1_B.jpg.
				ImageProcess.CreateThumbnailImage(page);
				using (Image saved = Image.FromFile(page))
				using (Image thumb = Image.FromFile(Path.Combine(folder, "p1_B.jpg")))
				{
					Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, saved.RawFormat.Guid);
					// 600×300 is expected to shrink to 120×60, which keeps the 2:1 ratio.
					Assert.Equal(new Size(120, 60), thumb.Size);
				}
				// A path inside a folder that does not exist is expected to return false rather
				// than throw.
				Assert.False(ImageProcess.SaveToJpeg(Path.Combine(folder, "missing", "x.jpg"), new Bitmap(1, 1), 80L));
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}
	}
}
