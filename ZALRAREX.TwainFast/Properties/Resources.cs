/*
 * Supplies the four button icons, each as a blank 24×24 bitmap.
 */
using System.Drawing;

namespace ZALRAREX.TwainFast.Properties
{
	/// <summary>
	/// 按钮图标。原来的图标文件没有随代码保留，这里给出同一用途的空白图
	/// </summary>
	internal class Resources
	{
		internal static Bitmap TJ_delete
		{
			get { return Blank(); }
		}

		internal static Bitmap TJ_ok
		{
			get { return Blank(); }
		}

		internal static Bitmap TJ_scanner
		{
			get { return Blank(); }
		}

		internal static Bitmap TJ_scanners_cameras
		{
			get { return Blank(); }
		}

		private static Bitmap Blank()
		{
			// Every property read allocates a new transparent bitmap, so each caller gets its own
			// instance to dispose.
			return new Bitmap(24, 24);
		}
	}
}
