/*
 * Creates the quick-save folder at FileManager.WindowsSynorixSaveFolder_Services when neither the
 * folder nor its icon exists. It gives the folder a custom icon and tooltip through a desktop.ini
 * file, registers a matching folder record through FolderProxy, then notifies the shell.
 * ServiceMain calls InitSynorixFolder during construction, and each step is written to
 * ServiceMain.LogFile.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Utility;

namespace SeldeNor.Office.TelneDex
{
    /// <summary>
    /// 初始化应用程序相关方法
    /// </summary>
    public class InitAppFunction
    {
        /// <summary>
        /// 通知系统外壳刷新
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern void SHChangeNotify(UInt32 wEventId, UInt32 uFlags, IntPtr dwItem1, IntPtr dwItem2);
        /// <summary>
        /// 修复系统快存文件夹
        /// </summary>
        /// <returns></returns>
        public static bool InitSynorixFolder()
        {
            bool b = true;
            try
            {
                //桌面文件夹
                string desktopinifile = Path.Combine(FileManager.WindowsSynorixSaveFolder_Services, "desktop.ini");
                string deskopicofile = Path.Combine(FileManager.WindowsSynorixSaveFolder_Services, "desktop.ico");

                Log.AddLog(ServiceMain.LogFile, "InitSynorixFolder-0", FileManager.WindowsSynorixSaveFolder_Services);
                Log.AddLog(ServiceMain.LogFile, "InitSynorixFolder-0.1", deskopicofile);
                // Setup runs only when neither the folder nor its icon exists; otherwise nothing
                // is changed and the method returns true.
                if (!Directory.Exists(FileManager.WindowsSynorixSaveFolder_Services) && !File.Exists(deskopicofile))
                {
                    Log.AddLog(ServiceMain.LogFile, "InitSynorixFolder-1", FileManager.WindowsSynorixSaveFolder_Services);
                    // Every later step depends on the folder being created; if CreateFolder
                    // reports false, nothing else happens and the method still returns true.
                    if (FileManager.CreateFolder(FileManager.WindowsSynorixSaveFolder_Services))
                    {
                        Log.AddLog(ServiceMain.LogFile, "InitSynorixFolder-2", desktopinifile);
                        FileManager.DeleteFile(desktopinifile);
                        // The icon is copied from the application directory, overwriting any
                        // existing file at the target.
                        File.Copy(Path.Combine(FileManager.ApplicationPath, "MeldaRex_SaveFolder.ico"), deskopicofile, true);
                        Log.AddLog(ServiceMain.LogFile, "InitSynorixFolder-3", "");
                        // desktop.ini is written as UTF-16. The bool and int arguments format as
                        // True, False and 0, so the lines read ConfirmFileOp=True,
                        // NoSharing=False, IconFile=desktop.ico and IconIndex=0.
                        using (StreamWriter fs = new StreamWriter(desktopinifile, false, System.Text.Encoding.Unicode))
                        {
                            fs.WriteLine("[.ShellClassInfo]");
                            fs.WriteLine("ConfirmFileOp={0}", true);
                            fs.WriteLine("NoSharing={0}", false);
                            fs.WriteLine("IconFile={0}", "desktop.ico");
                            fs.WriteLine("IconIndex={0}", 0);
                            fs.WriteLine("InfoTip={0}", "CooRJ快速存储文件夹，请勿修改");
                            fs.Close();
                        }

                        DirectoryInfo dis = new DirectoryInfo(FileManager.WindowsSynorixSaveFolder_Services);
                        // The shell applies a folder's desktop.ini only when the folder carries
                        // the System or ReadOnly attribute, so setting System is what makes the
                        // icon and tooltip take effect; the two helper files are hidden.
                        dis.Attributes |= FileAttributes.System;
                        FileInfo dif = new FileInfo(desktopinifile);
                        dif.Attributes |= FileAttributes.Hidden;
                        FileInfo dic = new FileInfo(deskopicofile);
                        dic.Attributes |= FileAttributes.Hidden;
                        dis = null;
                        dif = null;
                        dic = null;
                        Log.AddLog(ServiceMain.LogFile, "InitSynorixFolder-4", "InitSystemSynorixFolder");
                        //系统标记文件夹
                        InitSystemSynorixFolder();
                        //刷新系统文件夹
                        Log.AddLog(ServiceMain.LogFile, "InitSynorixFolder-5", "SHChangeNotify");
                        SHChangeNotify(0x08000000, 0, IntPtr.Zero, IntPtr.Zero);
                    }


                }

            }
            catch (Exception ex)
            {
                b = false;
                Log.AddLog(ServiceMain.LogFile, "InitAppFunction", "InitSynorixFolder-" + ex.Message);
                // A message box is shown only in an interactive session, so a run as a service
                // never waits on a dialog; the failure is logged and false is returned either way.
                if (Environment.UserInteractive)
                    MessageBox.Show("重建失败。原因：" + ex.Message);
            }
            return b;
        }

        /// <summary>
        /// 初始化系统建立的快存文件夹
        /// </summary>
        private static void InitSystemSynorixFolder()
        {
            try
            {
                FolderDocumentProperty folderProperty = new FolderDocumentProperty("windows-save-tempfolder");
                folderProperty.ObjectType = enmObjectType.Folder;
                folderProperty.Name = "Windows快存";
                folderProperty.ParentID = "root";
                // The record uses the fixed ID windows-save-tempfolder under root. A failure here
                // is logged and swallowed, so it does not change InitSynorixFolder's result.
                FolderProxy.CreateFolder(folderProperty);
            }
            catch (Exception ex)
            {
                Utility.Log.AddLog(ServiceMain.LogFile, "InitAppFunction", "InitSystemSynorixFolder-" + ex.Message);
            }
        }
    }
}
