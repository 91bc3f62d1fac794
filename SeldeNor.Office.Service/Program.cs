using System.ServiceProcess;

namespace SeldeNor.Office.Service
{
    internal static class Program
    {
        /// <summary>
        /// 服务程序入口
        /// </summary>
        private static void Main()
        {
            // Blocks until the service stops. It works only when the Service Control Manager
            // starts the process.
            ServiceBase.Run(new ServiceMain());
        }
    }
}
