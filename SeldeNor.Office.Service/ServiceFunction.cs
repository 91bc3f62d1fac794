/*
 * Turns the temporary save folder into an Explorer folder with its own icon and registers a
 * matching folder with the directory manager. InitSynorixFolder does this only when neither the
 * folder nor its icon exists. It creates the folder, writes desktop.ini pointing at a copied icon,
 * marks the folder System and both files Hidden, then calls InitSystemSynorixFolder and
 * SHChangeNotify. Numbered log entries to ServiceMain.LogFile show how far a run got, and both
 * methods log exceptions instead of throwing them.
 */
using System;

using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SeldeNor.Utility;
using SeldeNor.OperateProxy;

namespace SeldeNor.Office.Service
{
    public class InitAppFunction
    {
        /// <summary>
        /// Shell change notification from shell32; it is called only once, at the end of folder
        /// setup, with null item pointers.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("shell32.dll")]
        public static extern void SHChangeNotify(uint wEventId, uint uFlags, IntPtr dwItem1, IntPtr dwItem2);

        public static void InitSynorixFolder()
        {
            try
            {
                //设置系统暂存目录
                string desc_file = System.IO.Path.Combine(SeldeNor.OperateProxy.ApplicationFunction.TempSavePath, "desktop.ini");
                string tmp_ico_file = System.IO.Path.Combine(SeldeNor.OperateProxy.ApplicationFunction.TempSavePath, "desktop.ico");
                SeldeNor.Utility.WriteLog.WriteCommonLog(ServiceMain.LogFile, "InitSynorixFolder-0", SeldeNor.OperateProxy.ApplicationFunction.TempSavePath);
                SeldeNor.Utility.WriteLog.WriteCommonLog(ServiceMain.LogFile, "InitSynorixFolder-0.1", tmp_ico_file);

                // Setup runs only when both are missing; if the folder already exists, nothing
                // below runs, even when desktop.ini or the icon is absent.
                if (!Directory.Exists(SeldeNor.OperateProxy.ApplicationFunction.TempSavePath) && !File.Exists(tmp_ico_file))
                {
                    SeldeNor.Utility.WriteLog.WriteCommonLog(ServiceMain.LogFile, "InitSynorixFolder-1", SeldeNor.OperateProxy.ApplicationFunction.TempSavePath);
                    // Further setup continues only when CreateFolder reports success.
                    if (SeldeNor.OperateProxy.ApplicationFunction.CreateFolder(SeldeNor.OperateProxy.ApplicationFunction.TempSavePath))
                    {
                        SeldeNor.Utility.WriteLog.WriteCommonLog(ServiceMain.LogFile, "InitSynorixFolder-2", desc_file);
                        SeldeNor.OperateProxy.ApplicationFunction.CreateNewFile(desc_file);
                        // Overwrites any existing icon copy. If the source icon is not in the
                        // application folder, the exception jumps to the catch and skips the
                        // attributes, the registration and the notification.
                        File.Copy(System.IO.Path.Combine(SeldeNor.OperateProxy.ApplicationFunction.ApplicationPath, "MeldaRex_SaveFolder.ico"), tmp_ico_file, true);
                        SeldeNor.Utility.WriteLog.WriteCommonLog(ServiceMain.LogFile, "InitSynorixFolder-3", "");
                        //设置文件描述信息
                        using (StreamWriter sw = new StreamWriter(desc_file, false, Encoding.Unicode))
                        {
                            sw.WriteLine("[.ShellClassInfo]");
                            sw.WriteLine("ConfirmFileOp={0}", true);
                            sw.WriteLine("NoSharing={0}", false);
                            sw.WriteLine("IconFile={0}", "desktop.ico");
                            sw.WriteLine("IconIndex={0}", 0);
                            sw.WriteLine("InfoTip={0}", "CooRJ快速存储文件夹，请勿修改");
                            sw.Close();
                        }

                        DirectoryInfo Smir = new DirectoryInfo(SeldeNor.OperateProxy.ApplicationFunction.TempSavePath);
                        // Explorer applies desktop.ini customisation only to folders marked
                        // System; the two Hidden flags keep desktop.ini and the icon out of normal
                        // listings.
                        Smir.Attributes |= FileAttributes.System;
                        FileInfo SmirF = new FileInfo(desc_file);
                        SmirF.Attributes |= FileAttributes.Hidden;
                        FileInfo SmirF2 = new FileInfo(tmp_ico_file);
                        SmirF2.Attributes |= FileAttributes.Hidden;
                        Smir = null;
                        SmirF = null;
                        SmirF2 = null;

                        SeldeNor.Utility.WriteLog.WriteCommonLog(ServiceMain.LogFile, "InitSynorixFolder-4", "InitSystemSynorixFolder");
                        InitSystemSynorixFolder();
                        SeldeNor.Utility.WriteLog.WriteCommonLog(ServiceMain.LogFile, "InitSynorixFolder-5", "SHChangeNotify");
                        // Called last, so the shell is told to refresh only after the folder, its
                        // attributes and the registration are in place.
                        SHChangeNotify(0x08000000, 0, IntPtr.Zero, IntPtr.Zero);
                    }
                }
            }
            catch (Exception exception)
            {
                SeldeNor.Utility.WriteLog.WriteCommonLog(ServiceMain.LogFile, "InitAppFunction", "InitSynorixFolder-" + exception.Message);
            }
        }

        /// <summary>
        /// Builds a folder entity with the fixed id windows-save-tempfolder, the name Windows快存 and
        /// parent root, then passes it to the directory manager. Its own catch means a failure here
        /// still lets InitSynorixFolder reach the shell notification.
        /// </summary>
        private static void InitSystemSynorixFolder()
        {
            try
            {
                SeldeNor.Entity.FolderAndDocument.FolderProperty folder = new SeldeNor.Entity.FolderAndDocument.FolderProperty("windows-save-tempfolder");
                folder.ObjectType = Entity.FolderAndDocument.enmObjectType.Folder;
                folder.Name = "Windows快存";
                folder.ParentID = "root";
                SeldeNor.OperateProxy.DirectoryManager.directoryManager.CreateFolder(folder);
            }
            catch (Exception exception)
            {
                SeldeNor.Utility.WriteLog.WriteCommonLog(ServiceMain.LogFile, "InitAppFunction", "InitSystemSynorixFolder-" + exception.Message);
            }
        }
    }
}
