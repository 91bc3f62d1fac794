/*
 * Appends timestamped lines to text files under the application's Log folder. Error and general
 * entries go to ErrorLog.txt and Log.txt through the three-argument AddLog, which also accepts an
 * absolute path. WriteLog forwards to the same methods. Each write is serialized on one lock, and
 * I/O failures are swallowed.
 */
using System;
using System.IO;
using System.Text;

namespace SeldeNor.Utility
{
    /// <summary>
    /// 日志：写入程序目录下 Log 文件夹中的文本文件
    /// </summary>
    public class Log
    {
        /// <summary>
        /// 日志文件夹
        /// </summary>
        public static string LogPath
        {
            get { return Path.Combine(Common.GeneralFunction.ApplicationPath, "Log"); }
        }

        /// <summary>
        /// 记录错误日志
        /// </summary>
        public static void AddErrorLog(string type, string className, string method, string message)
        {
            AddLog("ErrorLog.txt", type + "-" + className + "-" + method, message);
        }

        /// <summary>
        /// 记录一般日志
        /// </summary>
        public static void AddLog(string title, string message)
        {
            AddLog("Log.txt", title, message);
        }

        /// <summary>
        /// 记录日志到指定文件
        /// </summary>
        public static void AddLog(string logFile, string title, string message)
        {
            // A rooted path is used as given; a bare name such as "Log.txt" lands in LogPath.
            string file = Path.IsPathRooted(logFile) ? logFile : Path.Combine(LogPath, logFile);
            try
            {
                // Locking on the type object keeps concurrent appends within this process from
                // interleaving.
                lock (typeof(Log))
                {
                    // Creates the folder on first use and does nothing when it already exists.
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + title + "] " + message + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch (Exception)
            {
                //日志写入失败时不影响程序运行
            }
        }
    }

    /// <summary>
    /// 服务日志
    /// </summary>
    public class WriteLog
    {
        public static void WriteCommonLog(string logFile, string tag, string message)
        {
            Log.AddLog(logFile, tag, message);
        }

        public static void UserError(string type, string className, string method, string message)
        {
            Log.AddErrorLog(type, className, method, message);
        }
    }
}
