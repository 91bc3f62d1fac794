/*
 * Runs one update pass and then starts the updated program. The constructor hands a command-line
 * string to Module, initializes it, fetches the manifest and stores how many files need updating,
 * all before the form appears. When the form is first shown, it exits the process if that count is
 * zero or less. Otherwise it sizes the progress bar to the count, runs the update on the UI thread
 * and launches module.ExeFile with module.CommandLine. The window stays responsive only through
 * the Application.DoEvents calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using Telerik.WinControls.UI;

using Telerik.WinControls;
using Telerik.WinControls.Elements;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Net.NetworkInformation;

namespace SeldeNor.Office.MastUpdate
{
    /// <summary>
    /// 自动更新MAST软件的工具。
    /// </summary>
    public class AutoUpdateForm :Telerik.WinControls.UI.RadForm
    {

        /// <summary>
        /// Copied into module.CommandLine, which is later passed as the arguments of the started
        /// program.
        /// </summary>
        string args = "";
        /// <summary>
        /// 需要更新的文件数量。
        /// </summary>
        public int iNeedUpdateFileCount = 0;

        /// <summary>
        /// Maximum is the counted file count, and the bar advances by one for each file-start
        /// event.
        /// </summary>
        internal System.Windows.Forms.ProgressBar pbProcess;
        internal System.Windows.Forms.Label lblDetail;
        internal System.Windows.Forms.Label lblNotice;
        Module module = new Module();

        public string URL = "";
        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public AutoUpdateForm()
        {
            // CommandLine must be set before InitClass, and the manifest must be fetched before
            // CheckUpdate, which counts against it.
            args = Module1.Cmile_96_05D28C916D<string>(1258233200u);
            module.CommandLine = args;
            module.InitClass();
            module.DownLoadManifestFile();

            InitializeComponent();

            // The Shown handler reads this count, so it must be set here in the constructor.
            iNeedUpdateFileCount = module.CheckUpdate();//检查需要更新的文件。
        }



        /// <summary>
        /// 更新完成时进行的处理。
        /// </summary>
        private void UpdateComplete()
        {
            ShowMessage(lblNotice, Module1.Cmile_96_E65BC236DD<string>(2167220420u));
            // Builds the path by plain concatenation of the startup folder, a separator string and
            // module.ExeFile.
            ProcessStartInfo startInfo = new ProcessStartInfo(Application.StartupPath + Module1.Cmile_96_E65BC236DD<string>(1532273116u) + module.ExeFile);
            startInfo.Arguments = module.CommandLine;
            Process.Start(startInfo);
        }
        private void Module_onDownLoadFileStart(string FileName)
        {

            lblDetail.Text = Module1.Cmile_96_E65BC236DD<string>(3959814458u) + FileName + Module1.Cmile_96_05D28C916D<string>(3594551100u);

            // The 300 ms pause blocks the UI thread for each file, so ten files add three seconds.
            Thread.Sleep(300);
            // Value may not exceed Maximum, so the start events must not outnumber the counted
            // files.
            pbProcess.Value++;
            Application.DoEvents();

        }


        /// <summary>
        /// 显示标签消息。
        /// </summary>
        /// <param name="l"></param>
        /// <param name="Message"></param>
        private void ShowMessage(Label l, String Message)
        {
            l.Text = Message;
            // Lets the label repaint while long work keeps the UI thread busy.
            Application.DoEvents();
        }

        private void FRM_AutoUpDate_Shown(object sender, EventArgs e)
        {
            if (iNeedUpdateFileCount <= 0)//如果没有需要更新的，直接退出。
            {
                // A count of zero or less ends the process with exit code 1 without showing any
                // progress.
                Environment.Exit(1);
                return;
            }
            else
            {
                ShowMessage(lblNotice, Module1.Cmile_96_C8DD2DF4E0<string>(1120673025u));
            }

            // The handler is attached before ProcessUpdate so that every file start reaches it.
            module.onDownLoadFileStart += new Module.DownLoadFileStart(Module_onDownLoadFileStart);
            pbProcess.Maximum = iNeedUpdateFileCount;
            ShowMessage(lblDetail, Module1.Cmile_96_C8DD2DF4E0<string>(3332355104u));
            // Blocks until all files are processed, and only then is the program started.
            module.ProcessUpdate();
            UpdateComplete();
        }

        private void AutoUpdateForm_Load(object sender, EventArgs e)
        {

        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when disposing is true.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            pbProcess = new System.Windows.Forms.ProgressBar();
            lblDetail = new System.Windows.Forms.Label();
            lblNotice = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // pbProcess
            // 
            pbProcess.Location = new System.Drawing.Point(8, 31);
            pbProcess.Name = Module1.Cmile_96_05D28C916D<string>(372361218u);
            pbProcess.Size = new System.Drawing.Size(386, 18);
            pbProcess.TabIndex = 5;
            // 
            // lblDetail
            // 
            lblDetail.Location = new System.Drawing.Point(8, 52);
            lblDetail.Name = Module1.Cmile_96_C8DD2DF4E0<string>(1774231505u);
            lblDetail.Size = new System.Drawing.Size(386, 28);
            lblDetail.TabIndex = 4;
            // 
            // lblNotice
            // 
            lblNotice.AutoSize = true;
            lblNotice.Location = new System.Drawing.Point(8, 9);
            lblNotice.Name = Module1.Cmile_96_E65BC236DD<string>(1009573686u);
            lblNotice.Size = new System.Drawing.Size(191, 12);
            lblNotice.TabIndex = 3;
            lblNotice.Text = Module1.Cmile_96_C8DD2DF4E0<string>(4248494393u);
            // 
            // FRM_AutoUpDate
            // 
            ClientSize = new System.Drawing.Size(406, 84);
            Controls.Add(pbProcess);
            Controls.Add(lblDetail);
            Controls.Add(lblNotice);
            ControlBox = false;
            Name = Module1.Cmile_96_83AAD33E1D<string>(2262606806u);
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = Module1.Cmile_96_E2F0622090<string>(2992334053u);
            Load += AutoUpdateForm_Load;
            Shown += FRM_AutoUpDate_Shown;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
            RootElement.ApplyShapeToControl = true;
            ThemeName = Module1.Cmile_96_E2F0622090<string>(3302897797u);
            PerformLayout();

        }
        #endregion

    }

}
