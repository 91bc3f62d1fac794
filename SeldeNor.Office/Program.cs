using System;
using System.IO;
using System.Windows.Forms;

namespace SeldeNor.Office
{
    internal static class Program
    {
        /// <summary>
        /// 客户端入口：设置程序目录，显示启动画面，在主窗口中加载各功能面板
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Ends with a separator so file names can be appended directly; both libraries get the
            // same path.
            string applicationPath = Application.StartupPath + Path.DirectorySeparatorChar;
            SeldeNor.Control.GeneralFunction.ApplicationPath = applicationPath;
            SeldeNor.Utility.Common.GeneralFunction.ApplicationPath = applicationPath;
            // 不显示登录窗口时以系统的用户 admin（初始密码为空）登录；要显示登录窗口或 admin 已设了密码时由登录窗口登录，取消即退出
            if ((SystemConfig.ShowLoginForm || !SeldeNor.OperateProxy.UserAndGroup.UserProxy.LogonSystem("admin", "").ReturnResult)
                && new SeldeNor.AppSetings.FRM_Logon().ShowDialog() != DialogResult.OK)
            {
                return;
            }

            FRM_InitView initView = new FRM_InitView();
            initView.Show();
            // Lets the splash screen paint before FRM_Main's constructor holds the UI thread.
            Application.DoEvents();
            FRM_Main main = new FRM_Main(initView);
            // The splash closes only once FRM_Main is fully constructed.
            initView.Close();
            Application.Run(main);
        }
    }
}
