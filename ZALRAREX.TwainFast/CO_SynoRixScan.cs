/*
 * A Windows Forms control that runs a TWAIN scanner session and passes each scanned page to
 * subscribers as a bitmap array. Most settings controls write their value to the registry through
 * Utility.WriteRegistry when it changes, and LoadSettings reads those values back at construction.
 * btnScan_Click registers the control as an application message filter and starts acquisition.
 * PreFilterMessage forwards window messages to the Twain object and, on TransferReady, turns each
 * DIB handle into a bitmap through OnScannedOnePage, GetPixelInfo and RotateImage, raising
 * ScannedPage per page and then ScanFinish. CloseTwain removes the filter, finishes and drops the
 * Twain instance and re-enables the parent, so the next scan or selection builds a fresh instance.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ZALRAREX.Imaging;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace ZALRAREX.TwainFast
{
	/// <summary>
	/// Implements IMessageFilter so that, while it is registered, every message in the
	/// application's message loop reaches PreFilterMessage before normal dispatch.
	/// </summary>
	public class CO_SynoRixScan : UserControl, IMessageFilter
	{
		/// <summary>
		/// Sequential layout keeps the fields in declaration order, matching the Windows DIB
		/// header, so Marshal.PtrToStructure can read it straight from locked memory; biSize is
		/// read back to find where the header ends.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 2)]
		internal class BITMAPINFOHEADER
		{
			public int biSize;

			public int biWidth;

			public int biHeight;

			public short biPlanes;

			public short biBitCount;

			public int biCompression;

			public int biSizeImage;

			public int biXPelsPerMeter;

			public int biYPelsPerMeter;

			public int biClrUsed;

			public int biClrImportant;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScanFinishEvent scanFinishHandler;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ScannedPageEvent scannedPageHandler;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private StartScanEvent startScanHandler;

		/// <summary>
		/// Set once a transfer has delivered at least one page; PreFilterMessage combines it with
		/// messageCount to decide when to close a session left open.
		/// </summary>
		private bool pagesTransferred;

		private RadButton btnScan;

		private RadButton btnSelectScanner;

		private RadDropDownList cboAutoRotate;

		private RadCheckBox chkAutoRotate;

		private RadCheckBox chkShowScanDlg;

		private RadGroupBox gbName;

		private RadGroupBox groupBox1;

		private RadGroupBox groupBox2;

		/// <summary>
		/// Reset when a scan starts and in CloseTwain, and incremented for each page that converts
		/// to a bitmap.
		/// </summary>
		private int scannedCount;

		/// <summary>
		/// Counts filtered messages; it is reset to zero each time it reaches 5 while
		/// pagesTransferred is set.
		/// </summary>
		private int messageCount;

		private RadLabel lblPreName;

		private RadLabel lblStartNum;

		private NumericUpDown nudNumCount;

		private RadRadioButton rbADFScanner;

		private RadRadioButton rbFlatbedScanner;

		private RadRadioButton rbReNameAddCount;

		private RadRadioButton rbReNameAuto;

		private RadRadioButton rbReNameManual;

		/// <summary>
		/// Holds the name typed into the manual-naming dialog, or the name NewDocumentName builds
		/// for the Auto and AddCount modes.
		/// </summary>
		private string documentName;

		/// <summary>
		/// Becomes null after CloseTwain; the scan and select handlers create and initialise a new
		/// instance when they find it null.
		/// </summary>
		private Twain twain;

		private RadTextBox txtPerName;

		private RadGroupBox radGroupBox1;

		private RadTextBox twainName;

		private TelerikMetroTouchTheme telerikMetroTouchTheme1;

		private RadPageView radPageView1;

		private RadPageViewPage radPageViewPage1;

		private RadPageViewPage radPageViewPage2;

		private CO_ImageOp ucImageOp1;

		/// <summary>
		/// Each accessor reads the current delegate, builds the combined or reduced list, and swaps
		/// it in with CompareExchange only if the field still holds what was read, retrying
		/// otherwise so that concurrent subscriptions are not lost. ScannedPage and StartScan
		/// follow the same pattern.
		/// </summary>
		public event ScanFinishEvent ScanFinish
		{
			add
			{
				ScanFinishEvent scanFinishEvent = this.scanFinishHandler;
				ScanFinishEvent scanFinishEvent2;
				do
				{
					scanFinishEvent2 = scanFinishEvent;
					ScanFinishEvent value2 = (ScanFinishEvent) Delegate.Combine(scanFinishEvent2, value);
					scanFinishEvent = Interlocked.CompareExchange<ScanFinishEvent>(ref this.scanFinishHandler, value2, scanFinishEvent2);
				}
				while (scanFinishEvent != scanFinishEvent2);
			}
			remove
			{
				ScanFinishEvent scanFinishEvent = this.scanFinishHandler;
				ScanFinishEvent scanFinishEvent2;
				do
				{
					scanFinishEvent2 = scanFinishEvent;
					ScanFinishEvent value2 = (ScanFinishEvent) Delegate.Remove(scanFinishEvent2, value);
					scanFinishEvent = Interlocked.CompareExchange<ScanFinishEvent>(ref this.scanFinishHandler, value2, scanFinishEvent2);
				}
				while (scanFinishEvent != scanFinishEvent2);
			}
		}

		public event ScannedPageEvent ScannedPage
		{
			add
			{
				ScannedPageEvent scannedPageEvent = this.scannedPageHandler;
				ScannedPageEvent scannedPageEvent2;
				do
				{
					scannedPageEvent2 = scannedPageEvent;
					ScannedPageEvent value2 = (ScannedPageEvent) Delegate.Combine(scannedPageEvent2, value);
					scannedPageEvent = Interlocked.CompareExchange<ScannedPageEvent>(ref this.scannedPageHandler, value2, scannedPageEvent2);
				}
				while (scannedPageEvent != scannedPageEvent2);
			}
			remove
			{
				ScannedPageEvent scannedPageEvent = this.scannedPageHandler;
				ScannedPageEvent scannedPageEvent2;
				do
				{
					scannedPageEvent2 = scannedPageEvent;
					ScannedPageEvent value2 = (ScannedPageEvent) Delegate.Remove(scannedPageEvent2, value);
					scannedPageEvent = Interlocked.CompareExchange<ScannedPageEvent>(ref this.scannedPageHandler, value2, scannedPageEvent2);
				}
				while (scannedPageEvent != scannedPageEvent2);
			}
		}

		public event StartScanEvent StartScan
		{
			add
			{
				StartScanEvent startScanEvent = this.startScanHandler;
				StartScanEvent startScanEvent2;
				do
				{
					startScanEvent2 = startScanEvent;
					StartScanEvent value2 = (StartScanEvent) Delegate.Combine(startScanEvent2, value);
					startScanEvent = Interlocked.CompareExchange<StartScanEvent>(ref this.startScanHandler, value2, startScanEvent2);
				}
				while (startScanEvent != startScanEvent2);
			}
			remove
			{
				StartScanEvent startScanEvent = this.startScanHandler;
				StartScanEvent startScanEvent2;
				do
				{
					startScanEvent2 = startScanEvent;
					StartScanEvent value2 = (StartScanEvent) Delegate.Remove(startScanEvent2, value);
					startScanEvent = Interlocked.CompareExchange<StartScanEvent>(ref this.startScanHandler, value2, startScanEvent2);
				}
				while (startScanEvent != startScanEvent2);
			}
		}

		/// <summary>
		/// Reading base.Handle creates the window handle if it does not exist yet, giving Twain a
		/// window to talk to. LoadSettings runs after InitializeComponent because it sets control
		/// values, and those assignments can fire the change handlers, which write the same values
		/// back to the registry.
		/// </summary>
		public CO_SynoRixScan()
		{
			this.InitializeComponent();
			this.twain = new Twain();
			this.twain.Init(base.Handle);
			this.LoadSettings();
		}

		/// <summary>
		/// GlobalLock returns a pointer to a memory block from a handle, such as the DIB handles a
		/// transfer produces; GlobalFree releases the block.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GlobalFree", ExactSpelling = true)]
		internal static extern IntPtr GlobalFree(IntPtr hMem);

		[DllImport("kernel32.dll", EntryPoint = "GlobalLock", ExactSpelling = true)]
		internal static extern IntPtr GlobalLock(IntPtr hMem);

		[DllImport("gdi32.dll", EntryPoint = "SetDIBitsToDevice", ExactSpelling = true)]
		internal static extern int SetDIBitsToDevice(IntPtr hdc, int xDest, int yDest, int width, int height, int xSrc, int ySrc, int startScan, int scanLines, IntPtr bits, IntPtr bitmapInfo, int colorUse);

		private void CO_SynoRixScan_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Passes 1 to Acquire to show the driver's dialog and 0 to hide it. The parent stays
		/// disabled for the whole session and is re-enabled if Acquire fails, on an exception, or
		/// later by CloseTwain. StartScan is raised whether or not Acquire succeeded.
		/// </summary>
		private void btnScan_Click(object sender, EventArgs e)
		{
			int num = 0;
			try
			{
				this.scannedCount = 0;
				if (this.chkShowScanDlg.Checked)
				{
					num = 1;
				}
				this.Parent.Enabled = false;
				if (this.twain == null)
				{
					this.twain = new Twain();
					this.twain.Init(base.Handle);
				}
				this.twain.ScannigOnePage += new ScannigOnePageEvent(this.OnScannedOnePage);
				// The filter is added before Acquire so that messages the source posts once
				// acquisition starts reach PreFilterMessage.
				Application.AddMessageFilter(this);
				bool flag = this.twain.Acquire(this.rbADFScanner.IsChecked, num);
				if (!flag)
				{
					this.Parent.Enabled = true;
					Application.RemoveMessageFilter(this);
				}
				if (this.startScanHandler != null)
				{
					this.startScanHandler();
				}
			}
			catch (Exception ex)
			{
				this.Parent.Enabled = true;
				MessageBox.Show("出现未知内部错误，请检查扫描仪驱动或聚合文件系统内运行程序。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				LogProxy.AddErrorLog("掃描出錯", "掃描出錯", "掃描時異常：掃描出錯，內部異常隔離:", ex.Message);
				this.CloseTwain();
			}
		}

		/// <summary>
		/// The Twain instance exists only for the source selection: the finally block closes it
		/// whether or not selection succeeded, after the driver name has been copied into
		/// twainName.
		/// </summary>
		private void btnSelectScanner_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				if (this.twain == null)
				{
					this.twain = new Twain();
					this.twain.Init(base.Handle);
				}
				this.twain.ScannigOnePage += new ScannigOnePageEvent(this.OnScannedOnePage);
				this.twain.Select();
				this.twainName.Text = this.twain.ScannerDriverName;
			}
			catch (Exception ex)
			{
				MessageBox.Show("不能加载扫描仪驱动, 请检查聚合文件系統安装扫描仪驱动。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				LogProxy.AddErrorLog("加载扫描仪驱动出错", "不能加载扫描仪驱动", "不能加载扫描仪驱动，内部異常隔離:", ex.Message);
			}
			finally
			{
				this.CloseTwain();
				this.Cursor = Cursors.Default;
			}
		}

		private void btnSelectScanner_MouseEnter(object sender, EventArgs e)
		{
			// Switches to the hand only from the default cursor, so the wait cursor shown during
			// selection is not replaced.
			if (this.Cursor == Cursors.Default)
			{
				this.Cursor = Cursors.Hand;
			}
		}

		private void btnSelectScanner_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Wired to SelectedIndexChanged. The stored value is the angle text, or "0" when
		/// auto-rotate is off; LoadSettings treats "0" or an empty value as disabled.
		/// </summary>
		private void cboAutoRotate_SelectionChangeCommitted(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			bool isChecked = this.chkAutoRotate.Checked;
			if (isChecked)
			{
				Utility.WriteRegistry("BitMapRotate", this.cboAutoRotate.Text.Trim());
			}
			else
			{
				Utility.WriteRegistry("BitMapRotate", "0");
			}
		}

		/// <summary>
		/// Checking the box only enables the list; no angle is stored until an item is selected.
		/// </summary>
		private void chkAutoRotate_CheckedChanged(object sender, EventArgs e)
		{
			this.cboAutoRotate.Enabled = this.chkAutoRotate.Checked;
			if (!this.chkAutoRotate.Checked)
			{
				Utility.WriteRegistry("BitMapRotate", "0");
			}
		}

		private void chkShowScanDlg_CheckedChanged(object sender, EventArgs e)
		{
			bool @checked = this.chkShowScanDlg.Checked;
			if (!@checked)
			{
				Utility.WriteRegistry("ShowScanDlg", "False");
			}
			else
			{
				Utility.WriteRegistry("ShowScanDlg", "True");
			}
		}

		public void Close()
		{
			this.CloseTwain();
			this.Enabled = false;
		}

		/// <summary>
		/// The filter removal and parent re-enable run only when a session exists. Exceptions from
		/// Finish are logged, and the finally block clears twain even then. Parent must be set,
		/// because it is re-enabled here.
		/// </summary>
		public void CloseTwain()
		{
			if (this.twain != null)
			{
				Application.RemoveMessageFilter(this);
				try
				{
					if (this.twain != null)
					{
						this.twain.Finish();
					}
				}
				catch (Exception ex)
				{
					LogProxy.AddErrorLog("掃描出錯", "掃描出錯", "释放扫描资源出错:", ex.Message);
				}
				finally
				{
					this.twain = null;
				}
				this.Parent.Enabled = true;
			}
			this.scannedCount = 0;
		}

		/// <summary>
		/// Returns the address of the pixel bits, which follow the header (biSize bytes) and the
		/// colour table (four bytes per entry).
		/// </summary>
		protected IntPtr GetPixelInfo(IntPtr bitmapPtr)
		{
			CO_SynoRixScan.BITMAPINFOHEADER bitmapinfoheader = new CO_SynoRixScan.BITMAPINFOHEADER();
			Marshal.PtrToStructure(bitmapPtr, bitmapinfoheader);
			if (bitmapinfoheader.biSizeImage == 0)
			{
				// Each row is padded to a multiple of 32 bits. For example, 100 pixels at 24 bits
				// gives 2400 bits, 2431 rounded down to 2400, so 300 bytes per row; 10 pixels at 1
				// bit gives 41 rounded down to 32, so 4 bytes.
				bitmapinfoheader.biSizeImage = ((bitmapinfoheader.biWidth * bitmapinfoheader.biBitCount + 31 & -32) >> 3) * bitmapinfoheader.biHeight;
			}
			int num = bitmapinfoheader.biClrUsed;
			// With no explicit colour count, formats of 8 bits or fewer carry a full palette: 8
			// bits gives 256 entries, so with a 40-byte header the bits start 1064 bytes in, while
			// a 24-bit image has no table and starts at 40.
			if (num == 0 && bitmapinfoheader.biBitCount <= 8)
			{
				num = 1 << bitmapinfoheader.biBitCount;
			}
			num = num * 4 + bitmapinfoheader.biSize;
			// ToInt64 keeps the address arithmetic correct for 64-bit pointers.
			return new IntPtr(bitmapPtr.ToInt64() + num);
		}

		/// <summary>
		/// Builds the two-page layout, scanning on the first page and settings on the second, and
		/// wires each control to its handler. rbReNameManual starts checked, so manual naming is
		/// the default when nothing is stored.
		/// </summary>
		private void InitializeComponent()
		{
			this.telerikMetroTouchTheme1 = new TelerikMetroTouchTheme();
			this.ucImageOp1 = new CO_ImageOp();
			this.radGroupBox1 = new RadGroupBox();
			this.twainName = new RadTextBox();
			this.btnSelectScanner = new RadButton();
			this.lblStartNum = new RadLabel();
			this.nudNumCount = new NumericUpDown();
			this.groupBox2 = new RadGroupBox();
			this.cboAutoRotate = new RadDropDownList();
			this.chkAutoRotate = new RadCheckBox();
			this.chkShowScanDlg = new RadCheckBox();
			this.groupBox1 = new RadGroupBox();
			this.rbADFScanner = new RadRadioButton();
			this.rbFlatbedScanner = new RadRadioButton();
			this.gbName = new RadGroupBox();
			this.txtPerName = new RadTextBox();
			this.rbReNameManual = new RadRadioButton();
			this.rbReNameAuto = new RadRadioButton();
			this.lblPreName = new RadLabel();
			this.rbReNameAddCount = new RadRadioButton();
			this.btnScan = new RadButton();
			this.radPageView1 = new RadPageView();
			this.radPageViewPage1 = new RadPageViewPage();
			this.radPageViewPage2 = new RadPageViewPage();
			this.radGroupBox1.BeginInit();
			this.radGroupBox1.SuspendLayout();
			this.twainName.BeginInit();
			this.btnSelectScanner.BeginInit();
			this.lblStartNum.BeginInit();
			this.nudNumCount.BeginInit();
			this.groupBox2.BeginInit();
			this.groupBox2.SuspendLayout();
			this.cboAutoRotate.BeginInit();
			this.chkAutoRotate.BeginInit();
			this.chkShowScanDlg.BeginInit();
			this.groupBox1.BeginInit();
			this.groupBox1.SuspendLayout();
			this.rbADFScanner.BeginInit();
			this.rbFlatbedScanner.BeginInit();
			this.gbName.BeginInit();
			this.gbName.SuspendLayout();
			this.txtPerName.BeginInit();
			this.rbReNameManual.BeginInit();
			this.rbReNameAuto.BeginInit();
			this.lblPreName.BeginInit();
			this.rbReNameAddCount.BeginInit();
			this.btnScan.BeginInit();
			this.radPageView1.BeginInit();
			this.radPageView1.SuspendLayout();
			this.radPageViewPage1.SuspendLayout();
			this.radPageViewPage2.SuspendLayout();
			base.SuspendLayout();
			this.ucImageOp1.BackColor = SystemColors.ActiveCaption;
			this.ucImageOp1.Location = new Point(19, 39);
			this.ucImageOp1.Name = "ucImageOp1";
			this.ucImageOp1.Size = new Size(36, 37);
			this.ucImageOp1.TabIndex = 1;
			this.ucImageOp1.Visible = false;
			this.radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
			this.radGroupBox1.Controls.Add(this.twainName);
			this.radGroupBox1.Controls.Add(this.btnSelectScanner);
			this.radGroupBox1.HeaderText = "扫描仪信息";
			this.radGroupBox1.Location = new Point(3, 1);
			this.radGroupBox1.Name = "radGroupBox1";
			this.radGroupBox1.Size = new Size(155, 115);
			this.radGroupBox1.TabIndex = 34;
			this.radGroupBox1.Text = "扫描仪信息";
			this.radGroupBox1.ThemeName = "TelerikMetroBlue";
			this.twainName.Font = new Font("微软雅黑", 9f);
			this.twainName.Location = new Point(16, 72);
			this.twainName.Multiline = true;
			this.twainName.Name = "twainName";
			this.twainName.ReadOnly = true;
			this.twainName.Size = new Size(127, 40);
			this.twainName.TabIndex = 27;
			this.twainName.ThemeName = "Windows8";
			this.twainName.AutoSize = false;
			this.btnSelectScanner.BackColor = Color.AliceBlue;
			this.btnSelectScanner.Image = Properties.Resources.TJ_scanners_cameras;
			this.btnSelectScanner.Location = new Point(20, 30);
			this.btnSelectScanner.Name = "btnSelectScanner";
			this.btnSelectScanner.Size = new Size(123, 32);
			this.btnSelectScanner.TabIndex = 26;
			this.btnSelectScanner.Text = "选择扫描仪";
			this.btnSelectScanner.TextAlignment = ContentAlignment.MiddleRight;
			this.btnSelectScanner.ThemeName = "ControlDefault";
			this.btnSelectScanner.Click += new EventHandler(this.btnSelectScanner_Click);
			this.btnSelectScanner.MouseEnter += new EventHandler(this.btnSelectScanner_MouseEnter);
			this.btnSelectScanner.MouseLeave += new EventHandler(this.btnSelectScanner_MouseLeave);
			this.lblStartNum.Location = new Point(125, 82);
			this.lblStartNum.Name = "lblStartNum";
			this.lblStartNum.Size = new Size(55, 23);
			this.lblStartNum.TabIndex = 6;
			this.lblStartNum.Text = "起始号";
			this.lblStartNum.ThemeName = "TelerikMetroBlue";
			this.nudNumCount.Location = new Point(186, 84);
			this.nudNumCount.Maximum = short.MaxValue;
			this.nudNumCount.Name = "nudNumCount";
			this.nudNumCount.Size = new Size(40, 21);
			this.nudNumCount.TabIndex = 7;
			this.nudNumCount.ValueChanged += new EventHandler(this.nudNumCount_ValueChanged);
			this.groupBox2.AccessibleRole = AccessibleRole.Grouping;
			this.groupBox2.Controls.Add(this.cboAutoRotate);
			this.groupBox2.Controls.Add(this.chkAutoRotate);
			this.groupBox2.Controls.Add(this.chkShowScanDlg);
			this.groupBox2.HeaderText = "相关选项";
			this.groupBox2.Location = new Point(3, 1);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(179, 118);
			this.groupBox2.TabIndex = 31;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "其它选项";
			this.groupBox2.ThemeName = "TelerikMetroBlue";
			this.cboAutoRotate.DropDownStyle = RadDropDownStyle.DropDownList;
			RadListDataItem radListDataItem = new RadListDataItem();
			cboAutoRotate.Items.Add(radListDataItem);
			radListDataItem.Text = "90";
			RadListDataItem radListDataItem2 = new RadListDataItem();
			cboAutoRotate.Items.Add(radListDataItem2);
			radListDataItem2.Text = "180";
			RadListDataItem radListDataItem3 = new RadListDataItem();
			cboAutoRotate.Items.Add(radListDataItem3);
			radListDataItem3.Text = "270";
			this.cboAutoRotate.Location = new Point(38, 80);
			this.cboAutoRotate.Name = "cboAutoRotate";
			this.cboAutoRotate.Size = new Size(125, 30);
			this.cboAutoRotate.TabIndex = 36;
			this.cboAutoRotate.ThemeName = "Windows8";
			this.cboAutoRotate.Enabled = false;
			this.cboAutoRotate.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboAutoRotate_SelectionChangeCommitted);
			this.chkAutoRotate.Location = new Point(7, 49);
			this.chkAutoRotate.Name = "chkAutoRotate";
			this.chkAutoRotate.Size = new Size(90, 32);
			this.chkAutoRotate.TabIndex = 40;
			this.chkAutoRotate.Text = "自动更正";
			this.chkAutoRotate.ThemeName = "TelerikMetroBlue";
			this.chkAutoRotate.CheckStateChanged += new EventHandler(this.chkAutoRotate_CheckedChanged);
			this.chkShowScanDlg.Location = new Point(7, 20);
			this.chkShowScanDlg.Name = "chkShowScanDlg";
			this.chkShowScanDlg.Size = new Size(153, 32);
			this.chkShowScanDlg.TabIndex = 28;
			this.chkShowScanDlg.Text = "显示扫描仪对话框";
			this.chkShowScanDlg.ThemeName = "TelerikMetroBlue";
			this.chkShowScanDlg.CheckStateChanged += new EventHandler(this.chkShowScanDlg_CheckedChanged);
			this.groupBox1.AccessibleRole = AccessibleRole.Grouping;
			this.groupBox1.Controls.Add(this.rbADFScanner);
			this.groupBox1.Controls.Add(this.rbFlatbedScanner);
			this.groupBox1.HeaderText = "扫描方式";
			this.groupBox1.Location = new Point(164, 1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(185, 115);
			this.groupBox1.TabIndex = 27;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "扫描方式";
			this.groupBox1.ThemeName = "Telerik";
			this.rbADFScanner.Location = new Point(14, 61);
			this.rbADFScanner.Name = "rbADFScanner";
			this.rbADFScanner.Size = new Size(120, 30);
			this.rbADFScanner.TabIndex = 5;
			this.rbADFScanner.Text = "自动送纸";
			this.rbADFScanner.ThemeName = "Windows8";
			this.rbADFScanner.CheckStateChanged += new EventHandler(this.rbFlatbedScanner_CheckedChanged);
			this.rbFlatbedScanner.Location = new Point(14, 25);
			this.rbFlatbedScanner.Name = "rbFlatbedScanner";
			this.rbFlatbedScanner.Size = new Size(158, 30);
			this.rbFlatbedScanner.TabIndex = 4;
			this.rbFlatbedScanner.Text = "手动送纸";
			this.rbFlatbedScanner.ThemeName = "Windows8";
			this.rbFlatbedScanner.CheckStateChanged += new EventHandler(this.rbFlatbedScanner_CheckedChanged);
			this.gbName.AccessibleRole = AccessibleRole.Grouping;
			this.gbName.Controls.Add(this.txtPerName);
			this.gbName.Controls.Add(this.rbReNameManual);
			this.gbName.Controls.Add(this.rbReNameAuto);
			this.gbName.Controls.Add(this.lblPreName);
			this.gbName.Controls.Add(this.rbReNameAddCount);
			this.gbName.Controls.Add(this.lblStartNum);
			this.gbName.Controls.Add(this.nudNumCount);
			this.gbName.HeaderText = "文件名";
			this.gbName.Location = new Point(188, 1);
			this.gbName.Name = "gbName";
			this.gbName.Size = new Size(245, 118);
			this.gbName.TabIndex = 32;
			this.gbName.TabStop = false;
			this.gbName.Text = "文件名";
			this.gbName.ThemeName = "TelerikMetroBlue";
			this.txtPerName.Location = new Point(56, 79);
			this.txtPerName.Name = "txtPerName";
			this.txtPerName.Size = new Size(59, 30);
			this.txtPerName.TabIndex = 2;
			this.txtPerName.ThemeName = "Windows8";
			this.txtPerName.TextChanged += new EventHandler(this.txtPerName_TextChanged);
			this.rbReNameManual.CheckState = CheckState.Checked;
			this.rbReNameManual.Location = new Point(14, 53);
			this.rbReNameManual.Name = "rbReNameManual";
			this.rbReNameManual.Size = new Size(105, 30);
			this.rbReNameManual.TabIndex = 8;
			this.rbReNameManual.Text = "自定义：";
			this.rbReNameManual.ThemeName = "Windows8";
			this.rbReNameManual.ToggleState = ToggleState.On;
			this.rbReNameManual.CheckStateChanged += new EventHandler(this.rbReNameAuto_CheckedChanged);
			this.rbReNameAuto.Location = new Point(14, 25);
			this.rbReNameAuto.Name = "rbReNameAuto";
			this.rbReNameAuto.Size = new Size(105, 30);
			this.rbReNameAuto.TabIndex = 4;
			this.rbReNameAuto.Text = "自动编号";
			this.rbReNameAuto.ThemeName = "Windows8";
			this.rbReNameAuto.CheckStateChanged += new EventHandler(this.rbReNameAuto_CheckedChanged);
			this.lblPreName.Location = new Point(14, 80);
			this.lblPreName.Name = "lblPreName";
			this.lblPreName.Size = new Size(39, 23);
			this.lblPreName.TabIndex = 3;
			this.lblPreName.Text = "前缀：";
			this.lblPreName.ThemeName = "MultimediaEditor";
			this.rbReNameAddCount.Location = new Point(125, 25);
			this.rbReNameAddCount.Name = "rbReNameAddCount";
			this.rbReNameAddCount.Size = new Size(105, 30);
			this.rbReNameAddCount.TabIndex = 5;
			this.rbReNameAddCount.Text = "附加编号";
			this.rbReNameAddCount.ThemeName = "Windows8";
			this.rbReNameAddCount.CheckStateChanged += new EventHandler(this.rbReNameAuto_CheckedChanged);
			this.btnScan.Location = new Point(371, 34);
			this.btnScan.Name = "btnScan";
			this.btnScan.Size = new Size(127, 49);
			this.btnScan.TabIndex = 33;
			this.btnScan.Text = "扫  描";
			this.btnScan.TextAlignment = ContentAlignment.MiddleRight;
			this.btnScan.ThemeName = "TelerikMetroBlue";
			this.btnScan.Image = Properties.Resources.TJ_scanner;
			this.btnScan.BackColor = Color.AliceBlue;
			this.btnScan.Click += new EventHandler(this.btnScan_Click);
			this.radPageView1.Controls.Add(this.radPageViewPage1);
			this.radPageView1.Controls.Add(this.radPageViewPage2);
			this.radPageView1.Dock = DockStyle.Fill;
			this.radPageView1.Location = new Point(0, 0);
			this.radPageView1.Name = "radPageView1";
			((RadPageViewStripElement)this.radPageView1.GetChildAt(0)).StripAlignment = StripViewAlignment.Left;
			((RadPageViewStripElement)this.radPageView1.GetChildAt(0)).ItemFitMode = StripViewItemFitMode.ShrinkAndFill;
			((RadPageViewStripElement)this.radPageView1.GetChildAt(0)).StripButtons = StripViewButtons.Default;
			this.radPageView1.Size = new Size(662, 129);
			this.radPageView1.TabIndex = 35;
			this.radPageView1.ThemeName = "Windows8";
			this.radPageView1.Text = "radPageView1";
			this.radPageView1.SelectedPage = this.radPageViewPage1;
			this.radPageViewPage1.Controls.Add(this.groupBox1);
			this.radPageViewPage1.Controls.Add(this.btnScan);
			this.radPageViewPage1.ItemSize = new SizeF(29f, 64f);
			this.radPageViewPage1.Location = new Point(35, 5);
			this.radPageViewPage1.Name = "radPageViewPage1";
			this.radPageViewPage1.Size = new Size(622, 119);
			this.radPageViewPage1.Text = "扫描";
			this.radPageViewPage1.Controls.Add(this.radGroupBox1);
			this.radPageViewPage2.Controls.Add(this.groupBox2);
			this.radPageViewPage2.Controls.Add(this.gbName);
			this.radPageViewPage2.ItemSize = new SizeF(29f, 64f);
			this.radPageViewPage2.Location = new Point(35, 5);
			this.radPageViewPage2.Name = "radPageViewPage2";
			this.radPageViewPage2.Size = new Size(622, 119);
			this.radPageViewPage2.Text = "设置扫描方式";
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			this.Name = "CO_SynoRixScan";
			base.Controls.Add(this.radPageView1);
			base.Controls.Add(this.ucImageOp1);
			this.Size = new Size(662, 129);
			base.Load += new EventHandler(this.CO_SynoRixScan_Load);
			this.radGroupBox1.EndInit();
			this.radGroupBox1.ResumeLayout(false);
			this.twainName.EndInit();
			this.btnSelectScanner.EndInit();
			this.lblStartNum.EndInit();
			this.nudNumCount.EndInit();
			this.groupBox2.EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.cboAutoRotate.EndInit();
			this.chkAutoRotate.EndInit();
			this.chkShowScanDlg.EndInit();
			this.groupBox1.EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.rbADFScanner.EndInit();
			this.rbFlatbedScanner.EndInit();
			this.gbName.EndInit();
			this.gbName.ResumeLayout(false);
			this.gbName.PerformLayout();
			this.txtPerName.EndInit();
			this.rbReNameManual.EndInit();
			this.rbReNameAuto.EndInit();
			this.lblPreName.EndInit();
			this.rbReNameAddCount.EndInit();
			this.btnScan.EndInit();
			this.radPageView1.EndInit();
			this.radPageView1.ResumeLayout(false);
			this.radPageViewPage1.ResumeLayout(false);
			this.radPageViewPage2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// All reads share one try block, so an exception at any step, such as a startNumber that
		/// does not convert, leaves the remaining settings unloaded and only logs it.
		/// </summary>
		private void LoadSettings()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.nudNumCount.Value = Convert.ToDecimal(Utility.ReadRegistry("startNumber"));
				string text = Utility.ReadRegistry("ShowScanDlg");
				bool flag = text == "True";
				if (flag)
				{
					this.chkShowScanDlg.Checked = true;
				}
				else
				{
					this.chkShowScanDlg.Checked = false;
				}
				text = Utility.ReadRegistry("BitMapRotate");
				// An empty value and "0" both mean no rotation.
				bool flag2 = text != "0" && !string.IsNullOrEmpty(text);
				if (flag2)
				{
					this.chkAutoRotate.Checked = true;
					this.cboAutoRotate.Text = text;
				}
				else
				{
					this.chkAutoRotate.Checked = false;
				}
				text = Utility.ReadRegistry("ReNameType");
				bool flag3 = text == "Auto";
				if (flag3)
				{
					this.rbReNameAuto.IsChecked = true;
				}
				else
				{
					// A stored value other than Auto or AddCount leaves the designer default,
					// manual naming, in place.
					bool flag4 = text == "AddCount";
					if (flag4)
					{
						this.rbReNameAddCount.IsChecked = true;
					}
				}
				this.txtPerName.Text = Utility.ReadRegistry("PerName");
				text = Utility.ReadRegistry("ScannerType");
				// Any stored value other than ADF selects the flatbed button.
				bool flag5 = text == "ADF";
				if (flag5)
				{
					this.rbADFScanner.IsChecked = true;
				}
				else
				{
					this.rbFlatbedScanner.IsChecked = true;
				}
			}
			catch (Exception ex)
			{
				LogProxy.AddErrorLog("掃描出錯", "掃描出錯", "掃描時異常：", ex.Message);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Locks the DIB, builds a Bitmap from its header and pixel pointer, advances the registry
		/// start number once per page and, in manual mode, asks for a name for each page. The DIB
		/// is freed and the caller's handle zeroed before ScannedPage is raised, so the caller does
		/// not free it again.
		/// </summary>
		private void OnScannedOnePage(ref IntPtr dibHandle)
		{
			IntPtr intPtr = IntPtr.Zero;
			Bitmap bitmap = null;
			try
			{
				intPtr = CO_SynoRixScan.GlobalLock(dibHandle);
				IntPtr pixelPtr = this.GetPixelInfo(intPtr);
				bitmap = Gdip.BitmapFromDIB(intPtr, pixelPtr);
				if (bitmap != null)
				{
					this.scannedCount++;
					// startNumber must fit in Int16; otherwise the conversion throws and the catch
					// block shows the error and closes the session.
					int num = Convert.ToInt16(Utility.ReadRegistry("startNumber"));
					Utility.WriteRegistry("startNumber", Convert.ToString(num + 1));
					FRM_NewDocumentName dlg = new FRM_NewDocumentName();
					if (this.rbReNameManual.IsChecked)
					{
						dlg.ShowDialog();
						this.documentName = dlg.DocumentName;
					}
					if (dibHandle != IntPtr.Zero)
					{
						CO_SynoRixScan.GlobalFree(dibHandle);
						intPtr = IntPtr.Zero;
						dibHandle = IntPtr.Zero;
					}
					if (this.scannedPageHandler != null)
					{
						// RotateImage disposes the bitmap passed in and returns new copies, so
						// subscribers get bitmaps that do not depend on the locked DIB.
						this.scannedPageHandler(this.RotateImage(bitmap));
					}
					intPtr = IntPtr.Zero;
					bitmap.Dispose();
					dlg.Dispose();
					dlg = null;
					bitmap = null;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("传输出错，请检查扫描文件保存路径，或检查相应权限", "传输出错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				LogProxy.AddErrorLog("获取出错", "传输出错", "获取出错，内部异常：", ex.Message);
				this.Parent.Enabled = true;
				this.CloseTwain();
			}
		}

		/// <summary>
		/// Returns a single-element array holding a copy of the page, rotated by the selected angle
		/// when auto-rotate is on; text other than 90, 180 or 270 leaves it unrotated. The finally
		/// block always disposes the source and the working clone. After an exception the method
		/// shows a message and returns the array as it was, null unless it had already been built.
		/// </summary>
		private Bitmap[] RotateImage(Bitmap source)
		{
			Bitmap[] array = null;
			Bitmap bitmap = null;
			bool flag;
			bool flag2;
			string a;
			bool flag3;
			bool flag4;
			bool flag5;
			RotateFlipType rotateFlipType;
			try
			{
				flag = (source == null);
				Bitmap[] array2;
				if (flag)
				{
					array2 = null;
				}
				else
				{
					flag2 = this.chkAutoRotate.Checked;
					if (flag2)
					{
						rotateFlipType = RotateFlipType.RotateNoneFlipNone;
						a = this.cboAutoRotate.Text;
						flag3 = (a == "90");
						if (flag3)
						{
							rotateFlipType = RotateFlipType.Rotate90FlipNone;
						}
						else
						{
							flag4 = (a == "180");
							if (flag4)
							{
								rotateFlipType = RotateFlipType.Rotate180FlipNone;
							}
							else
							{
								flag5 = (a == "270");
								if (flag5)
								{
									rotateFlipType = RotateFlipType.Rotate270FlipNone;
								}
							}
						}
						bitmap = (Bitmap) source.Clone();
						bitmap.RotateFlip(rotateFlipType);
						array = new Bitmap[]
						{
							new Bitmap(bitmap)
						};
						bool flag6;
						if (array != null)
						{
							flag6 = (array.Length > 0);
							if (flag6)
							{
								return array;
							}
						}
						array2 = new Bitmap[]
						{
							new Bitmap(source)
						};
					}
					else
					{
						array2 = new Bitmap[]
						{
							new Bitmap(source)
						};
					}
				}
				return array2;
			}
			catch (Exception ex)
			{
				MessageBox.Show("传输出错，请检查扫描文件保存路径，或检查扫描设备以及检查文件扩展名称", "传输出错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				LogProxy.AddErrorLog("获取出错", "传输出错", "获取出错，内部异常：", ex.Message);
			}
			finally
			{
				if (source != null)
				{
					source.Dispose();
					source = null;
				}
				if (bitmap != null)
				{
					bitmap.Dispose();
					bitmap = null;
				}
			}
			return array;
		}

		/// <summary>
		/// Shows the settings form modally and disposes it once the form closes.
		/// </summary>
		private void ShowFastScanSetting(object sender, EventArgs e)
		{
			FRM_FastScanSetting frm_FastScanSetting = new FRM_FastScanSetting();
			frm_FastScanSetting.ShowDialog();
			frm_FastScanSetting.Dispose();
			frm_FastScanSetting = null;
		}

		/// <summary>
		/// Writes the spinner value as the next start number; OnScannedOnePage advances the same
		/// registry value per page without updating the spinner.
		/// </summary>
		private void nudNumCount_ValueChanged(object sender, EventArgs e)
		{
			Utility.WriteRegistry("startNumber", this.nudNumCount.Value.ToString());
		}

		/// <summary>
		/// Both radio buttons share this handler, and it writes only for the checked one, so the
		/// event from the button being unchecked does not overwrite the stored type.
		/// </summary>
		private void rbFlatbedScanner_CheckedChanged(object sender, EventArgs e)
		{
			bool isChecked = this.rbFlatbedScanner.IsChecked;
			if (isChecked)
			{
				Utility.WriteRegistry("ScannerType", "Flatbed");
			}
			else
			{
				bool isChecked2 = this.rbADFScanner.IsChecked;
				if (isChecked2)
				{
					Utility.WriteRegistry("ScannerType", "ADF");
				}
			}
		}

		/// <summary>
		/// Shared by all three naming buttons; it stores whichever is checked, checked in the order
		/// Manual, Auto, AddCount.
		/// </summary>
		private void rbReNameAuto_CheckedChanged(object sender, EventArgs e)
		{
			bool isChecked = this.rbReNameManual.IsChecked;
			bool isChecked2 = this.rbReNameAuto.IsChecked;
			bool isChecked3 = this.rbReNameAddCount.IsChecked;
			if (isChecked)
			{
				Utility.WriteRegistry("ReNameType", "Manual");
			}
			else
			{
				if (isChecked2)
				{
					Utility.WriteRegistry("ReNameType", "Auto");
				}
				else
				{
					if (isChecked3)
					{
						Utility.WriteRegistry("ReNameType", "AddCount");
					}
				}
			}
		}

		/// <summary>
		/// Returns true, consuming the message, whenever Twain recognises it, and false otherwise
		/// so that normal dispatch continues. After a transfer has delivered pages, every fifth
		/// message checks whether the parent is missing or disabled and the driver dialog is
		/// hidden, and if so closes the session.
		/// </summary>
		bool IMessageFilter.PreFilterMessage(ref Message m)
		{
			bool result;
			this.messageCount++;
			if (this.messageCount >= 5 && this.pagesTransferred)
			{
				this.messageCount = 0;
				if ((this.Parent == null || !this.Parent.Enabled) && !this.chkShowScanDlg.Checked)
				{
					this.pagesTransferred = false;
					this.CloseTwain();
				}
			}
			if (this.twain != null)
			{
				TwainCommand twainCommand = this.twain.PassMessage(ref m);
				if (twainCommand != TwainCommand.Not)
				{
					switch (twainCommand)
					{
					case TwainCommand.TransferReady:
						try
						{
							IList list = this.twain.TransferPictures();
							if (list != null)
							{
								for (int i = 0; i < list.Count; i++)
								{
									IntPtr intPtr = (IntPtr)list[i];
									this.OnScannedOnePage(ref intPtr);
								}
							}
							// ScanFinish is raised and the session closed unless the source
							// reports failure; if the session was already closed while pages were
							// handled, twain is null and this branch is also taken.
							bool scanFailed = this.twain != null && !this.twain.ScanOpSuccess;
							if (!scanFailed)
							{
								if (this.scanFinishHandler != null)
								{
									this.scanFinishHandler();
								}
								this.CloseTwain();
							}
							if (list != null && list.Count > 0)
							{
								this.pagesTransferred = true;
							}
						}
						catch (Exception ex)
						{
							LogProxy.AddErrorLog("掃描出錯", "掃描出錯", "傳送圖像出錯：", ex.Message);
							MessageBox.Show("传输出错，请尽快停止扫描操作。", "传输出错", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						finally
						{
							this.Cursor = Cursors.Default;
						}
						break;
					case TwainCommand.CloseRequest:
						this.CloseTwain();
						break;
					case TwainCommand.CloseOk:
						this.CloseTwain();
						break;
					}
					result = true;
					return result;
				}
			}
			result = false;
			return result;
		}

		private void txtPerName_TextChanged(object sender, EventArgs e)
		{
			Utility.WriteRegistry("PerName", this.txtPerName.Text);
		}

		public bool IsShowScanDlg
		{
			get
			{
				return this.chkShowScanDlg.Checked;
			}
		}

		/// <summary>
		/// Auto gives the date as yyyyMMdd followed by the start number padded to ten digits, so 42
		/// becomes the date plus 0000000042. AddCount puts the BeiYongField2 registry value in
		/// front of the padded number. Manual returns the name last typed into the dialog, which is
		/// null before any page has been named.
		/// </summary>
		public string NewDocumentName
		{
			get
			{
				string text = Utility.ReadRegistry("BeiYongField2");
				string text2 = Utility.ReadRegistry("ReNameType");
				int num = Convert.ToInt16(Utility.ReadRegistry("startNumber"));
				string text3;
				if (text2 == "Auto")
				{
					this.documentName = DateTime.Now.ToString("yyyyMMdd") + num.ToString("0000000000");
				}
				else if (text2 == "AddCount")
				{
					this.documentName = text + num.ToString("0000000000");
				}
				text3 = this.documentName;
				return text3;
			}
		}

		/// <summary>
		/// Any state other than flatbed checked is reported as ADF.
		/// </summary>
		public enmScannerType ScannerType
		{
			get
			{
				bool isChecked = this.rbFlatbedScanner.IsChecked;
				enmScannerType scannerType;
				if (isChecked)
				{
					scannerType = enmScannerType.eFlatbed;
				}
				else
				{
					scannerType = enmScannerType.eADF;
				}
				return scannerType;
			}
		}
	}
}
