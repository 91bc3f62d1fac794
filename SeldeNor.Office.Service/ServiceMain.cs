/*
 * Hosts the Windows service. OnStart sets up the temp save folder, starts a repeating timer for
 * search indexing and fetches the update description once. Each timer tick builds the index
 * database when it looks uninitialised, then indexes documents and removes invalid index entries;
 * an interlocked flag keeps ticks from overlapping. OnStop disables and disposes the timer. Every
 * step logs to LogFile in the base directory.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.ServiceProcess;
using System.Timers;
using SeldeNor.Utility;
using SeldeNor.OperateProxy;

namespace SeldeNor.Office.Service
{
    internal class ServiceMain : System.ServiceProcess.ServiceBase
    {
        private IContainer components;

        /// <summary>
        /// This log path is shared with InitAppFunction, which writes its setup steps here too.
        /// </summary>
        public static string LogFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CooRJMSServiceslog.txt");
        private Timer indexTimer = null;
        /// <summary>
        /// Ensures OnStart fetches the update description only once per instance.
        /// </summary>
        private bool updateDescLoaded = false; 
        /// <summary>
        /// Holds 0 when idle and 1 while a tick is indexing; it is read and written only through
        /// Interlocked.
        /// </summary>
        private int indexRunning = 0;
        public ServiceMain()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ProcessUpdateTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                Service.AppUpdater.GetAppFilesUpdateDesc();
            }
            catch (Exception ex)
            {
                SeldeNor.Utility.WriteLog.WriteCommonLog(LogFile, "SeldeNor.Office.Service", "ProcessUpdateTimer_Elapsed failes:-" + ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.ServiceName = "SeldeNor.Office.Service";
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                SeldeNor.Utility.WriteLog.WriteCommonLog(LogFile, "SeldeNor.Office.Service", "自动初始化系统");
                Service.InitAppFunction.InitSynorixFolder();
                SeldeNor.Utility.WriteLog.WriteCommonLog(LogFile, "SeldeNor.Office.Service", "自动初始化系统完成");

                this.indexTimer = new Timer();
                // 120000 ms is two minutes. With AutoReset true, Elapsed fires every interval on
                // pool threads, whether or not the previous tick has finished.
                this.indexTimer.Interval = 120000;
                this.indexTimer.Enabled = true;
                this.indexTimer.Elapsed += new ElapsedEventHandler(this.IndexTimer_Elapsed);
                this.indexTimer.AutoReset = true;
                // The flag is set only after the fetch returns, so an exception before that point
                // leaves it false.
                if (!this.updateDescLoaded)
                {
                    Service.AppUpdater.GetAppFilesUpdateDesc();
                    this.updateDescLoaded = true;
                }
            }
            catch (Exception ex)
            {
                SeldeNor.Utility.WriteLog.WriteCommonLog(LogFile, "SeldeNor.Office.Service", "服务端启动失败-" + ex.Message);
            }
        }

        protected override void OnStop()
        {
            try
            {
                // The timer can still be null if OnStart threw before creating it, or if OnStop
                // has already run.
                if (this.indexTimer != null)
                {
                    this.indexTimer.Enabled = false;
                    this.indexTimer.Close();
                    this.indexTimer.Dispose();
                    this.indexTimer = null;
                }
            }
            catch (Exception exception)
            {
                SeldeNor.Utility.WriteLog.WriteCommonLog(LogFile, "SeldeNor.Office.Service", "stop service failes:-" + exception.Message);
            }
        }

        private void IndexTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Moves the flag from 0 to 1 atomically. If an earlier tick still holds 1, for example
            // a pass running longer than 120 s, this tick returns at once instead of indexing in
            // parallel.
            if (System.Threading.Interlocked.CompareExchange(ref this.indexRunning, 1, 0) != 0)
            {
                return;
            }
            try
            {
                 SeldeNor.Utility.WriteLog.WriteCommonLog(LogFile, "SeldeNor.Office.Service", "自动索引");
                // The database is rebuilt when the InitIndexDB value is anything other than the
                // exact string "true", or when the index folder is missing.
                if (Coormswinregistry.GetConfigValue("InitIndexDB") != "true" || !Directory.Exists(SeldeNor.OperateProxy.ApplicationFunction.ApplicationIndexsPath))
                {
                    SeldeNor.Utility.WriteLog.WriteCommonLog(LogFile, "SeldeNor.Office.Service", "开始 CreateIndexDB");
                    SeldeNor.OperateProxy.LuceneNet.CreateIndexDB();
                    SeldeNor.Utility.WriteLog.WriteCommonLog(LogFile, "SeldeNor.Office.Service", "完成 CreateIndexDB");
                }
                SeldeNor.OperateProxy.LuceneNet.AutoIndexDocs();
                SeldeNor.Utility.WriteLog.WriteCommonLog(LogFile, "SeldeNor.Office.Service", "自动索引完成");
                // Invalid entries are removed only after AutoIndexDocs has run, on every tick that
                // gets this far.
                SeldeNor.OperateProxy.LuceneNet.AutoDeleteFailureIndexDocs();
                SeldeNor.Utility.WriteLog.WriteCommonLog(LogFile, "SeldeNor.Office.Service", "清除失效索引完成");
            }
            catch (Exception ex)
            {
                SeldeNor.Utility.WriteLog.WriteCommonLog(LogFile, "SeldeNor.Office.Service", "RunAutoIndex failes:-" + ex.Message);
            }
            finally
            {
                // The flag is reset in finally so that an exception still clears it; otherwise
                // every later tick would return early and indexing would stop.
                System.Threading.Interlocked.Exchange(ref this.indexRunning, 0);
            }
        }
    }
}
