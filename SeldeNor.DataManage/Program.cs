using System;
using System.Windows.Forms;

namespace SeldeNor.DataManage
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms dialogs such as FolderBrowserDialog need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FRM_Main());
        }
    }
}
