/*
 * A WinForms user control that runs a TWAIN scan and hands each scanned page to subscribers as one
 * or more processed bitmaps. A scan click disables the parent control and registers this control
 * as an application message filter. While the parent stays disabled, PreFilterMessage forwards
 * window messages to the Twain wrapper. When a transfer is ready it pulls DIB handles, turns each
 * into a Bitmap, and runs it through crop, rotate and split steps in ProcessImage. CloseTwain ends
 * a session by dropping the wrapper, re-enabling the parent and deleting the temp folder. Every
 * option change is written to the registry at once, and LoadSettings restores the options at
 * construction.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ZALRAREX.Imaging;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace ZALRAREX.TwainFast
{
	public class CO_Scan2 : UserControl, IMessageFilter
	{
		/// <summary>
		/// Set while TransferPictures results are being handled, so PreFilterMessage stops passing
		/// messages to the wrapper until the batch is done.
		/// </summary>
		private bool transferring;

		private RadButton btnAdvSetting;

		private RadButton btnScan;

		private RadButton btnSelectScanner;

		private RadDropDownList cboAutoRotate;

		private RadCheckBox chkAutoCut;

		private RadCheckBox chkAutoRotate;

		private RadCheckBox chkShowScanDlg;

		private RadCheckBox chkSort;

		private RadCheckBox chkSplitPage;

		private RadGroupBox gbScan;

		private RadGroupBox groupBox1;

		private RadGroupBox groupBox2;

		private RadGroupBox groupBox3;

		private RadGroupBox groupBox4;

		private RadGroupBox groupBox5;

		private IContainer components;

		/// <summary>
		/// Pages handled since the scan started, counted from 1. ProcessImage reads its parity to
		/// choose the rotation for two-page sorting. CloseTwain resets it.
		/// </summary>
		private int scannedCount;

		private int pictureIndex;

		/// <summary>
		/// Counts messages that arrive while transferring is set. The fifth one in a row abandons
		/// the session.
		/// </summary>
		private int retryCount;

		private RadLabel label10;

		private RadLabel label3;

		private RadLabel label4;

		private RadLabel label5;

		private RadLabel label6;

		private RadLabel label7;

		private RadRadioButton rbADFScanner;

		private RadRadioButton rbBookSort;

		private RadRadioButton rbFlatbedScanner;

		private RadRadioButton rbH;

		private RadRadioButton rbV;

		private ScanFinishEvent scanFinishHandler;

		private ScannedPageEvent scannedPageHandler;

		private StartScanEvent startScanHandler;

		/// <summary>
		/// Set to null by CloseTwain, so the scan and select handlers create and Init a new wrapper
		/// whenever it is missing.
		/// </summary>
		private Twain twain;

		private RadTextBox txtCutDown;

		private RadTextBox txtCutLeft;

		private RadTextBox txtCutRight;

		private RadTextBox txtCutUp;

		private RadTextBox txtSplitPageNum;

		private RadTextBox twainName;

		private CO_ImageOp ucImageOp1;

		[DllImport("kernel32.dll", EntryPoint = "GlobalFree", ExactSpelling = true)]
		internal static extern IntPtr GlobalFree(IntPtr handle);

		/// <summary>
		/// Returns a pointer to the memory behind a global handle. The scanner hands each page over
		/// as a packed DIB in such a handle.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GlobalLock", ExactSpelling = true)]
		internal static extern IntPtr GlobalLock(IntPtr handle);

		[DllImport("gdi32.dll", EntryPoint = "SetDIBitsToDevice", ExactSpelling = true)]
		internal static extern int SetDIBitsToDevice(IntPtr hdc, int xDest, int yDest, int width, int height, int xSrc, int ySrc, int startScan, int scanLines, IntPtr bits, IntPtr bitmapInfo, int colorUse);

		/// <summary>
		/// Each private event accessor swaps the delegate with Interlocked.CompareExchange and
		/// retries until no other thread changed the field in between. The public events below only
		/// forward to these.
		/// </summary>
		private event ScanFinishEvent eScanFinish
		{
			add
			{
				ScanFinishEvent scanFinishEvent = scanFinishHandler;
				ScanFinishEvent scanFinishEvent2;
				do
				{
					scanFinishEvent2 = scanFinishEvent;
					ScanFinishEvent value2 = (ScanFinishEvent)Delegate.Combine(scanFinishEvent2, value);
					scanFinishEvent = Interlocked.CompareExchange(ref scanFinishHandler, value2, scanFinishEvent2);
				}
				while (scanFinishEvent != scanFinishEvent2);
			}
			remove
			{
				ScanFinishEvent scanFinishEvent = scanFinishHandler;
				ScanFinishEvent scanFinishEvent2;
				do
				{
					scanFinishEvent2 = scanFinishEvent;
					ScanFinishEvent value2 = (ScanFinishEvent)Delegate.Remove(scanFinishEvent2, value);
					scanFinishEvent = Interlocked.CompareExchange(ref scanFinishHandler, value2, scanFinishEvent2);
				}
				while (scanFinishEvent != scanFinishEvent2);
			}
		}

		private event ScannedPageEvent eScannedPage
		{
			add
			{
				ScannedPageEvent scannedPageEvent = scannedPageHandler;
				ScannedPageEvent scannedPageEvent2;
				do
				{
					scannedPageEvent2 = scannedPageEvent;
					ScannedPageEvent value2 = (ScannedPageEvent)Delegate.Combine(scannedPageEvent2, value);
					scannedPageEvent = Interlocked.CompareExchange(ref scannedPageHandler, value2, scannedPageEvent2);
				}
				while (scannedPageEvent != scannedPageEvent2);
			}
			remove
			{
				ScannedPageEvent scannedPageEvent = scannedPageHandler;
				ScannedPageEvent scannedPageEvent2;
				do
				{
					scannedPageEvent2 = scannedPageEvent;
					ScannedPageEvent value2 = (ScannedPageEvent)Delegate.Remove(scannedPageEvent2, value);
					scannedPageEvent = Interlocked.CompareExchange(ref scannedPageHandler, value2, scannedPageEvent2);
				}
				while (scannedPageEvent != scannedPageEvent2);
			}
		}

		private event StartScanEvent eStartScan
		{
			add
			{
				StartScanEvent startScanEvent = startScanHandler;
				StartScanEvent startScanEvent2;
				do
				{
					startScanEvent2 = startScanEvent;
					StartScanEvent value2 = (StartScanEvent)Delegate.Combine(startScanEvent2, value);
					startScanEvent = Interlocked.CompareExchange(ref startScanHandler, value2, startScanEvent2);
				}
				while (startScanEvent != startScanEvent2);
			}
			remove
			{
				StartScanEvent startScanEvent = startScanHandler;
				StartScanEvent startScanEvent2;
				do
				{
					startScanEvent2 = startScanEvent;
					StartScanEvent value2 = (StartScanEvent)Delegate.Remove(startScanEvent2, value);
					startScanEvent = Interlocked.CompareExchange(ref startScanHandler, value2, startScanEvent2);
				}
				while (startScanEvent != startScanEvent2);
			}
		}

		public event ScanFinishEvent ScanFinish
		{
			add
			{
				eScanFinish += value;
			}
			remove
			{
				eScanFinish -= value;
			}
		}

		public event ScannedPageEvent ScannedPage
		{
			add
			{
				eScannedPage += value;
			}
			remove
			{
				eScannedPage -= value;
			}
		}

		public event StartScanEvent StartScan
		{
			add
			{
				eStartScan += value;
			}
			remove
			{
				eStartScan -= value;
			}
		}

		/// <summary>
		/// Reading Handle forces the window handle to be created, which Twain.Init needs.
		/// LoadSettings runs last because it sets controls that InitializeComponent creates.
		/// </summary>
		public CO_Scan2()
		{
			InitializeComponent();
			twain = new Twain();
			twain.Init(this.Handle);
			twainName.Text = twain.ScannerDriverName;
			LoadSettings();
		}

		private void btnAdvSetting_Click(object sender, EventArgs e)
		{
			using (FRM_FastScanSetting settingForm = new FRM_FastScanSetting())
			{
				settingForm.ShowDialog();
			}
		}

		/// <summary>
		/// Disabling Parent is what arms PreFilterMessage, which ignores messages while the parent
		/// is enabled. So every exit without a transfer must re-enable it.
		/// </summary>
		private void btnScan_Click(object sender, EventArgs e)
		{
			try
			{
				Parent.Enabled = false;
				Application.AddMessageFilter(this);
				int showMode;
				if (chkShowScanDlg.Checked)
				{
					// 1 when the dialog box is checked, 0 otherwise; the value is passed to
					// Acquire as its second argument.
					showMode = 1;
				}
				else
				{
					showMode = 0;
				}
				if (twain == null)
				{
					twain = new Twain();
					twain.Init(this.Handle);
				}
				twain.ScannigOnePage += new ScannigOnePageEvent(OnScannedOnePage);
				twainName.Text = twain.ScannerDriverName;
				if (startScanHandler != null)
				{
					startScanHandler();
				}
				scannedCount = 0;
				// The ADF radio picks the feeder mode. A false result means no transfer messages
				// will arrive, so the parent is re-enabled here.
				if (!twain.Acquire(rbADFScanner.IsChecked, showMode))
				{
					Parent.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				CloseTwain();
				Parent.Enabled = true;
				MessageBox.Show("扫描失败~", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				LogProxy.AddErrorLog("Scanner", "btnScan_Click", "扫描文档出错~", ex.Message);
			}
		}

		private void btnScan_MouseEnter(object sender, EventArgs e)
		{
			Cursor = Cursors.Hand;
		}

		private void btnScan_MouseLeave(object sender, EventArgs e)
		{
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// The finally block always calls CloseTwain. After choosing a scanner the wrapper is
		/// therefore null, and the next scan builds a fresh one.
		/// </summary>
		private void btnSelectScanner_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				if (twain == null)
				{
					twain = new Twain();
					twain.Init(this.Handle);
				}
				twain.ScannigOnePage += new ScannigOnePageEvent(OnScannedOnePage);
				twain.Select();
				twainName.Text = twain.ScannerDriverName;
			}
			catch (Exception ex)
			{
				MessageBox.Show("获取扫描设置信息失败~", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				LogProxy.AddErrorLog("Scanner", "CO_Scan2", "SelectScanner()异常~~", ex.Message);
			}
			finally
			{
				CloseTwain();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Wired to SelectedIndexChanged. The rotation text is saved only while auto-rotate is on.
		/// </summary>
		private void cboAutoRotate_SelectionChangeCommitted(object sender, PositionChangedEventArgs e)
		{
			bool flag = chkAutoRotate.Checked;
			if (flag)
			{
				Utility.WriteRegistry("FastScan_AutoRotate", cboAutoRotate.Text.Trim());
				Utility.WriteRegistry("FastScan_AutoRotateFlag", "1");
			}
		}

		/// <summary>
		/// Turning the box off stores "0", which LoadSettings reads as off. Turning it on stores
		/// nothing until a margin text changes.
		/// </summary>
		private void chkAutoCut_CheckedChanged(object sender, EventArgs e)
		{
			txtCutLeft.Enabled = chkAutoCut.Checked;
			txtCutUp.Enabled = chkAutoCut.Checked;
			txtCutRight.Enabled = chkAutoCut.Checked;
			txtCutDown.Enabled = chkAutoCut.Checked;
			if (!chkAutoCut.Checked)
			{
				Utility.WriteRegistry("FastScan_AutoCut", "0");
			}
		}

		private void chkAutoRotate_CheckedChanged(object sender, EventArgs e)
		{
			cboAutoRotate.Enabled = chkAutoRotate.Checked;
			if (chkAutoRotate.Checked)
			{
				Utility.WriteRegistry("FastScan_AutoRotateFlag", "1");
			}
		}

		/// <summary>
		/// The stored value is inverted: checked writes "0", and LoadSettings maps "0" back to
		/// checked.
		/// </summary>
		private void chkShowScanDlg_CheckedChanged(object sender, EventArgs e)
		{
			bool showScanFirst = !chkShowScanDlg.Checked;
			if (showScanFirst)
			{
				Utility.WriteRegistry("FastScan_ShowScanFirst", "1");
			}
			else
			{
				Utility.WriteRegistry("FastScan_ShowScanFirst", "0");
			}
		}

		/// <summary>
		/// Checking writes FastScan_SortFlag "1"; unchecking writes FastScan_PagingFlag "0".
		/// </summary>
		private void chkSort_CheckedChanged(object sender, EventArgs e)
		{
			rbBookSort.IsChecked = chkSort.Checked;
			if (chkSort.Checked)
			{
				Utility.WriteRegistry("FastScan_SortFlag", "1");
			}
			else
			{
				Utility.WriteRegistry("FastScan_PagingFlag", "0");
			}
		}

		private void chkSplitPage_CheckedChanged(object sender, EventArgs e)
		{
			bool flag = !chkSplitPage.Checked;
			txtSplitPageNum.Enabled = chkSplitPage.Checked;
			rbH.Enabled = chkSplitPage.Checked;
			rbV.Enabled = chkSplitPage.Checked;
			if (flag)
			{
				Utility.WriteRegistry("FastScan_SortPageFlag", "0");
			}
		}

		/// <summary>
		/// Closes the scanner session, then disables this control itself.
		/// </summary>
		public void Close()
		{
			CloseTwain();
			Enabled = false;
		}

		/// <summary>
		/// Only when a wrapper exists does it unregister the message filter, call Finish and
		/// re-enable the parent. twain is nulled in finally even if Finish throws. The temp folder
		/// is deleted and the count reset in every case.
		/// </summary>
		public void CloseTwain()
		{
			if (twain != null)
			{
				Application.RemoveMessageFilter(this);
				try
				{
					if (twain != null)
					{
						twain.Finish();
					}
				}
				catch (Exception ex)
				{
					LogProxy.AddErrorLog("Scanner", "CloseTwain", "twain.Finish()", ex.Message);
				}
				finally
				{
					twain = null;
				}
				Parent.Enabled = true;
			}
			if (Directory.Exists(Path.Combine(Application.StartupPath, "SanTemp")))
			{
				try
				{
					Directory.Delete(Path.Combine(Application.StartupPath, "SanTemp"), true);
				}
				catch (Exception ex2)
				{
					LogProxy.AddErrorLog("Scanner", "CloseTwain", "删除临时文件夹时失败~", ex2.Message);
				}
			}
			scannedCount = 0;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns the address of the pixel bits in a packed DIB. These follow the header and a
		/// colour table of 4-byte entries. When biClrUsed is 0 and the image has at most 8 bits per
		/// pixel, the table has 2^bitcount entries. Examples: 8-bit gives 256*4+40 = 1064 bytes;
		/// 1-bit gives 2*4+40 = 48; 24-bit gives 0+40 = 40.
		/// </summary>
		protected IntPtr GetPixelInfo(IntPtr bitmapInfoPtr)
		{
			BITMAPINFOHEADER header = new BITMAPINFOHEADER();
			// Fills the existing header instance from the unmanaged bytes, which works because
			// BITMAPINFOHEADER is a formatted class.
			Marshal.PtrToStructure(bitmapInfoPtr, header);
			int colorCount = header.biClrUsed;
			if (colorCount == 0 && header.biBitCount <= 8)
			{
				colorCount = 1 << header.biBitCount;
			}
			colorCount = colorCount * 4 + header.biSize;
			return new IntPtr(bitmapInfoPtr.ToInt64() + colorCount);
		}

		/// <summary>
		/// Designer layout. Several controls share handlers. The four crop boxes use
		/// txtCutLeft_TextChanged, rbH and rbV share rbV_CheckedChanged, and both scanner-type
		/// radios share rbFlatbedScanner_CheckedChanged. rbV starts checked and the crop and split
		/// inputs start disabled.
		/// </summary>
		private void InitializeComponent()
		{
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            this.gbScan = new Telerik.WinControls.UI.RadGroupBox();
            this.groupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.label10 = new Telerik.WinControls.UI.RadLabel();
            this.txtSplitPageNum = new Telerik.WinControls.UI.RadTextBox();
            this.rbH = new Telerik.WinControls.UI.RadRadioButton();
            this.rbV = new Telerik.WinControls.UI.RadRadioButton();
            this.label7 = new Telerik.WinControls.UI.RadLabel();
            this.chkSplitPage = new Telerik.WinControls.UI.RadCheckBox();
            this.ucImageOp1 = new ZALRAREX.Imaging.CO_ImageOp();
            this.rbADFScanner = new Telerik.WinControls.UI.RadRadioButton();
            this.btnAdvSetting = new Telerik.WinControls.UI.RadButton();
            this.rbFlatbedScanner = new Telerik.WinControls.UI.RadRadioButton();
            this.groupBox5 = new Telerik.WinControls.UI.RadGroupBox();
            this.rbBookSort = new Telerik.WinControls.UI.RadRadioButton();
            this.chkSort = new Telerik.WinControls.UI.RadCheckBox();
            this.twainName = new Telerik.WinControls.UI.RadTextBox();
            this.btnSelectScanner = new Telerik.WinControls.UI.RadButton();
            this.btnScan = new Telerik.WinControls.UI.RadButton();
            this.groupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.cboAutoRotate = new Telerik.WinControls.UI.RadDropDownList();
            this.chkAutoRotate = new Telerik.WinControls.UI.RadCheckBox();
            this.chkShowScanDlg = new Telerik.WinControls.UI.RadCheckBox();
            this.groupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.label5 = new Telerik.WinControls.UI.RadLabel();
            this.chkAutoCut = new Telerik.WinControls.UI.RadCheckBox();
            this.label4 = new Telerik.WinControls.UI.RadLabel();
            this.txtCutLeft = new Telerik.WinControls.UI.RadTextBox();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.txtCutRight = new Telerik.WinControls.UI.RadTextBox();
            this.label6 = new Telerik.WinControls.UI.RadLabel();
            this.txtCutUp = new Telerik.WinControls.UI.RadTextBox();
            this.txtCutDown = new Telerik.WinControls.UI.RadTextBox();
            this.groupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.gbScan)).BeginInit();
            this.gbScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplitPageNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSplitPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbADFScanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdvSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFlatbedScanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox5)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbBookSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.twainName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectScanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboAutoRotate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoRotate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowScanDlg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoCut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCutLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCutRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCutUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCutDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbScan
            // 
            this.gbScan.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbScan.Controls.Add(this.groupBox4);
            this.gbScan.Controls.Add(this.groupBox1);
            this.gbScan.Controls.Add(this.groupBox5);
            this.gbScan.Controls.Add(this.twainName);
            this.gbScan.Controls.Add(this.btnAdvSetting);
            this.gbScan.Controls.Add(this.btnSelectScanner);
            this.gbScan.Controls.Add(this.btnScan);
            this.gbScan.Controls.Add(this.groupBox2);
            this.gbScan.Controls.Add(this.groupBox3);
            this.gbScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbScan.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.gbScan.HeaderText = "";
            this.gbScan.Location = new System.Drawing.Point(0, 0);
            this.gbScan.Name = "gbScan";
            this.gbScan.Size = new System.Drawing.Size(980, 110);
            this.gbScan.TabIndex = 29;
            this.gbScan.TabStop = false;
            this.gbScan.ThemeName = "ControlDefault";
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.txtSplitPageNum);
            this.groupBox4.Controls.Add(this.rbH);
            this.groupBox4.Controls.Add(this.rbV);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.chkSplitPage);
            this.groupBox4.HeaderText = "拆分书籍";
            this.groupBox4.Location = new System.Drawing.Point(241, 159);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(204, 88);
            this.groupBox4.TabIndex = 39;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "拆分书籍";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(6, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 18);
            this.label10.TabIndex = 0;
            this.label10.Text = "每:张";
            // 
            // txtSplitPageNum
            // 
            this.txtSplitPageNum.Enabled = false;
            this.txtSplitPageNum.Location = new System.Drawing.Point(50, 20);
            this.txtSplitPageNum.Name = "txtSplitPageNum";
            this.txtSplitPageNum.Size = new System.Drawing.Size(39, 20);
            this.txtSplitPageNum.TabIndex = 1;
            this.txtSplitPageNum.TextChanged += new System.EventHandler(this.txtSplitPageNum_TextChanged);
            // 
            // rbH
            // 
            this.rbH.Enabled = false;
            this.rbH.Location = new System.Drawing.Point(101, 47);
            this.rbH.Name = "rbH";
            this.rbH.Size = new System.Drawing.Size(68, 18);
            this.rbH.TabIndex = 31;
            this.rbH.Text = "从左到右";
            this.rbH.CheckStateChanged += new System.EventHandler(this.rbV_CheckedChanged);
            // 
            // rbV
            // 
            this.rbV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbV.Enabled = false;
            this.rbV.Location = new System.Drawing.Point(8, 47);
            this.rbV.Name = "rbV";
            this.rbV.Size = new System.Drawing.Size(68, 18);
            this.rbV.TabIndex = 30;
            this.rbV.Text = "从右到左";
            this.rbV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbV.CheckStateChanged += new System.EventHandler(this.rbV_CheckedChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(99, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(18, 18);
            this.label7.TabIndex = 2;
            this.label7.Text = "页";
            // 
            // chkSplitPage
            // 
            this.chkSplitPage.Location = new System.Drawing.Point(7, -1);
            this.chkSplitPage.Name = "chkSplitPage";
            this.chkSplitPage.Size = new System.Drawing.Size(79, 18);
            this.chkSplitPage.TabIndex = 29;
            this.chkSplitPage.Text = "拆分书籍";
            this.chkSplitPage.CheckStateChanged += new System.EventHandler(this.chkSplitPage_CheckedChanged);
            // 
            // ucImageOp1
            // 
            this.ucImageOp1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ucImageOp1.Location = new System.Drawing.Point(88, 78);
            this.ucImageOp1.Name = "ucImageOp1";
            this.ucImageOp1.Size = new System.Drawing.Size(36, 37);
            this.ucImageOp1.TabIndex = 1;
            this.ucImageOp1.Visible = false;
            // 
            // rbADFScanner
            // 
            this.rbADFScanner.Location = new System.Drawing.Point(7, 54);
            this.rbADFScanner.Name = "rbADFScanner";
            this.rbADFScanner.Size = new System.Drawing.Size(120, 30);
            this.rbADFScanner.TabIndex = 5;
            this.rbADFScanner.Text = "馈纸式(ADF)";
            this.rbADFScanner.ThemeName = "ControlDefault";
            this.rbADFScanner.CheckStateChanged += new System.EventHandler(this.rbFlatbedScanner_CheckedChanged);
            // 
            // btnAdvSetting
            // 
            this.btnAdvSetting.Location = new System.Drawing.Point(140, 207);
            this.btnAdvSetting.Name = "btnAdvSetting";
            this.btnAdvSetting.Size = new System.Drawing.Size(75, 23);
            this.btnAdvSetting.TabIndex = 6;
            this.btnAdvSetting.Text = "高级设置";
            this.btnAdvSetting.Click += new System.EventHandler(this.btnAdvSetting_Click);
            // 
            // rbFlatbedScanner
            // 
            this.rbFlatbedScanner.Location = new System.Drawing.Point(7, 24);
            this.rbFlatbedScanner.Name = "rbFlatbedScanner";
            this.rbFlatbedScanner.Size = new System.Drawing.Size(158, 30);
            this.rbFlatbedScanner.TabIndex = 4;
            this.rbFlatbedScanner.Text = "扫描平板/底片";
            this.rbFlatbedScanner.ThemeName = "ControlDefault";
            this.rbFlatbedScanner.CheckStateChanged += new System.EventHandler(this.rbFlatbedScanner_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox5.Controls.Add(this.rbBookSort);
            this.groupBox5.Controls.Add(this.chkSort);
            this.groupBox5.HeaderText = "图片整理";
            this.groupBox5.Location = new System.Drawing.Point(467, 179);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(143, 63);
            this.groupBox5.TabIndex = 41;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "图片整理";
            // 
            // rbBookSort
            // 
            this.rbBookSort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbBookSort.Location = new System.Drawing.Point(8, 28);
            this.rbBookSort.Name = "rbBookSort";
            this.rbBookSort.Size = new System.Drawing.Size(68, 18);
            this.rbBookSort.TabIndex = 30;
            this.rbBookSort.Text = "书籍";
            this.rbBookSort.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // chkSort
            // 
            this.chkSort.Location = new System.Drawing.Point(7, -1);
            this.chkSort.Name = "chkSort";
            this.chkSort.Size = new System.Drawing.Size(68, 18);
            this.chkSort.TabIndex = 29;
            this.chkSort.Text = "整理页码";
            this.chkSort.CheckStateChanged += new System.EventHandler(this.chkSort_CheckedChanged);
            // 
            // twainName
            // 
            this.twainName.AutoSize = false;
            this.twainName.Font = new System.Drawing.Font("宋体", 9F);
            this.twainName.Location = new System.Drawing.Point(7, 60);
            this.twainName.Multiline = true;
            this.twainName.Name = "twainName";
            this.twainName.ReadOnly = true;
            this.twainName.Size = new System.Drawing.Size(153, 41);
            this.twainName.TabIndex = 42;
            this.twainName.ThemeName = "ControlDefault";
            // 
            // btnSelectScanner
            // 
            this.btnSelectScanner.BackColor = System.Drawing.Color.AliceBlue;
            this.btnSelectScanner.ForeColor = System.Drawing.Color.Coral;
            this.btnSelectScanner.Image = global::ZALRAREX.TwainFast.Properties.Resources.TJ_scanners_cameras;
            this.btnSelectScanner.Location = new System.Drawing.Point(7, 13);
            this.btnSelectScanner.Name = "btnSelectScanner";
            this.btnSelectScanner.Size = new System.Drawing.Size(153, 38);
            this.btnSelectScanner.TabIndex = 26;
            this.btnSelectScanner.Text = "选择扫描仪";
            this.btnSelectScanner.ThemeName = "Telerik";
            this.btnSelectScanner.Click += new System.EventHandler(this.btnSelectScanner_Click);
            this.btnSelectScanner.MouseEnter += new System.EventHandler(this.btnScan_MouseEnter);
            this.btnSelectScanner.MouseLeave += new System.EventHandler(this.btnScan_MouseLeave);
            // 
            // btnScan
            // 
            this.btnScan.BackColor = System.Drawing.Color.AliceBlue;
            this.btnScan.Image = global::ZALRAREX.TwainFast.Properties.Resources.TJ_scanner;
            this.btnScan.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnScan.Location = new System.Drawing.Point(805, 21);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(77, 69);
            this.btnScan.TabIndex = 25;
            this.btnScan.Text = "扫描";
            this.btnScan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnScan.ThemeName = "TelerikMetro";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            this.btnScan.MouseEnter += new System.EventHandler(this.btnScan_MouseEnter);
            this.btnScan.MouseLeave += new System.EventHandler(this.btnScan_MouseLeave);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox2.Controls.Add(this.cboAutoRotate);
            this.groupBox2.Controls.Add(this.chkAutoRotate);
            this.groupBox2.Controls.Add(this.chkShowScanDlg);
            this.groupBox2.HeaderText = "扫描参数";
            this.groupBox2.Location = new System.Drawing.Point(350, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(230, 89);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "扫描参数";
            this.groupBox2.ThemeName = "TelerikMetro";
            // 
            // cboAutoRotate
            // 
            this.cboAutoRotate.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboAutoRotate.Enabled = false;
            radListDataItem1.Text = "90度";
            radListDataItem2.Text = "180度";
            radListDataItem3.Text = "270度";
            this.cboAutoRotate.Items.Add(radListDataItem1);
            this.cboAutoRotate.Items.Add(radListDataItem2);
            this.cboAutoRotate.Items.Add(radListDataItem3);
            this.cboAutoRotate.Location = new System.Drawing.Point(93, 56);
            this.cboAutoRotate.Name = "cboAutoRotate";
            this.cboAutoRotate.Size = new System.Drawing.Size(119, 30);
            this.cboAutoRotate.TabIndex = 36;
            this.cboAutoRotate.ThemeName = "ControlDefault";
            this.cboAutoRotate.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboAutoRotate_SelectionChangeCommitted);
            // 
            // chkAutoRotate
            // 
            this.chkAutoRotate.Location = new System.Drawing.Point(10, 54);
            this.chkAutoRotate.Name = "chkAutoRotate";
            this.chkAutoRotate.Size = new System.Drawing.Size(90, 32);
            this.chkAutoRotate.TabIndex = 40;
            this.chkAutoRotate.Text = "自动旋转";
            this.chkAutoRotate.ThemeName = "ControlDefault";
            this.chkAutoRotate.CheckStateChanged += new System.EventHandler(this.chkAutoRotate_CheckedChanged);
            // 
            // chkShowScanDlg
            // 
            this.chkShowScanDlg.Location = new System.Drawing.Point(10, 21);
            this.chkShowScanDlg.Name = "chkShowScanDlg";
            this.chkShowScanDlg.Size = new System.Drawing.Size(153, 32);
            this.chkShowScanDlg.TabIndex = 28;
            this.chkShowScanDlg.Text = "先尝试自动扫描";
            this.chkShowScanDlg.ThemeName = "control";
            this.chkShowScanDlg.CheckStateChanged += new System.EventHandler(this.chkShowScanDlg_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.chkAutoCut);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtCutLeft);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtCutRight);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtCutUp);
            this.groupBox3.Controls.Add(this.txtCutDown);
            this.groupBox3.HeaderText = "扫描裁切";
            this.groupBox3.Location = new System.Drawing.Point(586, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(198, 88);
            this.groupBox3.TabIndex = 38;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "扫描裁切";
            this.groupBox3.ThemeName = "ControlDefault";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(23, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 23);
            this.label5.TabIndex = 2;
            this.label5.Text = "下:";
            this.label5.ThemeName = "ControlDefault";
            // 
            // chkAutoCut
            // 
            this.chkAutoCut.Location = new System.Drawing.Point(5, -6);
            this.chkAutoCut.Name = "chkAutoCut";
            this.chkAutoCut.Size = new System.Drawing.Size(146, 32);
            this.chkAutoCut.TabIndex = 29;
            this.chkAutoCut.Text = "开启智能裁切";
            this.chkAutoCut.ThemeName = "control";
            this.chkAutoCut.CheckStateChanged += new System.EventHandler(this.chkAutoCut_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(107, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 23);
            this.label4.TabIndex = 2;
            this.label4.Text = "右:";
            this.label4.ThemeName = "TelerikMetro";
            // 
            // txtCutLeft
            // 
            this.txtCutLeft.Enabled = false;
            this.txtCutLeft.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCutLeft.Location = new System.Drawing.Point(46, 28);
            this.txtCutLeft.Name = "txtCutLeft";
            this.txtCutLeft.Size = new System.Drawing.Size(54, 26);
            this.txtCutLeft.TabIndex = 1;
            this.txtCutLeft.ThemeName = "control";
            this.txtCutLeft.TextChanged += new System.EventHandler(this.txtCutLeft_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(23, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 23);
            this.label3.TabIndex = 0;
            this.label3.Text = "左:";
            this.label3.ThemeName = "TelerikMetro";
            // 
            // txtCutRight
            // 
            this.txtCutRight.Enabled = false;
            this.txtCutRight.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCutRight.Location = new System.Drawing.Point(130, 28);
            this.txtCutRight.Name = "txtCutRight";
            this.txtCutRight.Size = new System.Drawing.Size(54, 26);
            this.txtCutRight.TabIndex = 3;
            this.txtCutRight.ThemeName = "control";
            this.txtCutRight.TextChanged += new System.EventHandler(this.txtCutLeft_TextChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(107, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 23);
            this.label6.TabIndex = 4;
            this.label6.Text = "顶:";
            this.label6.ThemeName = "TelerikMetro";
            // 
            // txtCutUp
            // 
            this.txtCutUp.Enabled = false;
            this.txtCutUp.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCutUp.Location = new System.Drawing.Point(46, 58);
            this.txtCutUp.Name = "txtCutUp";
            this.txtCutUp.Size = new System.Drawing.Size(54, 26);
            this.txtCutUp.TabIndex = 3;
            this.txtCutUp.ThemeName = "control";
            this.txtCutUp.TextChanged += new System.EventHandler(this.txtCutLeft_TextChanged);
            // 
            // txtCutDown
            // 
            this.txtCutDown.Enabled = false;
            this.txtCutDown.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCutDown.Location = new System.Drawing.Point(130, 58);
            this.txtCutDown.Name = "txtCutDown";
            this.txtCutDown.Size = new System.Drawing.Size(54, 26);
            this.txtCutDown.TabIndex = 5;
            this.txtCutDown.ThemeName = "control";
            this.txtCutDown.TextChanged += new System.EventHandler(this.txtCutLeft_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox1.Controls.Add(this.rbFlatbedScanner);
            this.groupBox1.Controls.Add(this.rbADFScanner);
            this.groupBox1.HeaderText = "扫描仪类型";
            this.groupBox1.Location = new System.Drawing.Point(176, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(168, 90);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "扫描仪类型";
            this.groupBox1.ThemeName = "Metro";
            // 
            // CO_Scan2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbScan);
            this.Controls.Add(this.ucImageOp1);
            this.Name = "CO_Scan2";
            this.Size = new System.Drawing.Size(980, 110);
            ((System.ComponentModel.ISupportInitialize)(this.gbScan)).EndInit();
            this.gbScan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplitPageNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSplitPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbADFScanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdvSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFlatbedScanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox5)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbBookSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.twainName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectScanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboAutoRotate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoRotate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowScanDlg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoCut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCutLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCutRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCutUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCutDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}

		private void LoadSettings()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// The stored format is "left|right|up|down", as written by txtCutLeft_TextChanged.
				// With fewer than four parts, the indexing throws and the catch block resets the
				// options.
				string autoCut = Utility.ReadRegistry("FastScan_AutoCut");
				if (autoCut != "0" && !string.IsNullOrEmpty(autoCut))
				{
					string[] margins = autoCut.Split(new char[]
					{
						'|'
					});
					txtCutLeft.Text = margins[0];
					txtCutRight.Text = margins[1];
					txtCutUp.Text = margins[2];
					txtCutDown.Text = margins[3];
					// Set after the four texts, so txtCutLeft_TextChanged still sees the box
					// unchecked. It does not rewrite the key with partial values while the fields
					// fill.
					chkAutoCut.Checked = true;
				}
				else
				{
					chkAutoCut.Checked = false;
				}
				string autoRotate = Utility.ReadRegistry("FastScan_AutoRotate");
				if (autoRotate != "0" && !string.IsNullOrEmpty(autoRotate))
				{
					// The stored value is the combo text itself, such as "90度", which ProcessImage
					// matches in its switch.
					cboAutoRotate.Text = autoRotate;
					chkAutoRotate.Checked = true;
				}
				else
				{
					chkAutoRotate.Checked = false;
				}
				// "1" selects the feeder. "0", a missing value or anything else selects flatbed.
				string fastScan_ScannerInterface = Utility.ReadRegistry("FastScan_ScannerInterface");
				if (fastScan_ScannerInterface == "0")
				{
					rbFlatbedScanner.IsChecked = true;
				}
				else if (fastScan_ScannerInterface == "1")
				{
					rbADFScanner.IsChecked = true;
				}
				else
				{
					rbFlatbedScanner.IsChecked = true;
				}
				string fastScan_ShowScanFirst = Utility.ReadRegistry("FastScan_ShowScanFirst");
				if (fastScan_ShowScanFirst == "0")
				{
					chkShowScanDlg.Checked = true;
				}
				else if (fastScan_ShowScanFirst == "1")
				{
					chkShowScanDlg.Checked = false;
				}
				else
				{
					chkShowScanDlg.Checked = false;
				}
			}
			catch (Exception ex)
			{
				LogProxy.AddErrorLog("Scanner", "Method_0", "iniParam~", ex.Message);
				MessageBox.Show("读取扫描设置参数失败，将初始化设置...", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				chkAutoCut.Checked = false;
				chkSplitPage.Checked = false;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Runs once per transferred page from PreFilterMessage. The count rises first, so the
		/// first page is 1 (odd). Conversion happens only when a ScannedPage subscriber exists and
		/// the handle is non-zero.
		/// </summary>
		private void OnScannedOnePage(ref IntPtr dibHandle)
		{
			Bitmap bitmap = null;
			try
			{
				scannedCount++;
				if (scannedPageHandler != null && dibHandle != IntPtr.Zero)
				{
					IntPtr lockedDib = GlobalLock(dibHandle);
					IntPtr pixelInfo = GetPixelInfo(lockedDib);
					bitmap = Gdip.BitmapFromDIB(lockedDib, pixelInfo);
					if (bitmap == null)
					{
						// A failed conversion ends the session. Subscribers still get called, and
						// ProcessImage returns null for a null source.
						CloseTwain();
					}
					scannedPageHandler(ProcessImage(bitmap));
					if (bitmap != null)
					{
						bitmap.Dispose();
						bitmap = null;
					}
					// Frees the DIB memory and zeroes the caller's handle through the ref
					// parameter.
					GlobalFree(dibHandle);
					dibHandle = IntPtr.Zero;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("转存图片失败~", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				LogProxy.AddErrorLog("Scanner", "btnSelectScanner_Click", "获取扫描设置信息失败~", ex.Message);
				this.Parent.Enabled = true;
				CloseTwain();
			}
		}

		/// <summary>
		/// Crops, then rotates, then splits, and returns new bitmaps owned by the caller. The
		/// finally block disposes source and work, so every return path hands back copies. On any
		/// exception it shows a message and returns pages, which is still null unless the split
		/// stage was reached.
		/// </summary>
		private Bitmap[] ProcessImage(Bitmap source)
		{
			Bitmap[] pages = null;
			Bitmap work = null;
			Bitmap[] parts = null;
			try
			{
				if (source == null)
				{
					return null;
				}
				if (!chkAutoCut.Checked && !chkAutoRotate.Checked && !chkSplitPage.Checked)
				{
					return new Bitmap[]
					{
						new Bitmap(source)
					};
				}
				if (chkAutoCut.Checked)
				{
					// Convert.ToInt16 throws on empty or non-numeric text and on values outside
					// -32768..32767. That drops into the catch block.
					int left = Convert.ToInt16(txtCutLeft.Text);
					int right = Convert.ToInt16(txtCutRight.Text);
					int up = Convert.ToInt16(txtCutUp.Text);
					int down = Convert.ToInt16(txtCutDown.Text);
					work = ImageProcess.CropImage(source, left, right, up, down);
				}
				// Covers both the crop being off and CropImage returning null.
				if (work == null)
				{
					work = (Bitmap)source.Clone();
				}
				// The angle comes from the combo text even when auto-rotate is off. It is applied
				// only when the box is checked, and unknown text means no rotation.
				RotateFlipType rotateFlipType;
				switch (cboAutoRotate.Text)
				{
				case "90度":
					rotateFlipType = RotateFlipType.Rotate90FlipNone;
					break;
				case "180度":
					rotateFlipType = RotateFlipType.Rotate180FlipNone;
					break;
				case "270度":
					rotateFlipType = RotateFlipType.Rotate270FlipNone;
					break;
				default:
					rotateFlipType = RotateFlipType.RotateNoneFlipNone;
					break;
				}
				if (chkAutoRotate.Checked)
				{
					work.RotateFlip(rotateFlipType);
				}
				if (!chkSplitPage.Checked)
				{
					return new Bitmap[]
					{
						new Bitmap(work)
					};
				}
				int pageCount = Convert.ToInt16(txtSplitPageNum.Text);
				// If SplitImage returns null, this array of pageCount empty slots is what the
				// caller receives.
				pages = new Bitmap[pageCount];
				bool hSort = rbH.IsChecked;
				parts = ImageProcess.SplitImage(work, pageCount, hSort);
				if (parts != null)
				{
					// Only for a two-way split with sorting on. Odd sheets turn both halves 90°,
					// even sheets 270°. For example, scannedCount 1 gives 90° and scannedCount 2
					// gives 270°.
					if (chkSort.Checked && pages.Length == 2)
					{
						if (scannedCount % 2 == 1)
						{
							parts[0].RotateFlip(RotateFlipType.Rotate90FlipNone);
							parts[1].RotateFlip(RotateFlipType.Rotate90FlipNone);
						}
						else
						{
							parts[0].RotateFlip(RotateFlipType.Rotate270FlipNone);
							parts[1].RotateFlip(RotateFlipType.Rotate270FlipNone);
						}
					}
					pages = new Bitmap[parts.Length];
					for (int index = 0; index < parts.Length; index++)
					{
						pages[index] = new Bitmap(parts[index]);
						parts[index].Dispose();
						parts[index] = null;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("处理图片失败~", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				LogProxy.AddErrorLog("Scanner", "Method_2()", "处理图片失败~", ex.Message);
			}
			finally
			{
				if (source != null)
				{
					source.Dispose();
					source = null;
				}
				if (work != null)
				{
					work.Dispose();
					work = null;
				}
			}
			return pages;
		}

		/// <summary>
		/// Shared by both radios; writes "0" for flatbed or "1" for the feeder, the values
		/// LoadSettings reads back.
		/// </summary>
		private void rbFlatbedScanner_CheckedChanged(object sender, EventArgs e)
		{
			bool flatbed = rbFlatbedScanner.IsChecked;
			bool adf = rbADFScanner.IsChecked;
			if (flatbed)
			{
				Utility.WriteRegistry("FastScan_ScannerInterface", "0");
			}
			if (adf)
			{
				Utility.WriteRegistry("FastScan_ScannerInterface", "1");
			}
		}

		/// <summary>
		/// Shared by rbH and rbV. It stores "count|direction", where rbH gives 0 and otherwise 1,
		/// so "2|1" means two pages with rbV.
		/// </summary>
		private void rbV_CheckedChanged(object sender, EventArgs e)
		{
			bool result = chkSplitPage.Checked;
			if (result)
			{
				Utility.WriteRegistry("FastScan_SortPage", txtSplitPageNum.Text + "|" + (rbH.IsChecked ? "0" : "1"));
			}
			else
			{
				Utility.WriteRegistry("FastScan_SortPageFlag", "0");
			}
		}

		/// <summary>
		/// Returning false lets the message continue normally, and true consumes it. Nothing is
		/// consumed unless a scan is armed (parent disabled) and a wrapper exists.
		/// </summary>
		bool IMessageFilter.PreFilterMessage(ref Message m)
		{
			bool result = false;
			if (Parent == null || Parent.Enabled)
			{
				return result;
			}
			if (twain == null)
			{
				return result;
			}
			if (transferring)
			{
				retryCount++;
				if (retryCount >= 5)
				{
					pictureIndex = 0;
					transferring = false;
					CloseTwain();
				}
				return result;
			}
			// Any message handled outside a transfer resets the retry count, so only consecutive
			// messages during a transfer count toward five.
			retryCount = 0;
			TwainCommand twainCommand = twain.PassMessage(ref m);
			if (twainCommand == TwainCommand.Not)
			{
				return result;
			}
			switch (twainCommand)
			{
			// Pages are handled in order, and the loop stops early once the wrapper reports
			// ScanOpSuccess false. ScanFinish fires before CloseTwain re-enables the parent and
			// unregisters the filter.
			case TwainCommand.TransferReady:
				try
				{
					transferring = true;
					ArrayList pictures = twain.TransferPictures();
					if (pictures != null && pictures.Count > 0)
					{
						for (int index = 0; index < pictures.Count; index++)
						{
							if (twain != null && !twain.ScanOpSuccess)
							{
								break;
							}
							IntPtr dibHandle = (IntPtr)pictures[index];
							OnScannedOnePage(ref dibHandle);
							pictureIndex++;
						}
					}
					transferring = false;
					if (scanFinishHandler != null)
					{
						scanFinishHandler();
					}
					CloseTwain();
				}
				catch (Exception ex)
				{
					// transferring stays set on this path, so the retry counter above ends the
					// session after five more messages.
					MessageBox.Show("获取图片失败~", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					LogProxy.AddErrorLog("Scanner", "RecMsg_WM_XFER_READY()", "获取图片时出错~", ex.Message);
				}
				finally
				{
					Cursor = Cursors.Default;
				}
				break;
			case TwainCommand.CloseRequest:
				CloseTwain();
				break;
			case TwainCommand.CloseOk:
				CloseTwain();
				break;
			}
			result = true;
			return result;
		}

		/// <summary>
		/// Shared by all four crop boxes. While cropping is on, each edit rewrites the whole
		/// "left|right|up|down" string.
		/// </summary>
		private void txtCutLeft_TextChanged(object sender, EventArgs e)
		{
			if (chkAutoCut.Checked)
			{
				Utility.WriteRegistry("FastScan_AutoCutFlag", "1");
				Utility.WriteRegistry("FastScan_AutoCut", txtCutLeft.Text + "|" + txtCutRight.Text + "|" + txtCutUp.Text + "|" + txtCutDown.Text);
			}
		}

		private void txtSplitPageNum_TextChanged(object sender, EventArgs e)
		{
			bool result = chkSplitPage.Checked;
			if (result)
			{
				Utility.WriteRegistry("FastScan_SortPage", txtSplitPageNum.Text + "|" + (rbH.IsChecked ? "0" : "1"));
			}
			else
			{
				Utility.WriteRegistry("FastScan_SortPageFlag", "0");
			}
		}

		/// <summary>
		/// Reads the saved quality setting each time. Empty means eGeneral, and other text is
		/// parsed as UInt16 and cast, so non-numeric text throws to the caller.
		/// </summary>
		public enmScanFastType ScanFastType
		{
			get
			{
				string value = Utility.ReadRegistry("FastScan_QualitySetting");
				enmScanFastType result;
				if (string.IsNullOrEmpty(value))
				{
					result = enmScanFastType.eGeneral;
				}
				else
				{
					result = (enmScanFastType)Convert.ToUInt16(value);
				}
				return result;
			}
		}

		/// <summary>
		/// Anything other than a checked flatbed radio reports eADF.
		/// </summary>
		public enmScannerType ScannerType
		{
			get
			{
				return rbFlatbedScanner.IsChecked ? enmScannerType.eFlatbed : enmScannerType.eADF;
			}
		}

		/// <summary>
		/// eBooks only when sorting is on and the book radio is checked; otherwise eNull.
		/// </summary>
		public enmSortType SortType
		{
			get
			{
				enmSortType result;
				if (chkSort.Checked)
				{
					result = (rbBookSort.IsChecked ? enmSortType.eBooks : enmSortType.eNull);
				}
				else
				{
					result = enmSortType.eNull;
				}
				return result;
			}
		}

		/// <summary>
		/// Mirrors the Windows BITMAPINFOHEADER field order and sizes, 40 bytes in all.
		/// GetPixelInfo reads biSize, biBitCount and biClrUsed from it.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 2)]
		internal class BITMAPINFOHEADER
		{
			public int biSize = 0;

			public int biWidth = 0;

			public int biHeight = 0;

			public short biPlanes = 0;

			public short biBitCount = 0;

			public int biCompression = 0;

			public int biSizeImage = 0;

			public int biXPelsPerMeter = 0;

			public int biYPelsPerMeter = 0;

			public int biClrUsed = 0;

			public int biClrImportant = 0;
		}
	}
}
