/*
 * The constructor writes three blank pages with distinct sizes, plus a non-image text file, into a
 * temporary folder. It points Utility.inipath into that folder and stores the pages folder under
 * TwainSourceFolder. Scan hosts a control in a form, invokes its private scan click handler and
 * pumps messages while handlers append "start", one "WxH" string per page, and "finish". The
 * expected sequences show the three pages in p1, p2, p3 order, with notes.txt leaving no entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZALRAREX.TwainFast;

namespace ZALRAREX.TwainFast.Tests
{
	public class ScanTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "twainscan-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// Every size is distinct, so each recorded "WxH" string identifies exactly one page.
		/// </summary>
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
					// Index 0 is saved as PNG, index 1 as BMP and index 2 as JPEG, matching the
					// file extensions.
					page.Save(Path.Combine(pages, names[i]), i == 1 ? System.Drawing.Imaging.ImageFormat.Bmp : i == 2 ? System.Drawing.Imaging.ImageFormat.Jpeg : System.Drawing.Imaging.ImageFormat.Png);
				}
			}
			File.WriteAllText(Path.Combine(folder, "notes.txt"), "不是图像");
			// The path lies inside the temporary folder, so whatever is written there is removed
			// by Dispose along with the folder.
			Utility.inipath = Path.Combine(folder, "Config.ini");
			Utility.WriteRegistry("TwainSourceFolder", pages);
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// 点 times 次“扫描”，每次处理消息直到扫描结束、父窗口重新可用，返回开始、各页尺寸与结束的顺序
		/// </summary>
		private static List<string> Scan(UserControl scanControl, Action<List<string>> subscribe, int times)
		{
			List<string> events = new List<string>();
			using (Form form = new Form())
			{
				form.Controls.Add(scanControl);
				form.Show();
				subscribe(events);
				for (int i = 1; i <= times; i++)
				{
					// Invokes the private click handler directly, with a null sender.
					scanControl.GetType().GetMethod("btnScan_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scanControl, new object[] { null, EventArgs.Empty });
					Stopwatch watch = Stopwatch.StartNew();
					// Click i waits until the i-th "finish" has arrived and the form is enabled
					// again. On the second click, for example, it needs two finishes. Each click
					// waits at most 10 seconds, and a timeout surfaces as a failed assertion.
					while ((events.FindAll(e => e == "finish").Count < i || !form.Enabled) && watch.ElapsedMilliseconds < 10000)
					{
						// Pages arrive through this thread's message loop, so without DoEvents no
						// events would ever be recorded.
						Application.DoEvents();
						System.Threading.Thread.Sleep(10);
					}
					Assert.True(form.Enabled);
				}
			}
			return events;
		}

		private static void Record(List<string> events, Bitmap[] pages)
		{
			foreach (Bitmap page in pages)
			{
				// Records each page as "WxH", for example "40x30".
				events.Add(page.Width + "x" + page.Height);
			}
		}

		private static readonly string[] oneScan = { "start", "40x30", "25x60", "33x33", "finish" };

		/// <summary>
		/// 数据源启用后 Acquire 即返回，页面随后经消息循环送达：先“开始”，再各页，最后“结束”；默认方式与“先尝试自动扫描”都如此
		/// </summary>
		[Fact]
		public void ScanDocument_StartThenEachImageThenFinish_InBothModes()
		{
			Utility.WriteRegistry("FastScan_ScannerInterface", "1");
			// Both ShowScanFirst values are tried, each with a new control, and each must produce
			// the same single-scan sequence.
			foreach (string showScanFirst in new[] { "1", "0" })
			{
				Utility.WriteRegistry("FastScan_ShowScanFirst", showScanFirst);
				CO_Scan2 scan = new CO_Scan2();
				List<string> events = Scan(scan, e => { scan.StartScan += () => e.Add("start"); scan.ScannedPage += pages => Record(e, pages); scan.ScanFinish += () => e.Add("finish"); }, 1);
				Assert.Equal(oneScan, events);
			}
		}

		/// <summary>
		/// 单页扫描连扫两次（第二次重新打开数据源）：每次都先“开始”，再各页，最后“结束”
		/// </summary>
		[Fact]
		public void ScanPages_StartThenEachImageThenFinish_EachTime()
		{
			Utility.WriteRegistry("NumCount", "0");
			CO_SynoRixScan2 scan = new CO_SynoRixScan2();
			List<string> events = Scan(scan, e => { scan.StartScan += () => e.Add("start"); scan.ScannedPage += pages => Record(e, pages); scan.ScanFinish += () => e.Add("finish"); }, 2);
			// Two clicks must give the single-scan sequence twice, in order.
			Assert.Equal(oneScan.Concat(oneScan), events);
			// Two scans of three pages each move NumCount from 0 to 2 × 3 = 6.
			Assert.Equal("6", Utility.ReadRegistry("NumCount"));
		}
	}
}
