/*
 * Builds a GDI+ Bitmap from a DIB. The caller passes a pointer to its BITMAPINFOHEADER, with any
 * colour table right after it, and a separate pointer to the pixel rows. The first ten ints of the
 * header give size, format and resolution. Indexed formats get their palette copied, then the rows
 * are copied one by one, with bottom-up DIBs flipped.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace ZALRAREX.Imaging
{
	/// <summary>
	/// 与 GDI 设备无关位图（DIB）之间的转换
	/// </summary>
	public class Gdip
	{
		/// <summary>
		/// 由 DIB 的 BITMAPINFO 与像素数据生成位图。支持未压缩的 1、4、8 位（调色板）和 24、32 位 DIB，其余返回 null
		/// </summary>
		public static Bitmap BitmapFromDIB(IntPtr bitmapInfo, IntPtr pixels)
		{
			int[] header = new int[10];
			Marshal.Copy(bitmapInfo, header, 0, header.Length);
			int width = header[1];
			int height = Math.Abs(header[2]);
			bool bottomUp = header[2] > 0;
			// The fourth int packs biPlanes in its low 16 bits and biBitCount in its high 16 bits.
			int bitCount = header[3] >> 16;
			PixelFormat format;
			switch (bitCount)
			{
			case 1:
				format = PixelFormat.Format1bppIndexed;
				break;
			case 4:
				format = PixelFormat.Format4bppIndexed;
				break;
			case 8:
				format = PixelFormat.Format8bppIndexed;
				break;
			case 24:
				format = PixelFormat.Format24bppRgb;
				break;
			case 32:
				format = PixelFormat.Format32bppRgb;
				break;
			default:
				return null;
			}
			if (header[4] != 0 || width <= 0 || height == 0)
			{
				return null;
			}
			Bitmap bitmap = new Bitmap(width, height, format);
			if (bitCount <= 8)
			{
				// A biClrUsed of 0 means a full table, e.g. 256 entries at 8 bits.
				int colors = header[8] == 0 ? 1 << bitCount : header[8];
				int[] table = new int[colors];
				Marshal.Copy(new IntPtr(bitmapInfo.ToInt64() + header[0]), table, 0, colors);
				ColorPalette palette = bitmap.Palette;
				for (int index = 0; index < colors && index < palette.Entries.Length; index++)
				{
					palette.Entries[index] = Color.FromArgb(table[index] | unchecked((int)0xFF000000));
				}
				bitmap.Palette = palette;
			}
			// DIB rows are padded to 4 bytes. 100 pixels at 24 bits need 300 bytes; at 1 bit, 100
			// bits round up to 128, i.e. 16 bytes.
			int stride = ((width * bitCount + 31) & ~31) / 8;
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, format);
			byte[] row = new byte[stride];
			int length = Math.Min(stride, Math.Abs(data.Stride));
			for (int y = 0; y < height; y++)
			{
				int sourceRow = bottomUp ? height - 1 - y : y;
				Marshal.Copy(new IntPtr(pixels.ToInt64() + (long)sourceRow * stride), row, 0, stride);
				Marshal.Copy(row, 0, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), length);
			}
			bitmap.UnlockBits(data);
			if (header[6] > 0 && header[7] > 0)
			{
				// Pixels per metre times 0.0254 gives DPI: 11811 gives about 300.
				bitmap.SetResolution(header[6] * 0.0254f, header[7] * 0.0254f);
			}
			return bitmap;
		}
	}
}
