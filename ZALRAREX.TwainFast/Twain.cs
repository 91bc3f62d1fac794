/*
 * Wraps a TWAIN source manager behind a fixed call order. Init opens the manager for a window, and
 * Acquire opens and enables the chosen source. PassMessage then classifies each window message,
 * and TransferPictures collects page handles once a transfer is ready. Finish closes everything;
 * Init calls it first, so the object can be reinitialised. Messages and transfers are ignored
 * unless Acquire succeeded.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZALRAREX.TwainFast
{
	/// <summary>
	/// TWAIN 扫描：打开数据源管理器，选择、启用数据源，传送扫描到的页（DIB 句柄）
	/// </summary>
	public class Twain
	{
		private TwainSourceManager manager;

		private string sourceName;

		private bool sourceEnabled;

		private bool scanOpSuccess = true;

		public event ScannigOnePageEvent ScannigOnePage;

		/// <summary>
		/// 当前数据源（扫描仪驱动）的名称
		/// </summary>
		public string ScannerDriverName
		{
			get { return sourceName ?? string.Empty; }
		}

		/// <summary>
		/// 最近一次传送是否全部成功
		/// </summary>
		public bool ScanOpSuccess
		{
			get { return scanOpSuccess; }
		}

		/// <summary>
		/// 以接收 TWAIN 消息的窗口打开数据源管理器，取得默认数据源
		/// </summary>
		public void Init(IntPtr hwndp)
		{
			Finish();
			manager = new TwainSourceManager();
			// If the manager cannot be opened, sourceName keeps its previous value, which is null
			// on first use.
			if (manager.OpenDSM(hwndp))
			{
				sourceName = manager.GetDefaultSource();
			}
		}

		/// <summary>
		/// 让用户选择数据源
		/// </summary>
		public void Select()
		{
			// Init must come first, since manager is used without a null check; a cancelled or
			// empty choice keeps the current source.
			CloseSource();
			string selected = manager.UserSelect();
			if (!string.IsNullOrEmpty(selected))
			{
				sourceName = selected;
			}
		}

		/// <summary>
		/// 启用数据源开始扫描，返回 true；页面随后经窗口的消息循环（PassMessage/TransferPictures）送达。打不开数据源时返回 false。
		/// </summary>
		/// <param name="useFeeder">启用进纸器（馈纸式扫描仪）</param>
		/// <param name="showMode">1 显示数据源的扫描界面，0 不显示</param>
		public bool Acquire(bool useFeeder, int showMode)
		{
			CloseSource();
			scanOpSuccess = true;
			if (manager == null || !manager.OpenDS(sourceName))
			{
				return false;
			}
			bool showUI = showMode != 0;
			// When enabling fails, sourceEnabled stays false and PassMessage keeps returning Not.
			if (!manager.EnableDS(showUI, useFeeder))
			{
				return false;
			}
			sourceEnabled = true;
			return true;
		}

		/// <summary>
		/// 判断窗口消息是否是数据源的事件
		/// </summary>
		public TwainCommand PassMessage(ref Message m)
		{
			if (!sourceEnabled)
			{
				return TwainCommand.Not;
			}
			switch (manager.ProcessEvent())
			{
			case TwainSourceEvent.XferReady:
				return TwainCommand.TransferReady;
			case TwainSourceEvent.CloseDSReq:
				return TwainCommand.CloseRequest;
			default:
				return TwainCommand.Not;
			}
		}

		/// <summary>
		/// 传送数据源中全部待传的页，返回各页的 DIB 句柄（IntPtr）
		/// </summary>
		public ArrayList TransferPictures()
		{
			ArrayList pictures = new ArrayList();
			if (!sourceEnabled)
			{
				return pictures;
			}
			while (manager.PendingXfers > 0)
			{
				IntPtr hDib = manager.NativeXfer();
				if (hDib == IntPtr.Zero)
				{
					// On a failed page, the remaining transfers are reset and the loop stops;
					// pages already collected are still returned, and ScanOpSuccess turns false.
					scanOpSuccess = false;
					manager.ResetXfers();
					break;
				}
				// The DIB handles are not freed here; the caller owns each one.
				pictures.Add(hDib);
				manager.EndXfer();
			}
			return pictures;
		}

		/// <summary>
		/// 关闭数据源和数据源管理器
		/// </summary>
		public void Finish()
		{
			CloseSource();
			if (manager != null)
			{
				manager.CloseDSM();
				manager = null;
			}
		}

		private void CloseSource()
		{
			if (sourceEnabled)
			{
				manager.DisableDS();
				sourceEnabled = false;
			}
		}
	}
}
