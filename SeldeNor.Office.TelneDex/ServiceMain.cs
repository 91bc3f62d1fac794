/*
 * Hosts the background indexing cycle. The constructor prepares the quick-save folder and builds a
 * one-shot timer, and OnStart arms it. Each Elapsed run builds the index store if needed, indexes
 * documents, removes stale entries and then rearms the timer. OnStop disarms it. All activity is
 * logged to LogFile.
 */
using System;
using System.IO;

using System.Timers;
using SeldeNor.OperateProxy;
using SeldeNor.Utility;


namespace SeldeNor.Office.TelneDex
{
    public class ServiceMain
    {
        /// <summary>
        /// Log path in the base directory, shared with InitAppFunction.
        /// </summary>
        public static string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CooRJMSServiceslog.txt");
        private Timer timerindex;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ServiceMain()
        {
            try
            {
                //程序初始化

                //写日志
                Utility.Log.AddLog(LogFile, "SeldeNor.Office.TelneDex", "自动初始化系统");
                InitAppFunction.InitSynorixFolder();
                Utility.Log.AddLog(LogFile, "SeldeNor.Office.TelneDex", "自动初始化系统完成");


                //自动索引

                timerindex = new Timer();
                // 120000 ms is two minutes. With AutoReset false the timer fires once, and the
                // handler rearms it in finally, so the next run starts two minutes after the
                // previous one ends rather than on a fixed beat.
                timerindex.Interval = 120000;
                timerindex.Elapsed += new ElapsedEventHandler(timerindex_Elapsed);
                timerindex.AutoReset = false;

            }
            catch (Exception ex)
            {
                Utility.Log.AddLog(LogFile, "SeldeNor.Office.TelneDex", "索引服务启动失败-" + ex.Message);
            }




        }

        /// <summary>
        /// 优先启动
        /// </summary>
        public void OnStart()
        {
            try
            {
                // If the constructor failed before the timer was created, this access throws and
                // is only logged, leaving indexing off.
                timerindex.Enabled = true;
                
            }
            catch (Exception ex)
            {
                Utility.Log.AddLog(LogFile, "SeldeNor.Office.TelneDex", "索引服务启动失败-" + ex.Message);
            }
        }

        /// <summary>
        /// 在OnStop方法中关闭并清理掉由构造函数创建的资源
        /// </summary>
        public void OnStop()
        {
            try
            {
                
               
                if (timerindex != null)
                {
                    timerindex.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Utility.Log.AddLog(LogFile, "SeldeNor.Office.TelneDex", "stop service failes:-" + ex.Message);
            }

        }
        /// <summary>
        /// 定时器执行的函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerindex_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {

                //写入索引相关
                Utility.Log.AddLog(LogFile, "SeldeNor.Office.TelneDex", "自动索引");
                // The index store is created when the InitIndexDB registry value is not "true" in
                // any letter case or when the index directory is missing; a value of True skips
                // creation only if the directory also exists.
                if (Utility.SystemAndNet.ReadRegistry("InitIndexDB").ToLower() != "true" || !System.IO.Directory.Exists(SeldeNor.OperateProxy.FileManager.ApplicationIndexsPath))
                {
                    Utility.Log.AddLog(LogFile, "SeldeNor.Office.TelneDex", "开始 CreateIndexDB");
                    LuceneNet.CreateIndexDB();

                    Utility.Log.AddLog(LogFile, "SeldeNor.Office.TelneDex", "完成 CreateIndexDB");
                }

                //更新索引
                LuceneNet.AutoIndexDocs();
                Utility.Log.AddLog(LogFile, "SeldeNor.Office.TelneDex", "自动索引完成");
                // Stale-entry removal follows indexing. An exception in any step skips the rest of
                // this run, but the timer is still rearmed.
                LuceneNet.AutoDeleteFailureIndexDocs();
                Utility.Log.AddLog(LogFile, "SeldeNor.Office.TelneDex", "清除失效索引完成");


            }
            catch (Exception ex)
            {
                Utility.Log.AddLog(LogFile, "SeldeNor.Office.TelneDex", "timerindex_Elapsed failes:-" + ex.Message);

            }
            finally
            {
                timerindex.Enabled = true;
                
            }
        }

    }
}
