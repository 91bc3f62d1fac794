using System;
using System.Drawing;

namespace ZALRAREX.TwainFast
{
	/// <summary>
	/// 扫描到一页：hDib 为该页 DIB 的内存句柄，接收方用完后 GlobalFree 并把它置零
	/// </summary>
	public delegate void ScannigOnePageEvent(ref IntPtr hDib);

	/// <summary>
	/// 开始扫描
	/// </summary>
	public delegate void StartScanEvent();

	/// <summary>
	/// 扫描到的一页经裁切、旋转、拆分后的图像
	/// </summary>
	public delegate void ScannedPageEvent(Bitmap[] pages);

	/// <summary>
	/// 扫描结束
	/// </summary>
	public delegate void ScanFinishEvent();

	/// <summary>
	/// 交给 Twain.PassMessage 的窗口消息对应的 TWAIN 事件
	/// </summary>
	public enum TwainCommand
	{
		/// <summary>
		/// PassMessage returns only Not, TransferReady and CloseRequest.
		/// </summary>
		Not = -1,		// 不是数据源的消息
		Null = 0,		// 数据源的消息，无事件
		TransferReady = 1,	// 图像可以传送
		CloseRequest = 2,	// 数据源请求关闭
		CloseOk = 3		// 数据源设置完毕，可以关闭
	}

	/// <summary>
	/// 扫描仪类型
	/// </summary>
	public enum enmScannerType
	{
		eFlatbed = 0,		// 平板
		eADF = 1,		// 馈纸式
		/// <summary>
		/// SCANDRIVERTYPE has the same value as eADF, so the two compare equal and ToString may
		/// give either name.
		/// </summary>
		SCANDRIVERTYPE = eADF	// 可快速扫描的类型：馈纸式
	}

	/// <summary>
	/// 扫描方式（快速扫描设置写入的 FastScan_QualitySetting 的值）
	/// </summary>
	public enum enmScanFastType
	{
		eGeneral = 0,		// 未设置
		FAST = 1,		// 方式一：连续扫描，扫描完再生成缩略图
		SLOW = 2		// 方式二：边扫描边生成缩略图
	}

	/// <summary>
	/// 扫描后的页码整理方式
	/// </summary>
	public enum enmSortType
	{
		eNull = 0,		// 不整理
		eBooks = 1,		// 按书籍整理
		/// <summary>
		/// SameWay has the same value as eBooks and compares equal to it.
		/// </summary>
		SameWay = eBooks
	}
}
