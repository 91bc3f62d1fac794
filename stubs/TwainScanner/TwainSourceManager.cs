/*
 * 替身：TWAIN 数据源管理器（twain_32.dll）和扫描仪。本机既没有 TWAIN 驱动也没有扫描仪，
 * 这里只有一个数据源“文件夹扫描仪”：它把程序目录下 Config.ini 的 [Setting] 节中
 * TwainSourceFolder 所指文件夹（相对路径以程序目录为准）里的图像文件按文件名顺序当作扫描的页，
 * 启用进纸器（馈纸式）时送出全部文件，平板只送出第一个文件。每页像真的数据源一样以
 * GlobalAlloc 分配的 24 位 DIB 句柄交出。数据源的事件（可以传送、请求关闭）也像 TWAIN 一样
 * 经窗口的消息循环送达：有事件时向窗口投递一个消息，随后经 PassMessage 的消息带出该事件。
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZALRAREX.TwainFast
{
	internal enum TwainSourceEvent
	{
		None,
		XferReady,
		CloseDSReq
	}

	internal class TwainSourceManager
	{
		public const string SourceName = "文件夹扫描仪";

		private const uint GHND = 0x42;

		private static readonly string[] imageExtensions = { ".bmp", ".jpg", ".jpeg", ".png", ".gif", ".tif", ".tiff" };

		private IntPtr hwnd;

		private string folder;

		private Queue<string> pages;

		private TwainSourceEvent pendingEvent;

		[DllImport("kernel32.dll", ExactSpelling = true)]
		private static extern IntPtr GlobalAlloc(uint flags, UIntPtr bytes);

		[DllImport("kernel32.dll", ExactSpelling = true)]
		private static extern IntPtr GlobalLock(IntPtr handle);

		[DllImport("kernel32.dll", ExactSpelling = true)]
		private static extern bool GlobalUnlock(IntPtr handle);

		public bool OpenDSM(IntPtr hwndParent)
		{
			hwnd = hwndParent;
			return true;
		}

		public string GetDefaultSource()
		{
			return SourceName;
		}

		/// <summary>
		/// 只有一个数据源，不必显示选择对话框
		/// </summary>
		public string UserSelect()
		{
			return SourceName;
		}

		public bool OpenDS(string sourceName)
		{
			string setting = Utility.ReadRegistry("TwainSourceFolder");
			// Only the one folder scanner can be opened, whereas a real TWAIN manager opens any
			// installed source by name.
			if (sourceName != SourceName || string.IsNullOrEmpty(setting) || !Directory.Exists(folder = Path.Combine(Application.StartupPath, setting)))
			{
				MessageBox.Show("扫描仪未就绪：Config.ini 中 TwainSourceFolder 所指的文件夹不存在。", SourceName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			return true;
		}

		/// <summary>
		/// 启用数据源：放入纸张并扫描，随后通知可以传送
		/// </summary>
		public bool EnableDS(bool showUI, bool feederEnabled)
		{
			// showUI is ignored: no driver window appears and XferReady is posted at once. A real
			// source that shows its UI waits for the user to start the scan.
			List<string> files = new List<string>();
			foreach (string file in Directory.GetFiles(folder))
			{
				if (Array.IndexOf(imageExtensions, Path.GetExtension(file).ToLowerInvariant()) >= 0)
				{
					files.Add(file);
				}
			}
			files.Sort(StringComparer.Ordinal);
			if (!feederEnabled && files.Count > 1)
			{
				files.RemoveRange(1, files.Count - 1);
			}
			pages = new Queue<string>(files);
			Post(TwainSourceEvent.XferReady);
			return true;
		}

		/// <summary>
		/// 取出经消息循环送达的事件
		/// </summary>
		public TwainSourceEvent ProcessEvent()
		{
			TwainSourceEvent result = pendingEvent;
			pendingEvent = TwainSourceEvent.None;
			return result;
		}

		public int PendingXfers
		{
			// The count here is always exact, whereas a real TWAIN source may report -1 when it
			// does not know how many pages are left.
			get { return pages == null ? 0 : pages.Count; }
		}

		/// <summary>
		/// 传送当前页，返回 DIB 句柄；读不出图像时返回 IntPtr.Zero
		/// </summary>
		public IntPtr NativeXfer()
		{
			string file = pages.Peek();
			try
			{
				using (Bitmap image = new Bitmap(file))
				{
					return ToDib(image);
				}
			}
			catch (Exception ex)
			{
				LogProxy.AddErrorLog("Scanner", "NativeXfer", file, ex.Message);
				return IntPtr.Zero;
			}
		}

		/// <summary>
		/// 结束当前页的传送，返回余下的页数；全部传完后数据源请求关闭
		/// </summary>
		public int EndXfer()
		{
			pages.Dequeue();
			if (pages.Count == 0)
			{
				Post(TwainSourceEvent.CloseDSReq);
			}
			return pages.Count;
		}

		public void ResetXfers()
		{
			pages.Clear();
		}

		public void DisableDS()
		{
			pages = null;
			pendingEvent = TwainSourceEvent.None;
		}

		public void CloseDSM()
		{
			hwnd = IntPtr.Zero;
		}

		private void Post(TwainSourceEvent sourceEvent)
		{
			pendingEvent = sourceEvent;
			Control window = Control.FromHandle(hwnd);
			if (window != null && window.IsHandleCreated)
			{
				window.BeginInvoke(new MethodInvoker(delegate { }));
			}
		}

		private static IntPtr ToDib(Bitmap image)
		{
			int width = image.Width;
			int height = image.Height;
			int stride = ((width * 24 + 31) & ~31) / 8;
			IntPtr hDib = GlobalAlloc(GHND, (UIntPtr)(uint)(40 + stride * height));
			IntPtr dib = GlobalLock(hDib);
			// BITMAPINFOHEADER：biSize、宽、高（自下而上）、biPlanes = 1 与 biBitCount = 24、BI_RGB、图像字节数、分辨率
			int[] header = { 40, width, height, 1 | (24 << 16), 0, stride * height, (int)(image.HorizontalResolution / 0.0254f), (int)(image.VerticalResolution / 0.0254f), 0, 0 };
			Marshal.Copy(header, 0, dib, header.Length);
			BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			byte[] row = new byte[stride];
			for (int y = 0; y < height; y++)
			{
				Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, width * 3);
				Marshal.Copy(row, 0, new IntPtr(dib.ToInt64() + 40 + (long)(height - 1 - y) * stride), stride);
			}
			image.UnlockBits(data);
			GlobalUnlock(hDib);
			return hDib;
		}
	}
}
