/*
 * Sets up visual styles and GDI text rendering, which must happen before any window exists, then
 * runs AutoUpdateForm as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace SeldeNor.Office.MastUpdate
{
    internal static class Program
    {
        /// <summary>
        /// 升级程序入口：显示自动更新窗口，它检查并下载需要更新的文件
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new AutoUpdateForm());
        }
    }
}
