using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZALRAREX.TwainFast;

namespace ZALRAREX.TwainFast.Tests
{
	public class ScanTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "twainscan-" + Guid.NewGuid().ToString("N"));

		private readonly Size[] sizes = { new Size(40, 30), new Size(25, 60), new Size(33, 33) };

		public ScanTests()
		{
			string pages = Path.Combine(folder, "pages");
			Directory.CreateDirectory(pages);
			string[] names = { "p1.png", "p2.bmp", "p3.jpg" };
			for (int i = 0; i < names.Length; i++)
			{
				using (Bitmap page = new Bitmap(sizes[i].Width, sizes[i].Height))
				{
					page.Save(Path.Combine(pages, names[i]), i == 1 ? System.Drawing.Imaging.ImageFormat.Bmp : i == 2 ? System.Drawing.Imaging.ImageFormat.Jpeg : System.Drawing.Imaging.ImageFormat.Png);
				}
			}
			File.WriteAllText(Path.Combine(folder, "notes.txt"), "不是图像");
			Utility.inipath = Path.Combine(folder, "Config.ini");
			Utility.WriteRegistry("TwainSourceFolder", pages);
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// 点“扫描”，处理消息直到扫描结束、父窗口重新可用，返回各页尺寸与事件顺序
		/// </summary>
		private static List<string> Scan(UserControl scanControl, Action<Action<Bitmap[]>, Action> subscribe)
		{
			List<string> events = new List<string>();
			using (Form form = new Form())
			{
				form.Controls.Add(scanControl);
				form.Show();
				subscribe(pages => { foreach (Bitmap page in pages) events.Add(page.Width + "x" + page.Height); }, () => events.Add("finish"));
				scanControl.GetType().GetMethod("btnScan_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scanControl, new object[] { null, EventArgs.Empty });
				Stopwatch watch = Stopwatch.StartNew();
				while ((!events.Contains("finish") || !form.Enabled) && watch.ElapsedMilliseconds < 10000)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(10);
				}
				Assert.True(form.Enabled);
			}
			return events;
		}

		[Fact]
		public void ScanDocument_DeliversEachImageThenFinish()
		{
			Utility.WriteRegistry("FastScan_ScannerInterface", "1");
			Utility.WriteRegistry("FastScan_ShowScanFirst", "0");
			CO_Scan2 scan = new CO_Scan2();
			List<string> events = Scan(scan, (page, finish) => { scan.ScannedPage += pages => page(pages); scan.ScanFinish += () => finish(); });
			Assert.Equal(new[] { "40x30", "25x60", "33x33", "finish" }, events);
		}

		[Fact]
		public void ScanPages_DeliversEachImageThenFinish()
		{
			Utility.WriteRegistry("NumCount", "0");
			CO_SynoRixScan2 scan = new CO_SynoRixScan2();
			List<string> events = Scan(scan, (page, finish) => { scan.ScannedPage += pages => page(pages); scan.ScanFinish += () => finish(); });
			Assert.Equal(new[] { "40x30", "25x60", "33x33", "finish" }, events);
			Assert.Equal("3", Utility.ReadRegistry("NumCount"));
		}
	}
}
