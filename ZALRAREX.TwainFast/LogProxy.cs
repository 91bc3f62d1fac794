using System;
using System.Diagnostics;

namespace ZALRAREX.TwainFast
{
	/// <summary>
	/// 记录日志类
	/// </summary>
	public class LogProxy
	{
		/// <summary>
		/// 记录调试日志
		/// </summary>
		/// <param name="moduleName">模块名称</param>
		/// <param name="functionName">功能名称</param>
		/// <param name="message">调试信息</param>
		public static void AddDebugLog(string moduleName, string functionName, string message)
		{
		}

		/// <summary>
		/// 记录错误日志
		/// </summary>
		/// <param name="moduleName">模块名称</param>
		/// <param name="functionName">功能名称</param>
		/// <param name="message">错误信息</param>
		/// <param name="stackTrace">错误追踪</param>
		public static void AddErrorLog(string moduleName, string functionName, string message, string stackTrace)
		{
			// Clearing removes every trace listener in the process, including any registered
			// elsewhere, so only the file below receives this entry.
			Trace.Listeners.Clear();
			Trace.Listeners.Add(new TextWriterTraceListener("Error.txt"));
			Trace.WriteLine(string.Concat(new string[]
			{
				DateTime.Now.ToString("yyMMddhh:mm:ss"),
				"--",
				moduleName,
				"--",
				functionName,
				"\\",
				message,
				"--",
				stackTrace
			}));
			// Closing flushes and releases Error.txt after each entry; the next call adds a fresh
			// listener.
			Trace.Close();
		}
	}
}
