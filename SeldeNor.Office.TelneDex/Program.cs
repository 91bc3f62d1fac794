using System;
using System.Threading;

namespace SeldeNor.Office.TelneDex
{
    internal static class Program
    {
        /// <summary>
        /// 启动索引服务，直到按下 Ctrl+C 停止。
        /// </summary>
        private static void Main()
        {
            ServiceMain service = new ServiceMain();
            service.OnStart();
            ManualResetEvent stopped = new ManualResetEvent(false);
            // Cancelling the event stops Ctrl+C from ending the process, so OnStop still runs
            // after the wait.
            Console.CancelKeyPress += delegate (object sender, ConsoleCancelEventArgs e) { e.Cancel = true; stopped.Set(); };
            stopped.WaitOne();
            service.OnStop();
        }
    }
}
