// 替身：WS.asmx Web 服务的宿主（原服务器无法获得）。在 127.0.0.1 上监听，端口取自参数或 SeldeNor.OperateWebProxy 设置中的地址。
using System;
using SeldeNor.OperateWebProxy.SynoRixWeb;

namespace SeldeNor.WebServiceHost
{
    internal static class Program
    {
        /// <summary>
        /// 用法：SeldeNor.WebServiceHost.exe [端口]，缺省时取 SynoRix_OperateWebProxy_SynoRixWeb_WS 设置的端口
        /// </summary>
        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : new Uri(new WS().Url).Port;
            WebServiceHost host = new WebServiceHost(port);
            host.Start();
            Console.WriteLine("WS.asmx 替身服务器已启动：http://127.0.0.1:{0}/WS.asmx（按回车键退出）", port);
            if (Console.ReadLine() == null)
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            host.Stop();
        }
    }
}
