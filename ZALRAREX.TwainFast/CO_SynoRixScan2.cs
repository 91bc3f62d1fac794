/*
 * Drives a TWAIN scanner from a WinForms user control. It lets the user pick a source, acquires
 * pages, turns each transferred DIB handle into a Bitmap that may be rotated, and hands it to the
 * host through events. A scan starts in btnScan_Click, which installs the control as an
 * application message filter and disables the parent. PreFilterMessage then routes window messages
 * to the Twain object and, on TransferReady, feeds each DIB handle to OnScanningOnePage. That
 * method uses GetPixelInfo to find the pixel bits, builds the bitmap, raises ScannedPage and frees
 * the handle. CloseTwain ends the session, sets twain to null so later actions recreate it, and
 * re-enables the parent. The settings controls read and write their state through Utility registry
 * calls.
 */
using ZALRAREX.Imaging;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace ZALRAREX.TwainFast
{
    public class CO_SynoRixScan2 : UserControl, IMessageFilter
    {
        /// <summary>
        /// Set when a transfer batch reports ScanOpSuccess false; PreFilterMessage reads it on a
        /// later message, clears it and closes the session.
        /// </summary>
        private bool scanFailed;
        private RadButton btnScan;
        private RadButton btnSelectScanner;
        private RadDropDownList cboAutoRotate;
        private RadCheckBox chkAutoRotate;
        private RadCheckBox chkShowScanDlg;
        private RadGroupBox gbName;
        private RadGroupBox groupBox1;
        private RadGroupBox groupBox2;
        /// <summary>
        /// Pages handled since the last scan start or CloseTwain; reset in both places.
        /// </summary>
        private int scanCount;
        private int idleCount;
        private RadLabel lblPreName;
        private RadLabel lblStartNum;
        private NumericUpDown nudNumCount;
        private RadRadioButton rbADFScanner;
        private RadRadioButton rbFlatbedScanner;
        private RadRadioButton rbReNameAddCount;
        private RadRadioButton rbReNameAuto;
        private RadRadioButton rbReNameManual;
        private string fileName;
        /// <summary>
        /// Name for the current page. OnScanningOnePage sets it from the manual-entry dialog, and
        /// NewDocumentName may overwrite it.
        /// </summary>
        private string documentName;
        /// <summary>
        /// Active TWAIN session; null means no session, and the scan and select handlers create a
        /// new one on demand.
        /// </summary>
        private Twain twain;
        private RadTextBox txtPerName;
        private RadGroupBox radGroupBox1;
        private RadPageView radPageView1;
        private RadPageViewPage radPageViewPage1;
        private RadPageViewPage radPageViewPage2;
        private RadTextBox twainName;
        private TelerikMetroTouchTheme telerikMetroTouchTheme1;
        private CO_ImageOp ucImageOp1;

        /// <summary>
        /// Raised once after every DIB handle in a TransferReady batch has gone through
        /// OnScanningOnePage.
        /// </summary>
        public event ScanFinishEvent ScanFinish;

        /// <summary>
        /// Receives the array from ConvertToPicArray for each page: one Bitmap copy owned by the
        /// handler, or null if conversion failed.
        /// </summary>
        public event ScannedPageEvent ScannedPage;

        /// <summary>
        /// Raised right after Acquire returns, whether or not acquisition started.
        /// </summary>
        public event StartScanEvent StartScan;

        /// <summary>
        /// Reading this.Handle in Init forces creation of the window handle. The driver name is
        /// shown, then the stored settings are applied to the controls.
        /// </summary>
        public CO_SynoRixScan2()
        {
            InitializeComponent();
            twain = new Twain();
            twain.Init(this.Handle);
            twainName.Text = twain.ScannerDriverName;
            LoadScannerSetting();
        }

        private void CO_SynoRixScan_Load(object sender, EventArgs e)
        {
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            bool flag = false;
            bool flag2;
            try
            {
                // The constructor's instance is replaced with null by CloseTwain, for example
                // after selecting a scanner, so a fresh session is built here with the page
                // handler attached.
                flag2 = (this.twain == null);
                if (flag2)
                {
                    this.twain = new Twain();
                    this.twain.Init(this.Handle);
                    this.twain.ScannigOnePage += new ScannigOnePageEvent(this.OnScanningOnePage);
                    this.twainName.Text = this.twain.ScannerDriverName;
                }
                // The filter must be installed before Acquire so the driver's messages reach
                // PreFilterMessage. The parent stays disabled until CloseTwain re-enables it.
                Application.AddMessageFilter(this);
                this.Parent.Enabled = false;
                this.scanCount = 0;
                // The show-driver-dialog checkbox is passed to Acquire as 1 or 0.
                int nAll = this.chkShowScanDlg.Checked ? 1 : 0;
                flag = this.twain.Acquire(this.rbADFScanner.IsChecked, nAll);

                if (this.StartScan != null)
                {
                    this.StartScan();
                }

                // Acquisition did not start, so undo the filter and the disabled parent here;
                // otherwise they stay in place until the session closes.
                if (!flag)
                {
                    Application.RemoveMessageFilter(this);
                    this.Parent.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("扫描出错！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                LogProxy.AddErrorLog("扫描控件", "btnScan_Click", "扫描出错", ex.Message);
                this.Parent.Enabled = true;
                this.CloseTwain();
            }
        }

        private void btnSelectScanner_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (this.twain == null)
                {
                    this.twain = new Twain();
                    this.twain.Init(this.Handle);
                    this.twain.ScannigOnePage += new ScannigOnePageEvent(this.OnScanningOnePage);
                }
                // Select then reads the chosen driver's name. The finally block always closes the
                // session, so the next scan builds a new one.
                this.twain.Select();

                this.twainName.Text = this.twain.ScannerDriverName;
            }
            catch (Exception ex)
            {
                MessageBox.Show("选择扫描驱动出错！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                LogProxy.AddErrorLog("扫描控件", "btnSelectScanner_Click", "错误", ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.CloseTwain();
            }
        }

        private void btnSelectScanner_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void btnSelectScanner_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void cboAutoRotate_SelectionChangeCommitted(object sender, PositionChangedEventArgs e)
        {
            bool flag = this.chkAutoRotate.Checked;
            if (flag)
            {
                // AutoRotate is only forced to True when the checkbox is on. The chosen rotation
                // text is saved either way.
                Utility.WriteRegistry("AutoRotate", "True");
            }
            Utility.WriteRegistry("AutoRotateValue", this.cboAutoRotate.Text.Trim());
        }

        private void chkAutoRotate_CheckedChanged(object sender, EventArgs e)
        {
            this.cboAutoRotate.Enabled = this.chkAutoRotate.Checked;
            bool flag = !this.chkAutoRotate.Checked;
            if (flag)
            {
                // Turning auto-rotate off resets the stored rotation to the first dropdown entry's
                // text, so reloading starts from that choice.
                Utility.WriteRegistry("AutoRotateValue", "向左正转");
                Utility.WriteRegistry("AutoRotate", "False");
            }
            else
            {
                Utility.WriteRegistry("AutoRotate", "True");
            }
        }

        private void chkShowScanDlg_CheckedChanged(object sender, EventArgs e)
        {
            bool flag = this.chkShowScanDlg.Checked;
            if (flag)
            {
                Utility.WriteRegistry("ShowScanDlg", "True");
            }
            else
            {
                Utility.WriteRegistry("ShowScanDlg", "False");
            }
        }

        public void Close()
        {
            this.Enabled = false;
            this.CloseTwain();
        }

        /// <summary>
        /// Removes the message filter and calls Finish. A Finish failure is only logged, and twain
        /// is nulled regardless. The parent is re-enabled only when a session existed. scanCount is
        /// reset every time.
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
                    LogProxy.AddErrorLog("扫描控件", "CloseTwain", "错误", ex.Message);
                }
                finally
                {
                    this.twain = null;
                }

                this.Parent.Enabled = true;
            }
            this.scanCount = 0;
        }

        /// <summary>
        /// Returns a pointer to the pixel bits of a packed DIB: the header size plus four bytes per
        /// colour-table entry. If biClrUsed is 0, bit counts of 8 or less imply 2^bitCount entries.
        /// Example: an 8-bit DIB with a 40-byte header and biClrUsed 0 gives 256*4+40 = 1064 bytes
        /// past the start; a 24-bit one gives 40.
        /// </summary>
        protected IntPtr GetPixelInfo(IntPtr bmpPtr)
        {
            Rectangle rectangle = default(Rectangle);
            CO_SynoRixScan2.BITMAPINFOHEADER bITMAPINFOHEADER = new CO_SynoRixScan2.BITMAPINFOHEADER();
            // Copies the header fields from the start of the locked DIB memory into the managed
            // class.
            Marshal.PtrToStructure(bmpPtr, bITMAPINFOHEADER);
            rectangle.X = 0;
            rectangle.Y = 0;
            rectangle.Width = bITMAPINFOHEADER.biWidth;
            rectangle.Height = bITMAPINFOHEADER.biHeight;
            bool flag = bITMAPINFOHEADER.biSizeImage == 0;
            if (flag)
            {
                // Each row is padded to a 4-byte boundary. Example: width 100 at 24 bits gives
                // 2400 bits, rounded up to a multiple of 32 (still 2400), which is 300 bytes per
                // row; times a height of 50 gives 15000.
                bITMAPINFOHEADER.biSizeImage = (((bITMAPINFOHEADER.biWidth * bITMAPINFOHEADER.biBitCount + 31) & -32) >> 3) * bITMAPINFOHEADER.biHeight;
            }
            int num = bITMAPINFOHEADER.biClrUsed;
            bool flag2 = num == 0;
            if (flag2)
            {
                bool flag3 = bITMAPINFOHEADER.biBitCount <= 8;
                if (flag3)
                {
                    num = 1 << (int)bITMAPINFOHEADER.biBitCount;
                }
            }
            num = num * 4 + bITMAPINFOHEADER.biSize;
            return new IntPtr(bmpPtr.ToInt64() + num);
        }

        /// <summary>
        /// Builds the two-page layout. The three naming radios share rbReNameAuto_CheckedChanged,
        /// and the two scanner-type radios share rbFlatbedScanner_CheckedChanged. The rotation
        /// dropdown gets three entries whose texts ConvertToPicArray matches to 270, 90 and 180
        /// degree rotations.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbName = new RadGroupBox();
            this.txtPerName = new RadTextBox();
            this.lblStartNum = new RadLabel();
            this.rbReNameAddCount = new RadRadioButton();
            this.rbReNameManual = new RadRadioButton();
            this.nudNumCount = new NumericUpDown();
            this.lblPreName = new RadLabel();
            this.rbReNameAuto = new RadRadioButton();
            this.radGroupBox1 = new RadGroupBox();
            this.twainName = new RadTextBox();
            this.btnScan = new RadButton();
            this.rbFlatbedScanner = new RadRadioButton();
            this.ucImageOp1 = new CO_ImageOp();
            this.radPageView1 = new RadPageView();
            this.radPageViewPage1 = new RadPageViewPage();
            this.radPageViewPage2 = new RadPageViewPage();
            this.chkAutoRotate = new RadCheckBox();
            this.groupBox1 = new RadGroupBox();
            this.rbADFScanner = new RadRadioButton();
            this.chkShowScanDlg = new RadCheckBox();
            this.groupBox2 = new RadGroupBox();
            this.cboAutoRotate = new RadDropDownList();
            this.btnSelectScanner = new RadButton();
            this.telerikMetroTouchTheme1 = new TelerikMetroTouchTheme();
            ((System.ComponentModel.ISupportInitialize)(this.gbName)).BeginInit();
            this.gbName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReNameAddCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReNameManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPreName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReNameAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.twainName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFlatbedScanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.radPageViewPage1.SuspendLayout();
            this.radPageViewPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoRotate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbADFScanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowScanDlg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboAutoRotate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectScanner)).BeginInit();
            this.SuspendLayout();
            // 
            // gbName
            // 
            this.gbName.Controls.Add(this.txtPerName);
            this.gbName.Controls.Add(this.lblStartNum);
            this.gbName.Controls.Add(this.rbReNameAddCount);
            this.gbName.Controls.Add(this.rbReNameManual);
            this.gbName.Controls.Add(this.nudNumCount);
            this.gbName.Controls.Add(this.lblPreName);
            this.gbName.Controls.Add(this.rbReNameAuto);
            this.gbName.HeaderText = "填充文件名设置";
            this.gbName.Location = new System.Drawing.Point(4, 143);
            this.gbName.Name = "gbName";
            this.gbName.Size = new System.Drawing.Size(185, 212);
            this.gbName.TabIndex = 32;
            this.gbName.AccessibleRole = AccessibleRole.Grouping;
            this.gbName.TabStop = false;
            this.gbName.Text = "填充文件名设置";
            this.gbName.ThemeName = "WinXPTouch";
            // 
            // txtPerName
            // 
            this.txtPerName.Location = new System.Drawing.Point(60, 128);
            this.txtPerName.Name = "txtPerName";
            this.txtPerName.Size = new System.Drawing.Size(90, 30);
            this.txtPerName.TabIndex = 2;
            this.txtPerName.ThemeName = "WinXPTouch";
            this.txtPerName.TextChanged += new System.EventHandler(this.txtPerName_TextChanged);
            // 
            // lblStartNum
            // 
            this.lblStartNum.Location = new System.Drawing.Point(18, 167);
            this.lblStartNum.Name = "lblStartNum";
            this.lblStartNum.Size = new System.Drawing.Size(55, 23);
            this.lblStartNum.TabIndex = 6;
            this.lblStartNum.Text = "起始位置";
            this.lblStartNum.ThemeName = "WinXPTouch";
            // 
            // rbReNameAddCount
            // 
            this.rbReNameAddCount.Location = new System.Drawing.Point(14, 96);
            this.rbReNameAddCount.Name = "rbReNameAddCount";
            this.rbReNameAddCount.Size = new System.Drawing.Size(105, 30);
            this.rbReNameAddCount.TabIndex = 5;
            this.rbReNameAddCount.Text = "自动加数字";
            this.rbReNameAddCount.ThemeName = "WinXPTouch";
            this.rbReNameAddCount.CheckStateChanged += new System.EventHandler(this.rbReNameAuto_CheckedChanged);
            // 
            // rbReNameManual
            // 
            this.rbReNameManual.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbReNameManual.Location = new System.Drawing.Point(14, 62);
            this.rbReNameManual.Name = "rbReNameManual";
            this.rbReNameManual.Size = new System.Drawing.Size(105, 30);
            this.rbReNameManual.TabIndex = 8;
            this.rbReNameManual.Text = "手工输入";
            this.rbReNameManual.ThemeName = "WinXPTouch";
            this.rbReNameManual.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbReNameManual.CheckStateChanged += new System.EventHandler(this.rbReNameAuto_CheckedChanged);
            // 
            // nudNumCount
            // 
            this.nudNumCount.Location = new System.Drawing.Point(79, 169);
            this.nudNumCount.Maximum = short.MaxValue;
            this.nudNumCount.Name = "nudNumCount";
            this.nudNumCount.Size = new System.Drawing.Size(71, 27);
            this.nudNumCount.TabIndex = 7;
            this.nudNumCount.ValueChanged += new System.EventHandler(this.nudNumCount_ValueChanged);
            // 
            // lblPreName
            // 
            this.lblPreName.Location = new System.Drawing.Point(18, 129);
            this.lblPreName.Name = "lblPreName";
            this.lblPreName.ThemeName = "WinXPTouch";
            this.lblPreName.Size = new System.Drawing.Size(39, 23);
            this.lblPreName.TabIndex = 3;
            this.lblPreName.Text = "前缀：";
            // 
            // rbReNameAuto
            // 
            this.rbReNameAuto.Location = new System.Drawing.Point(14, 28);
            this.rbReNameAuto.Name = "rbReNameAuto";
            this.rbReNameAuto.Size = new System.Drawing.Size(105, 30);
            this.rbReNameAuto.TabIndex = 4;
            this.rbReNameAuto.Text = "扫描时输入";
            this.rbReNameAuto.ThemeName = "WinXPTouch";
            this.rbReNameAuto.CheckStateChanged += new System.EventHandler(this.rbReNameAuto_CheckedChanged);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.twainName);
            this.radGroupBox1.Controls.Add(this.btnSelectScanner);
            this.radGroupBox1.HeaderText = "已配置扫描仪";
            this.radGroupBox1.Location = new System.Drawing.Point(2, 5);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(185, 165);
            this.radGroupBox1.TabIndex = 34;
            this.radGroupBox1.Text = "已配置扫描仪";
            this.radGroupBox1.ThemeName = "WinXPTouch";
            // 
            // twainName
            // 
            this.twainName.AutoSize = false;
            this.twainName.Location = new System.Drawing.Point(16, 75);
            this.twainName.Multiline = true;
            this.twainName.Name = "twainName";
            this.twainName.Size = new System.Drawing.Size(156, 81);
            this.twainName.TabIndex = 27;
            this.twainName.ReadOnly = true;
            this.twainName.ThemeName = "WinXPTouch";
            // 
            // btnScan
            // 
            this.btnScan.BackColor = System.Drawing.Color.AliceBlue;
            this.btnScan.Image = global::ZALRAREX.TwainFast.Properties.Resources.TJ_scanner;
            this.btnScan.Location = new System.Drawing.Point(24, 297);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(137, 49);
            this.btnScan.TabIndex = 33;
            this.btnScan.Text = "扫描";
            this.btnScan.ThemeName = "WinXP";
            this.btnScan.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // rbFlatbedScanner
            // 
            this.rbFlatbedScanner.Location = new System.Drawing.Point(14, 25);
            this.rbFlatbedScanner.Name = "rbFlatbedScanner";
            this.rbFlatbedScanner.Size = new System.Drawing.Size(158, 30);
            this.rbFlatbedScanner.TabIndex = 4;
            this.rbFlatbedScanner.Text = "平板扫描仪";
            this.rbFlatbedScanner.ThemeName = "WinXPTouch";
            this.rbFlatbedScanner.CheckStateChanged += new System.EventHandler(this.rbFlatbedScanner_CheckedChanged);
            // 
            // ucImageOp1
            // 
            this.ucImageOp1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ucImageOp1.Location = new System.Drawing.Point(23, 64);
            this.ucImageOp1.Name = "ucImageOp1";
            this.ucImageOp1.Size = new System.Drawing.Size(36, 37);
            this.ucImageOp1.TabIndex = 1;
            this.ucImageOp1.Visible = false;
            // 
            // radPageView1
            // 
            this.radPageView1.Controls.Add(this.radPageViewPage1);
            this.radPageView1.Controls.Add(this.radPageViewPage2);
            this.radPageView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPageView1.Location = new System.Drawing.Point(0, 0);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.SelectedPage = this.radPageViewPage1;
            this.radPageView1.Size = new System.Drawing.Size(200, 409);
            this.radPageView1.TabIndex = 30;
            this.radPageView1.Text = "radPageView1";
            this.radPageView1.ThemeName = "WinXPTouch";
            ((RadPageViewStripElement)this.radPageView1.GetChildAt(0)).StripButtons = ~StripViewButtons.None;
            ((RadPageViewStripElement)this.radPageView1.GetChildAt(0)).ItemFitMode = StripViewItemFitMode.ShrinkAndFill;
            ((RadPageViewStripElement)this.radPageView1.GetChildAt(0)).StripAlignment = StripViewAlignment.Top;
            // 
            // radPageViewPage1
            // 
            this.radPageViewPage1.Controls.Add(this.btnScan);
            this.radPageViewPage1.Controls.Add(this.groupBox1);
            this.radPageViewPage1.Controls.Add(this.radGroupBox1);
            this.radPageViewPage1.ItemSize = new System.Drawing.SizeF(100F, 29F);
            this.radPageViewPage1.Location = new System.Drawing.Point(5, 35);
            this.radPageViewPage1.Name = "radPageViewPage1";
            this.radPageViewPage1.Size = new System.Drawing.Size(190, 369);
            this.radPageViewPage1.Text = "扫描";
            // 
            // radPageViewPage2
            // 
            this.radPageViewPage2.Controls.Add(this.gbName);
            this.radPageViewPage2.Controls.Add(this.groupBox2);
            this.radPageViewPage2.ItemSize = new System.Drawing.SizeF(100F, 29F);
            this.radPageViewPage2.Location = new System.Drawing.Point(5, 35);
            this.radPageViewPage2.Name = "radPageViewPage2";
            this.radPageViewPage2.Size = new System.Drawing.Size(190, 369);
            this.radPageViewPage2.Text = "设置";
            // 
            // chkAutoRotate
            // 
            this.chkAutoRotate.Location = new System.Drawing.Point(14, 56);
            this.chkAutoRotate.Name = "chkAutoRotate";
            this.chkAutoRotate.Size = new System.Drawing.Size(121, 32);
            this.chkAutoRotate.TabIndex = 40;
            this.chkAutoRotate.Text = "自动向左正转图片";
            this.chkAutoRotate.ThemeName = "WinXPTouch";
            this.chkAutoRotate.CheckStateChanged += new System.EventHandler(this.chkAutoRotate_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox1.Controls.Add(this.rbADFScanner);
            this.groupBox1.Controls.Add(this.rbFlatbedScanner);
            this.groupBox1.HeaderText = "扫描仪类型";
            this.groupBox1.Location = new System.Drawing.Point(2, 179);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(185, 96);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "扫描仪类型";
            this.groupBox1.ThemeName = "WinXPTouch";
            // 
            // rbADFScanner
            // 
            this.rbADFScanner.Location = new System.Drawing.Point(14, 61);
            this.rbADFScanner.Name = "rbADFScanner";
            this.rbADFScanner.Size = new System.Drawing.Size(120, 30);
            this.rbADFScanner.TabIndex = 5;
            this.rbADFScanner.Text = "自动进纸扫描仪";
            this.rbADFScanner.ThemeName = "WinXPTouch";
            this.rbADFScanner.CheckStateChanged += new System.EventHandler(this.rbFlatbedScanner_CheckedChanged);
            // 
            // chkShowScanDlg
            // 
            this.chkShowScanDlg.Location = new System.Drawing.Point(14, 22);
            this.chkShowScanDlg.Name = "chkShowScanDlg";
            this.chkShowScanDlg.Size = new System.Drawing.Size(153, 32);
            this.chkShowScanDlg.TabIndex = 28;
            this.chkShowScanDlg.Text = "显示驱动扫描界面";
            this.chkShowScanDlg.ThemeName = "WinXPTouch";
            this.chkShowScanDlg.CheckStateChanged += new System.EventHandler(this.chkShowScanDlg_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox2.Controls.Add(this.cboAutoRotate);
            this.groupBox2.Controls.Add(this.chkAutoRotate);
            this.groupBox2.Controls.Add(this.chkShowScanDlg);
            this.groupBox2.HeaderText = "扫描基本设置";
            this.groupBox2.Location = new System.Drawing.Point(2, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(185, 132);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "扫描基本设置";
            this.groupBox2.ThemeName = "WinXPTouch";
            // 
            // cboAutoRotate
            // 
            this.cboAutoRotate.Enabled = false;
            this.cboAutoRotate.Location = new System.Drawing.Point(20, 94);
            this.cboAutoRotate.Name = "cboAutoRotate";
            this.cboAutoRotate.Size = new System.Drawing.Size(154, 30);
            this.cboAutoRotate.TabIndex = 36;
            this.cboAutoRotate.ThemeName = "ControlDefault";
            this.cboAutoRotate.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboAutoRotate_SelectionChangeCommitted);
            {
                RadListDataItem radListDataItem = new RadListDataItem();
                radListDataItem.Text = "向左正转";
                cboAutoRotate.Items.Add(radListDataItem);

                RadListDataItem radListDataItem2 = new RadListDataItem();
                radListDataItem2.Text = "向右正转";
                cboAutoRotate.Items.Add(radListDataItem2);

                RadListDataItem radListDataItem3 = new RadListDataItem();
                radListDataItem3.Text = "180度翻转";
                cboAutoRotate.Items.Add(radListDataItem3);
                cboAutoRotate.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            }
            // 
            // btnSelectScanner
            // 
            this.btnSelectScanner.BackColor = System.Drawing.Color.AliceBlue;
            this.btnSelectScanner.Image = global::ZALRAREX.TwainFast.Properties.Resources.TJ_scanners_cameras;
            this.btnSelectScanner.Location = new System.Drawing.Point(20, 30);
            this.btnSelectScanner.Name = "btnSelectScanner";
            this.btnSelectScanner.Size = new System.Drawing.Size(152, 39);
            this.btnSelectScanner.TabIndex = 26;
            this.btnSelectScanner.Text = "选择扫描仪";
            this.btnSelectScanner.ThemeName = "WinXPTouch";
            this.btnSelectScanner.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectScanner.Click += new System.EventHandler(this.btnSelectScanner_Click);
            this.btnSelectScanner.MouseEnter += new System.EventHandler(this.btnSelectScanner_MouseEnter);
            this.btnSelectScanner.MouseLeave += new System.EventHandler(this.btnSelectScanner_MouseLeave);
            // 
            // CO_SynoRixScan2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radPageView1);
            this.Controls.Add(this.ucImageOp1);
            this.Name = "CO_SynoRixScan2";
            this.Size = new System.Drawing.Size(200, 409);
            this.Load += new System.EventHandler(this.CO_SynoRixScan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gbName)).EndInit();
            this.gbName.ResumeLayout(false);
            this.gbName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReNameAddCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReNameManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPreName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbReNameAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.twainName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFlatbedScanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
            this.radPageView1.ResumeLayout(false);
            this.radPageViewPage1.ResumeLayout(false);
            this.radPageViewPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoRotate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbADFScanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowScanDlg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboAutoRotate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectScanner)).EndInit();
            this.ResumeLayout(false);

        }

        private void LoadScannerSetting()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // All four values are read before any control is changed, because setting Checked
                // fires the change handlers, which write back to the registry. For example,
                // unchecking auto-rotate overwrites AutoRotateValue.
                string text = Utility.ReadRegistry("AutoRotateValue");
                string text2 = Utility.ReadRegistry("AutoRotate");
                string text3 = Utility.ReadRegistry("ShowScanDlg");
                string a = Utility.ReadRegistry("NameType");
                bool flag = text2 == "True";
                if (flag)
                {
                    this.chkAutoRotate.Checked = true;
                }
                else
                {
                    this.chkAutoRotate.Checked = false;
                }
                bool flag2 = text3 == "True";
                if (flag2)
                {
                    this.chkShowScanDlg.Checked = true;
                }
                else
                {
                    this.chkShowScanDlg.Checked = false;
                }
                bool flag3 = !string.IsNullOrEmpty(text);
                if (flag3)
                {
                    this.cboAutoRotate.Text = text;
                }
                string a2 = Utility.ReadRegistry("ScannerType");
                bool flag5 = a2 == "FlatbedScanner";
                if (flag5)
                {
                    this.rbFlatbedScanner.IsChecked = true;
                }
                else
                {
                    this.rbADFScanner.IsChecked = true;
                }
                // Any NameType other than the two recognised values, including a missing one,
                // selects the add-count option. So the value that option writes round-trips.
                bool flag6 = a == "Automatic";
                if (flag6)
                {
                    this.rbReNameAuto.IsChecked = true;
                    this.txtPerName.Text = Utility.ReadRegistry("PerName");
                }
                else
                {
                    bool flag7 = a == "Manual";
                    if (flag7)
                    {
                        this.rbReNameManual.IsChecked = true;
                    }
                    else
                    {
                        this.rbReNameAddCount.IsChecked = true;
                        // An empty or missing count converts to 0. Text that does not parse, or a
                        // value above the control's Maximum, throws and ends up in the catch
                        // below.
                        this.nudNumCount.Value = Convert.ToDecimal(Utility.ReadRegistry("NumCount"));
                    }
                }
            }
            catch (Exception ex)
            {
                LogProxy.AddErrorLog("扫描控件", "LoadScannerSetting", "错误", ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles one transferred page. If no bitmap can be built, the session is closed.
        /// Otherwise the page is named if needed, raised through ScannedPage, the stored page
        /// counter is incremented and the DIB memory is freed.
        /// </summary>
        private void OnScanningOnePage(ref IntPtr hDib)
        {
            Bitmap bitmap = null;
            try
            {
                // GlobalLock turns the global memory handle from the driver into a pointer to the
                // BITMAPINFOHEADER at the start of the DIB.
                IntPtr ptr = GlobalLock(hDib);
                IntPtr pixelInfo = GetPixelInfo(ptr);
                bitmap = Gdip.BitmapFromDIB(ptr, pixelInfo);
                bool flag = bitmap == null;
                if (flag)
                {
                    this.CloseTwain();
                }
                else
                {
                    bool flag3 = this.rbReNameManual.IsChecked;
                    if (flag3)
                    {
                        // In manual mode a modal dialog asks for a name for every page before the
                        // page is passed on.
                        FRM_NewDocumentName frm_NewDocumentName = new FRM_NewDocumentName();
                        frm_NewDocumentName.ShowDialog();
                        this.documentName = frm_NewDocumentName.DocumentName;
                        frm_NewDocumentName.Dispose();
                        frm_NewDocumentName = null;
                    }
                    bool flag2 = this.ScannedPage != null;
                    if (flag2)
                    {
                        this.ScannedPage(this.ConvertToPicArray(bitmap));
                    }
                    // The counter is parsed as Int16. A missing value gives 0 and a non-numeric
                    // value throws into the catch. Example: "7" is stored back as "8".
                    int num = Convert.ToInt16(Utility.ReadRegistry("NumCount"));
                    int num2 = num + 1;
                    Utility.WriteRegistry("NumCount", num2.ToString());
                    this.scanCount++;
                    if (bitmap != null)
                    {
                        bitmap.Dispose();
                        bitmap = null;
                    }
                    if (hDib != IntPtr.Zero)
                    {
                        // Clearing the ref parameter tells the caller the handle is gone. The
                        // handle is freed only on this successful path.
                        GlobalFree(hDib);
                        ptr = IntPtr.Zero;
                        hDib = IntPtr.Zero;
                    }
                }
            }
            catch (Exception ex)
            {
                LogProxy.AddErrorLog("扫描控件", "FastScanning_ScannigOnePage", "错误", ex.Message);
                this.Parent.Enabled = true;
                this.CloseTwain();
                MessageBox.Show("扫描图像出错！", "Fast", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns a one-element array holding an independent copy, rotated by the dropdown choice
        /// when auto-rotate is on. It returns null for null input or on failure. The input bitmap
        /// is disposed in every case, so callers must not use it afterwards.
        /// </summary>
        private Bitmap[] ConvertToPicArray(Bitmap bitmap_0)
        {
            Bitmap[] result = null;
            bool flag = bitmap_0 == null;
            Bitmap[] result2;
            if (flag)
            {
                result2 = result;
                return result2;
            }
            Bitmap bitmap = null;
            try
            {
                bool checked2 = this.chkAutoRotate.Checked;
                bool flag3 = checked2;
                if (flag3)
                {
                    string text = this.cboAutoRotate.Text;
                    // Dropdown text that matches no entry leaves the page unrotated.
                    RotateFlipType rotateFlipType = RotateFlipType.RotateNoneFlipNone;
                    bool flag4 = text == "向左正转";
                    if (flag4)
                    {
                        rotateFlipType = RotateFlipType.Rotate270FlipNone;
                    }
                    else
                    {
                        bool flag5 = text == "向右正转";
                        if (flag5)
                        {
                            rotateFlipType = RotateFlipType.Rotate90FlipNone;
                        }
                        else
                        {
                            bool flag6 = text == "180度翻转";
                            if (flag6)
                            {
                                rotateFlipType = RotateFlipType.Rotate180FlipNone;
                            }
                        }
                    }
                    bitmap = (Bitmap)bitmap_0.Clone();
                    bitmap.RotateFlip(rotateFlipType);
                    // The array holds a new Bitmap built from the rotated clone, so it remains
                    // valid after the clone is disposed in finally.
                    result = new Bitmap[]
                    {
                        new Bitmap(bitmap)
                    };
                }
                else
                {
                    result = new Bitmap[]
                    {
                        new Bitmap(bitmap_0)
                    };
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("强制转换为布尔型失败。", "Fast", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                LogProxy.AddErrorLog("扫描控件", "ConvertToPicArray", "错误：", ex.Message);
            }
            finally
            {
                bool flag7 = bitmap_0 != null;
                if (flag7)
                {
                    bitmap_0.Dispose();
                    bitmap_0 = null;
                }
                bool flag8 = bitmap != null;
                if (flag8)
                {
                    bitmap.Dispose();
                    bitmap = null;
                }
            }
            result2 = result;
            return result2;
        }

        private void ShowFastScanSetting(object sender, EventArgs e)
        {
            FRM_FastScanSetting frm_FastScanSetting = new FRM_FastScanSetting();
            frm_FastScanSetting.ShowDialog();
            frm_FastScanSetting.Dispose();
            frm_FastScanSetting = null;
        }

        private void nudNumCount_ValueChanged(object sender, EventArgs e)
        {
            // The value is saved as decimal text; OnScanningOnePage and NewDocumentName parse it
            // as Int16, so the control's Maximum is short.MaxValue.
            Utility.WriteRegistry("NumCount", this.nudNumCount.Value.ToString());
        }

        private void rbFlatbedScanner_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by both scanner-type radios. Only a radio that is checked writes, so the
            // moment when neither is checked writes nothing.
            bool isChecked = this.rbFlatbedScanner.IsChecked;
            if (isChecked)
            {
                Utility.WriteRegistry("ScannerType", "FlatbedScanner");
            }
            bool isChecked2 = this.rbADFScanner.IsChecked;
            if (isChecked2)
            {
                Utility.WriteRegistry("ScannerType", "AutomaticDocumentFeeder");
            }
        }

        /// <summary>
        /// Shared by all three naming radios. Choosing scan-time entry also resets FileNameCount to
        /// 0.
        /// </summary>
        private void rbReNameAuto_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = this.rbReNameManual.IsChecked;
            bool isChecked2 = this.rbReNameAddCount.IsChecked;
            if (this.rbReNameAuto.IsChecked)
            {
                Utility.WriteRegistry("NameType", "Automatic");
                Utility.WriteRegistry("FileNameCount", "0");
            }
            else
            {
                if (isChecked)
                {
                    Utility.WriteRegistry("NameType", "Manual");
                }
                else
                {
                    if (isChecked2)
                    {
                        // The add-count option is stored as this value, which NewDocumentName
                        // turns into a timestamp name.
                        Utility.WriteRegistry("NameType", "AutomaticDocumentFeeder");
                    }
                }
            }
        }

        /// <summary>
        /// Returning true consumes the message. Only TransferReady, CloseRequest and CloseOk do so;
        /// every other message continues normal dispatch.
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            bool flag = false;
            if (this.twain == null)
            {
                return false;
            }
            TwainCommand twainCommand = this.twain.PassMessage(ref m);
            // A Null command while the parent is still enabled skips the failure check. Any other
            // case checks whether the previous batch flagged a failure, and if so closes the
            // session first.
            bool flag3 = this.Parent != null && twainCommand == TwainCommand.Null && this.Parent.Enabled;
            bool flag5;
            if (flag3)
            {
                flag5 = false;
            }
            else
            {
                flag5 = this.scanFailed;
            }
            if (flag5)
            {
                this.scanFailed = false;
                this.CloseTwain();
                return false;
            }
            this.idleCount = 0;
            // Not means the message does not belong to TWAIN, so it is left for the application.
            if (twainCommand == TwainCommand.Not)
            {
                return false;
            }
            switch (twainCommand)
            {
                case TwainCommand.TransferReady:
                    {
                        // Each list element is a DIB handle that OnScanningOnePage locks, converts
                        // and frees. An empty or null list ends the session without raising
                        // ScanFinish.
                        IList list = this.twain.TransferPictures();
                        try
                        {
                            bool flag8 = list != null && list.Count > 0;
                            if (flag8)
                            {
                                int num = 0;
                                while (num < list.Count)
                                {
                                    IntPtr hDib = (IntPtr)list[num];
                                    this.OnScanningOnePage(ref hDib);
                                    num++;
                                }
                                if (this.ScanFinish != null)
                                {
                                    this.ScanFinish();
                                }
                            }
                            else
                            {
                                this.CloseTwain();
                            }
                            // The failure is only recorded here; it is acted on when the next
                            // message reaches the filter.
                            if (this.twain != null && !this.twain.ScanOpSuccess)
                            {
                                this.scanFailed = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("转换图像格式失败。", "Fast", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            LogProxy.AddErrorLog("扫描控件", "ConvertToPicArray", "错误：", ex.Message);
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }
                        flag = true;
                        break;
                    }
                case TwainCommand.CloseRequest:
                    {
                        flag = true;
                        this.CloseTwain();
                        break;
                    }
                case TwainCommand.CloseOk:
                    {
                        flag = true;
                        this.CloseTwain();
                        break;
                    }
            }
            return flag;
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
        /// Builds the name from the registry. Automatic gives the prefix plus a count padded to
        /// three digits, for example "INV" and 7 give "INV007", while 1234 stays "INV1234". The
        /// add-count type gives local time as yyyyMMdd_HHmmss plus the padded count. Manual returns
        /// the last name entered in the dialog.
        /// </summary>
        public string NewDocumentName
        {
            get
            {
                string text = Utility.ReadRegistry("PerName");
                string text2 = Utility.ReadRegistry("NameType");
                int num = Convert.ToInt16(Utility.ReadRegistry("NumCount"));
                if (text2 == "Automatic")
                {
                    this.documentName = text + num.ToString("000");
                }
                else
                {
                    bool flag = text2 == "AutomaticDocumentFeeder";
                    if (flag)
                    {
                        this.documentName = DateTime.Now.ToString("yyyyMMdd_HHmmss") + num.ToString("000");
                    }
                }
                return this.documentName;
            }
        }

        /// <summary>
        /// Anything other than the flatbed radio being checked reports ADF.
        /// </summary>
        public enmScannerType ScannerType
        {
            get
            {
                enmScannerType result;
                bool isChecked = this.rbFlatbedScanner.IsChecked;
                if (isChecked)
                {
                    result = enmScannerType.eFlatbed;
                }
                else
                {
                    result = enmScannerType.eADF;
                }
                return result;
            }
        }

        [DllImport("gdi32.dll", ExactSpelling = true)]
        internal static extern int SetDIBitsToDevice(IntPtr hdc, int xDest, int yDest, int width, int height, int xSrc, int ySrc, int startScan, int scanLines, IntPtr bits, IntPtr bitmapInfo, int colorUse);
        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern IntPtr GlobalFree(IntPtr handle);
        /// <summary>
        /// Used with GlobalFree on the DIB handles that the TWAIN transfer returns.
        /// </summary>
        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern IntPtr GlobalLock(IntPtr handle);

        /// <summary>
        /// Mirrors the 40-byte Windows bitmap info header field for field, so
        /// Marshal.PtrToStructure can read it straight from the start of a locked DIB.
        /// </summary>
        [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 2)]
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
    }
}
