/*
 * Shows a system-information panel. After the control loads, a one-shot timer calls InitData,
 * which reads the license edition from OperateProxy.Rau.AU and may run its register check.
 * InitData then fills in the authorization text and the register link, and finally shows the
 * application name and the document, folder and folder-document counts. While these reads run, the
 * wait cursor and the ucProcessMsg1 overlay are shown; a finally block hides them again even when
 * a read throws. The disk-space total is fetched only when linkDiskCount is clicked, and other
 * links open a registration dialog, the data-management program or an updater.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using SeldeNor.Entity;
using SeldeNor.Utility;
using Telerik.WinControls.UI;

namespace SeldeNor.Office
{
    /// <summary>
    /// Implements InterfacLoadData, but InitUserControl is empty, so all loading happens in
    /// InitData, reached from the timer or from outside callers.
    /// </summary>
    public class CO_SysInfo : UserControl, InterfacLoadData
    {
        private LinkLabel btnGetReg;
        private LinkLabel btnSystemDataManag;
        private IContainer icontainer_0;
        private LinkLabel linkDiskCount;
        private Label txtSoftDesc;
        private LinkLabel btnSystemUpdate;
        private SeldeNor.Control.CO_ProcessMsg ucProcessMsg1;
        private Timer timer1;
        private IContainer components;
        private RadGroupBox radGroupBox1;
        private RadTextBox txtSoftName;
        private RadTextBox txtAccreditDesc;
        private RadTextBox radTextBox1;
        private RadGroupBox radGroupBox3;
        private RadGroupBox radGroupBox4;
        private RadTextBox txtFolderCount;
        private RadGroupBox radGroupBox5;
        private RadTextBox txtFolderDocCount;
        private RadGroupBox radGroupBox6;
        private RadTextBox txtDocCount;
        private RadGroupBox radGroupBox7;
        private RadTextBox txtDiskCount;
        private RadGroupBox radGroupBox2;

        public CO_SysInfo()
        {
            InitializeComponent();
        }

        #region 加载事件
        private void CO_SysInfo_Load(object sender, EventArgs e)
        {
            // Starting the timer instead of calling InitData directly lets Load return first; the
            // data reads then run on a later tick on the UI thread.
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled before InitData so the tick fires only once; left enabled, InitData would
            // run again at every interval.
            timer1.Enabled = false;
            InitData();
        }
        #endregion

        #region 接口实现
        public void InitUserControl()
        {
        }

        public void InitData()
        {
            // Both captions are reset to fixed text on each call, so the suffix appended to
            // linkDiskCount at the end of InitData does not pile up when InitData runs again.
            btnSystemUpdate.Text = "检查更新";
            linkDiskCount.Text = "统计数据磁盘总空间";

            try
            {
                this.Cursor = Cursors.WaitCursor;

                OperateProxy.Rau.eSystemEdition loEdition = OperateProxy.Rau.AU.SystemEdition;
                // lbUpgrade is true for every edition whose enum value is at or below 标准版. It
                // decides the register check below and whether btnGetReg reads 升级 (upgrade) or 注册
                // (register).
                Boolean lbUpgrade = loEdition <= OperateProxy.Rau.eSystemEdition.标准版;
                Boolean lbIsStandard = loEdition == OperateProxy.Rau.eSystemEdition.标准版;

                // The register check runs for editions up to 标准版 and for 公司版; higher editions skip
                // it.
                if (lbUpgrade == true || loEdition == OperateProxy.Rau.eSystemEdition.公司版)
                {
                    OperateProxy.Rau.AU.CheckSystemRegister();
                }

                // The trial and free branches put the limits lMaxDocumentCount and lMaxFolderCount
                // between strings from the byte-array methods. For example, limits 500 and 20 give
                // first string + "500" + second + "20" + third.
                if (loEdition == OperateProxy.Rau.eSystemEdition.试用版)
                {
                    this.txtAccreditDesc.Text = mGetString_gqwsweew() + 
                        OperateProxy.Rau.AU.lMaxDocumentCount.ToString() + mGetString_gwweqrqw() + 
                        OperateProxy.Rau.AU.lMaxFolderCount.ToString() + mGetString_gweq();
                }
                else if (loEdition == OperateProxy.Rau.eSystemEdition.免费版)
                {
                    this.txtAccreditDesc.Text = mGetString_gwe() + 
                        OperateProxy.Rau.AU.lMaxDocumentCount.ToString() + mGetString_gqwew() + 
                        OperateProxy.Rau.AU.lMaxFolderCount.ToString() + mGetString_gqwew();
                    // The free branch is the only one that makes btnGetReg visible; the trial and
                    // 旗舰版 branches leave its visibility as it was.
                    btnGetReg.Visible = true;
                }
                else if (lbIsStandard == true)
                {
                    this.txtAccreditDesc.Text = mGetString_gwweqrqw();
                    btnGetReg.Visible = false;
                }
                else if (loEdition == OperateProxy.Rau.eSystemEdition.个人版)
                {
                    this.txtAccreditDesc.Text = mGetString_gweq();
                    btnGetReg.Visible = false;
                }
                else if (loEdition == OperateProxy.Rau.eSystemEdition.旗舰版)
                {
                    this.txtAccreditDesc.Text = mGetString_gqwew();
                }
                else
                {
                    this.txtAccreditDesc.Text = mGetString_gqwew();
                    btnGetReg.Visible = false;
                }

                ucProcessMsg1.InitShowMsg("配置信息", "读取数据");

                this.ucProcessMsg1.Refresh();
                // Centers the overlay roughly, at one third of the width and half the height; for
                // the designed 873x522 size it lands at (291, 261).
                this.ucProcessMsg1.Location = new Point(this.Size.Width / 3, this.Size.Height / 2);
                this.ucProcessMsg1.Visible = true;
                //注册模块
                if (lbUpgrade == true)
                {
                    this.btnGetReg.Text = "升级";
                }
                else
                {
                    this.btnGetReg.Text = "注册";
                }

                this.txtSoftName.Text = SystemConfig.ApplicationName;


                // The counts are read in order. If one read throws, the later text boxes keep
                // their previous text and control jumps to the catch.
                Int64 lnDocumentCount = OperateProxy.FolderAndDocument.DocumentProxy.GetDocumentCount();
                txtDocCount.Text = lnDocumentCount.ToString();

                int liFolderCount = OperateProxy.FolderAndDocument.FolderProxy.GetFolderCount();
                txtFolderCount.Text = liFolderCount.ToString();

                Int64 lnFolderDocumentCount = OperateProxy.FolderAndDocument.FolderDocumentProxy.GetFolderDocumentCount();
                txtFolderDocCount.Text = lnFolderDocumentCount.ToString();
            }
            catch (System.Exception ex)
            {
                // Any failure while loading is shown to the user and also logged under the
                // application name, instead of escaping the timer handler.
                MessageBox.Show("系统异常：" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.AddErrorLog(SystemConfig.ApplicationName, "CO_SysInfo.txtGetDataSpace_Click", "系统异常", ex.Message);
            }
            finally
            {
                // Runs whether or not a read failed, so the overlay and wait cursor never stay on
                // screen.
                ucProcessMsg1.Visible = false;
                this.Cursor = Cursors.Default;
            }
            // Sits outside the try, so it still runs after a caught failure; the suffix is added
            // only while AutoBatchImportDocument.file2 is false.
            if (!AutoBatchImportDocument.file2)
            {
                this.linkDiskCount.Text = this.linkDiskCount.Text + mGetString_gqwsweew();
            }
        }

        /// <summary>
        /// Computes the disk total only on demand and shows the value from GetAllFileSize with "M"
        /// appended; errors are reported and logged as in InitData.
        /// </summary>
        private void linkDiskCount_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.txtDiskCount.Text = OperateProxy.FolderAndDocument.DocumentProxy.GetAllFileSize() + "M";
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("系统异常：" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.AddErrorLog(SystemConfig.ApplicationName, "CO_SysInfo.linkDiskCount_Click", "系统异常", ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 加载字符串

        /// <summary>
        /// Each of these string methods decodes a fixed UTF-8 byte array into a new string on every
        /// call.
        /// </summary>
        public string mGetString_gwe()
        {
            byte[] bytes = new byte[]{
                229, 133, 141, 232, 180, 185, 231, 137, 136, 227, 128, 144, 231, 179, 187,
                231, 187, 159, 230, 156, 128, 229, 164, 154, 230, 183, 187, 229, 138, 160 };

            string result = Encoding.UTF8.GetString(bytes);

            return result;
        }

        public string mGetString_gweq()
        {
            byte[] bytes = new byte[]{
                228, 184, 170, 228, 186, 186, 231, 137, 136, 227, 128, 144,
                229, 183, 178, 230, 191, 128, 230, 180, 187, 227, 128, 145 };

            string result = Encoding.UTF8.GetString(bytes);

            return result;
        }

        public string mGetString_gwweqrqw()
        {
            byte[] bytes = new byte[]
            {
                230, 160, 135, 229, 135, 134, 231, 137, 136, 227, 128, 144,
                229, 183, 178, 230, 191, 128, 230, 180, 187, 227, 128, 145 };

            string result = Encoding.UTF8.GetString(bytes);

            return result;
        }

        public string mGetString_gqwew()
        {
            byte[] bytes = new byte[]
            {
                230, 151, 151, 232, 136, 176, 231, 137, 136, 227, 128, 144,
                229, 183, 178, 230, 191, 128, 230, 180, 187, 227, 128, 145 };

            string result = Encoding.UTF8.GetString(bytes);

            return result;
        }

        public string mGetString_gqwsweew()
        {
            byte[] bytes = new byte[]
            {
                230, 151, 151, 232, 136, 176, 231, 137, 136, 227, 128, 144, 232, 175, 149, 231,
                148, 168, 231, 137, 136, 227, 128, 145, 45, 227, 128, 144, 231, 179, 187, 231,
                187, 159, 230, 156, 128, 229, 164, 154, 230, 183, 187, 229, 138, 160 };

            string result = Encoding.UTF8.GetString(bytes);

            return result;
        }
        #endregion
        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes icontainer_0 when called from Dispose() rather than a finalizer, then lets
            // the base class release the child controls.
            if (disposing && (icontainer_0 != null))
            {
                icontainer_0.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnGetReg = new System.Windows.Forms.LinkLabel();
            this.btnSystemDataManag = new System.Windows.Forms.LinkLabel();
            this.txtSoftDesc = new System.Windows.Forms.Label();
            this.btnSystemUpdate = new System.Windows.Forms.LinkLabel();
            this.linkDiskCount = new System.Windows.Forms.LinkLabel();
            this.ucProcessMsg1 = new SeldeNor.Control.CO_ProcessMsg();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.txtSoftName = new Telerik.WinControls.UI.RadTextBox();
            this.txtAccreditDesc = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.txtFolderCount = new Telerik.WinControls.UI.RadTextBox();
            this.radGroupBox5 = new Telerik.WinControls.UI.RadGroupBox();
            this.txtFolderDocCount = new Telerik.WinControls.UI.RadTextBox();
            this.radGroupBox6 = new Telerik.WinControls.UI.RadGroupBox();
            this.txtDocCount = new Telerik.WinControls.UI.RadTextBox();
            this.radGroupBox7 = new Telerik.WinControls.UI.RadGroupBox();
            this.txtDiskCount = new Telerik.WinControls.UI.RadTextBox();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoftName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccreditDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox5)).BeginInit();
            this.radGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderDocCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox6)).BeginInit();
            this.radGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox7)).BeginInit();
            this.radGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiskCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnGetReg
            // 
            this.btnGetReg.AutoSize = true;
            this.btnGetReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetReg.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGetReg.Location = new System.Drawing.Point(604, 29);
            this.btnGetReg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnGetReg.Name = "btnGetReg";
            this.btnGetReg.Size = new System.Drawing.Size(67, 15);
            this.btnGetReg.TabIndex = 40;
            this.btnGetReg.TabStop = true;
            this.btnGetReg.Text = "在线注册";
            this.btnGetReg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnGetReg_LinkClicked);
            // 
            // btnSystemDataManag
            // 
            this.btnSystemDataManag.AutoSize = true;
            this.btnSystemDataManag.Font = new System.Drawing.Font("宋体", 9F);
            this.btnSystemDataManag.Location = new System.Drawing.Point(149, 502);
            this.btnSystemDataManag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnSystemDataManag.Name = "btnSystemDataManag";
            this.btnSystemDataManag.Size = new System.Drawing.Size(455, 12);
            this.btnSystemDataManag.TabIndex = 41;
            this.btnSystemDataManag.TabStop = true;
            this.btnSystemDataManag.Text = "用dzjddsj管理器管理档案数据或设置系统升级、清理等操作！";
            this.btnSystemDataManag.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnSystemDataManag_LinkClicked);
            // 
            // txtSoftDesc
            // 
            this.txtSoftDesc.AutoSize = true;
            this.txtSoftDesc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSoftDesc.ForeColor = System.Drawing.Color.IndianRed;
            this.txtSoftDesc.Location = new System.Drawing.Point(149, 472);
            this.txtSoftDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txtSoftDesc.Name = "txtSoftDesc";
            this.txtSoftDesc.Size = new System.Drawing.Size(467, 12);
            this.txtSoftDesc.TabIndex = 31;
            this.txtSoftDesc.Text = "软件试用版用户，软件升级请将用户文件夹备份后覆盖软件程序文件夹内所有文件、文件夹后即可。";
            // 
            // btnSystemUpdate
            // 
            this.btnSystemUpdate.AutoSize = true;
            this.btnSystemUpdate.Font = new System.Drawing.Font("宋体", 11F);
            this.btnSystemUpdate.Location = new System.Drawing.Point(604, 30);
            this.btnSystemUpdate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnSystemUpdate.Name = "btnSystemUpdate";
            this.btnSystemUpdate.Size = new System.Drawing.Size(67, 15);
            this.btnSystemUpdate.TabIndex = 41;
            this.btnSystemUpdate.TabStop = true;
            this.btnSystemUpdate.Text = "检查更新";
            this.btnSystemUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnSystemUpdate_LinkClicked);
            // 
            // linkDiskCount
            // 
            this.linkDiskCount.AutoSize = true;
            this.linkDiskCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkDiskCount.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkDiskCount.Location = new System.Drawing.Point(604, 29);
            this.linkDiskCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkDiskCount.Name = "linkDiskCount";
            this.linkDiskCount.Size = new System.Drawing.Size(67, 15);
            this.linkDiskCount.TabIndex = 36;
            this.linkDiskCount.TabStop = true;
            this.linkDiskCount.Text = "统计数据";
            this.linkDiskCount.Click += new System.EventHandler(this.linkDiskCount_Click);
            // 
            // ucProcessMsg1
            // 
            this.ucProcessMsg1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucProcessMsg1.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.ucProcessMsg1.Location = new System.Drawing.Point(647, 0);
            this.ucProcessMsg1.Margin = new System.Windows.Forms.Padding(5);
            this.ucProcessMsg1.Name = "ucProcessMsg1";
            this.ucProcessMsg1.Size = new System.Drawing.Size(221, 84);
            this.ucProcessMsg1.TabIndex = 42;
            this.ucProcessMsg1.Visible = false;
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox1.Controls.Add(this.txtSoftName);
            this.radGroupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox1.HeaderText = "产品名称";
            this.radGroupBox1.ThemeName = "TelerikMetroTouch";
            this.radGroupBox1.Location = new System.Drawing.Point(42, 17);
            this.radGroupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new System.Windows.Forms.Padding(3, 22, 3, 2);
            this.radGroupBox1.Size = new System.Drawing.Size(777, 54);
            this.radGroupBox1.TabIndex = 44;
            this.radGroupBox1.Text = "产品名称";
            // 
            // txtSoftName
            // 
            this.txtSoftName.Enabled = false;
            this.txtSoftName.Location = new System.Drawing.Point(109, 14);
            this.txtSoftName.Margin = new System.Windows.Forms.Padding(4);
            this.txtSoftName.Name = "txtSoftName";
            this.txtSoftName.ReadOnly = true;
            this.txtSoftName.Size = new System.Drawing.Size(487, 30);
            this.txtSoftName.TabIndex = 0;
            this.txtSoftName.ThemeName = "TelerikMetroTouch";
            // 
            // txtAccreditDesc
            // 
            this.txtAccreditDesc.Enabled = false;
            this.txtAccreditDesc.Location = new System.Drawing.Point(109, 14);
            this.txtAccreditDesc.Margin = new System.Windows.Forms.Padding(4);
            this.txtAccreditDesc.Name = "txtAccreditDesc";
            this.txtAccreditDesc.ReadOnly = true;
            this.txtAccreditDesc.Size = new System.Drawing.Size(487, 30);
            this.txtAccreditDesc.TabIndex = 0;
            this.txtAccreditDesc.ThemeName = "TelerikMetroTouch";
            // 
            // radTextBox1
            // 
            this.radTextBox1.Enabled = false;
            this.radTextBox1.Location = new System.Drawing.Point(109, 14);
            this.radTextBox1.Margin = new System.Windows.Forms.Padding(4);
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.ReadOnly = true;
            this.radTextBox1.Size = new System.Drawing.Size(487, 30);
            this.radTextBox1.TabIndex = 0;
            this.radTextBox1.ThemeName = "TelerikMetroTouch";
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox3.Controls.Add(this.radTextBox1);
            this.radGroupBox3.Controls.Add(this.btnSystemUpdate);
            this.radGroupBox3.HeaderText = "软件授权信息";
            this.radGroupBox3.ThemeName = "TelerikMetroTouch";
            this.radGroupBox3.Location = new System.Drawing.Point(42, 147);
            this.radGroupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Padding = new System.Windows.Forms.Padding(3, 22, 3, 2);
            this.radGroupBox3.Size = new System.Drawing.Size(777, 54);
            this.radGroupBox3.TabIndex = 44;
            this.radGroupBox3.Text = "软件授权信息";
            // 
            // radGroupBox4
            // 
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox4.Controls.Add(this.txtFolderCount);
            this.radGroupBox4.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox4.HeaderText = "文件夹数";
            this.radGroupBox4.ThemeName = "TelerikMetroTouch";
            this.radGroupBox4.Location = new System.Drawing.Point(42, 212);
            this.radGroupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.Padding = new System.Windows.Forms.Padding(3, 22, 3, 2);
            this.radGroupBox4.Size = new System.Drawing.Size(777, 54);
            this.radGroupBox4.TabIndex = 44;
            this.radGroupBox4.Text = "文件夹数";
            // 
            // txtFolderCount
            // 
            this.txtFolderCount.Enabled = false;
            this.txtFolderCount.Location = new System.Drawing.Point(109, 14);
            this.txtFolderCount.Margin = new System.Windows.Forms.Padding(4);
            this.txtFolderCount.Name = "txtFolderCount";
            this.txtFolderCount.ReadOnly = true;
            this.txtFolderCount.Size = new System.Drawing.Size(487, 30);
            this.txtFolderCount.TabIndex = 0;
            this.txtFolderCount.ThemeName = "TelerikMetroTouch";
            // 
            // radGroupBox5
            // 
            this.radGroupBox5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox5.Controls.Add(this.txtDocCount);
            this.radGroupBox5.HeaderText = "档案数";
            this.radGroupBox5.ThemeName = "TelerikMetroTouch";
            this.radGroupBox5.Location = new System.Drawing.Point(42, 277);
            this.radGroupBox5.Margin = new System.Windows.Forms.Padding(4);
            this.radGroupBox5.Name = "radGroupBox5";
            this.radGroupBox5.Padding = new System.Windows.Forms.Padding(3, 22, 3, 2);
            this.radGroupBox5.Size = new System.Drawing.Size(777, 54);
            this.radGroupBox5.TabIndex = 44;
            this.radGroupBox5.Text = "档案数";
            // 
            // txtFolderDocCount
            // 
            this.txtFolderDocCount.Enabled = false;
            this.txtFolderDocCount.Location = new System.Drawing.Point(109, 14);
            this.txtFolderDocCount.Margin = new System.Windows.Forms.Padding(4);
            this.txtFolderDocCount.Name = "txtFolderDocCount";
            this.txtFolderDocCount.ReadOnly = true;
            this.txtFolderDocCount.Size = new System.Drawing.Size(487, 30);
            this.txtFolderDocCount.TabIndex = 0;
            this.txtFolderDocCount.ThemeName = "TelerikMetroTouch";
            // 
            // radGroupBox6
            // 
            this.radGroupBox6.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox6.Controls.Add(this.txtFolderDocCount);
            this.radGroupBox6.HeaderText = "文件夹档案数";
            this.radGroupBox6.ThemeName = "TelerikMetroTouch";
            this.radGroupBox6.Location = new System.Drawing.Point(42, 342);
            this.radGroupBox6.Margin = new System.Windows.Forms.Padding(4);
            this.radGroupBox6.Name = "radGroupBox6";
            this.radGroupBox6.Padding = new System.Windows.Forms.Padding(3, 22, 3, 2);
            this.radGroupBox6.Size = new System.Drawing.Size(777, 54);
            this.radGroupBox6.TabIndex = 44;
            this.radGroupBox6.Text = "文件夹档案数";
            // 
            // txtDocCount
            // 
            this.txtDocCount.Enabled = false;
            this.txtDocCount.Location = new System.Drawing.Point(109, 14);
            this.txtDocCount.Margin = new System.Windows.Forms.Padding(4);
            this.txtDocCount.Name = "txtDocCount";
            this.txtDocCount.ReadOnly = true;
            this.txtDocCount.Size = new System.Drawing.Size(487, 30);
            this.txtDocCount.TabIndex = 0;
            this.txtDocCount.ThemeName = "TelerikMetroTouch";
            // 
            // radGroupBox7
            // 
            this.radGroupBox7.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox7.Controls.Add(this.linkDiskCount);
            this.radGroupBox7.Controls.Add(this.txtDiskCount);
            this.radGroupBox7.HeaderText = "数据空间";
            this.radGroupBox7.ThemeName = "TelerikMetroTouch";
            this.radGroupBox7.Location = new System.Drawing.Point(42, 407);
            this.radGroupBox7.Margin = new System.Windows.Forms.Padding(4);
            this.radGroupBox7.Name = "radGroupBox7";
            this.radGroupBox7.Padding = new System.Windows.Forms.Padding(3, 22, 3, 2);
            this.radGroupBox7.Size = new System.Drawing.Size(777, 54);
            this.radGroupBox7.TabIndex = 44;
            this.radGroupBox7.Text = "数据空间";
            // 
            // txtDiskCount
            // 
            this.txtDiskCount.Enabled = false;
            this.txtDiskCount.Location = new System.Drawing.Point(109, 14);
            this.txtDiskCount.Margin = new System.Windows.Forms.Padding(4);
            this.txtDiskCount.Name = "txtDiskCount";
            this.txtDiskCount.ReadOnly = true;
            this.txtDiskCount.Size = new System.Drawing.Size(487, 30);
            this.txtDiskCount.TabIndex = 0;
            this.txtDiskCount.ThemeName = "TelerikMetroTouch";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGroupBox2.Controls.Add(this.btnGetReg);
            this.radGroupBox2.Controls.Add(this.txtAccreditDesc);
            this.radGroupBox2.HeaderText = "软件授权说明";
            this.radGroupBox2.ThemeName = "TelerikMetroTouch";
            this.radGroupBox2.Location = new System.Drawing.Point(42, 82);
            this.radGroupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Padding = new System.Windows.Forms.Padding(3, 22, 3, 2);
            this.radGroupBox2.Size = new System.Drawing.Size(777, 54);
            this.radGroupBox2.TabIndex = 45;
            this.radGroupBox2.Text = "软件授权说明";
            // 
            // CO_SysInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.radGroupBox7);
            this.Controls.Add(this.radGroupBox6);
            this.Controls.Add(this.radGroupBox5);
            this.Controls.Add(this.radGroupBox4);
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.radGroupBox3);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.ucProcessMsg1);
            this.Controls.Add(this.btnSystemDataManag);
            this.Controls.Add(this.txtSoftDesc);
            this.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CO_SysInfo";
            this.Size = new System.Drawing.Size(873, 522);
            this.Load += new System.EventHandler(this.CO_SysInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoftName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccreditDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            this.radGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
            this.radGroupBox4.ResumeLayout(false);
            this.radGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox5)).EndInit();
            this.radGroupBox5.ResumeLayout(false);
            this.radGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderDocCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox6)).EndInit();
            this.radGroupBox6.ResumeLayout(false);
            this.radGroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox7)).EndInit();
            this.radGroupBox7.ResumeLayout(false);
            this.radGroupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiskCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Decodes its own fixed byte array the same way as the methods above.
        /// </summary>
        string mGetString_gqwebw()
        {
            byte[] bytes = new byte[]
            {
                229, 166, 130, 230, 158, 156, 231, 178, 190, 231, 128, 185, 228, 184, 141, 232, 131,
                189, 228, 191, 157, 229, 173, 152, 230, 136, 150, 229, 164, 135, 228, 187, 189, 228,
                189, 146, 230, 142, 167
            };

            string result = Encoding.UTF8.GetString(bytes);
            return result;
        }

        #endregion

        private void btnGetReg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog is shown modally, and Dispose is called once it closes because a form
            // shown with ShowDialog is not disposed when it closes.
            FRM_GetReg formGetReg = new FRM_GetReg();
            formGetReg.ShowDialog();
            formGetReg.Dispose();
        }

        private void btnSystemDataManag_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process proc = new Process();
            // Built from Application.StartupPath, so the executable is looked up beside the
            // running program whatever the working directory is.
            string targetDir = Path.Combine(Application.StartupPath, "SeldeNor.DataManage.exe");

            proc.StartInfo.FileName = targetDir;
            // No catch here: if the file cannot be started, the exception leaves the link handler.
            proc.Start();
        }

        private void btnSystemUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string lsArgs = null;
            // The path is the startup directory joined directly to the string Cmile.Decode returns
            // for this key; no separator is added here.
            string targetDir = Application.StartupPath + Cmile.Decode(355398476u);
            try
            {
                ProcessStartInfo proc = new ProcessStartInfo(targetDir);

                string lsExePath = Application.ExecutablePath;
                string lsFileName = Path.GetFileName(lsExePath);
                // The updater gets the running executable's file name followed by a second decoded
                // string as its arguments.
                lsArgs = lsFileName + Cmile.Decode(3038294366u);
                proc.Arguments = lsArgs;
                Process.Start(proc);
            }
            catch (System.Exception ex)
            {
                // The message includes targetDir, so the user sees which path could not be
                // started.
                MessageBox.Show("无法找到" + targetDir +
                    "\n请先安装Visual Sutdio以获得调试该文件必需的支持。" + ex.Message, this.Text);
            }
        }
    }
}
