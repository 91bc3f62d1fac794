/*
 * Static path properties and folder creation pass straight through to FileManager, so service code
 * needs no direct use of it. CreateNewFile does its own work with System.IO. DirectoryManager
 * hands folder creation to FolderProxy through one shared instance.
 */
using System;
using System.IO;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.FolderAndDocument;

namespace SeldeNor.OperateProxy
{
    /// <summary>
    /// 服务程序用的路径与文件功能（交给 FileManager）
    /// </summary>
    public class ApplicationFunction
    {
        public static string ApplicationPath
        {
            get { return FileManager.ApplicationPath; }
        }

        public static string ApplicationIndexsPath
        {
            get { return FileManager.ApplicationIndexsPath; }
        }

        /// <summary>
        /// 快存文件夹
        /// </summary>
        public static string TempSavePath
        {
            get { return FileManager.WindowsSynorixSaveFolder_Services; }
        }

        public static bool CreateFolder(string folderPath)
        {
            return FileManager.CreateFolder(folderPath);
        }

        /// <summary>
        /// 建立一个新的空文件（已有的文件被清空）
        /// </summary>
        public static void CreateNewFile(string fileName)
        {
            try
            {
                // A bare name such as "a.txt" yields an empty directory, so no folder is created
                // and the file is made relative to the current working directory.
                string folder = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                // File.Create truncates an existing file to zero length; closing the returned
                // stream at once releases the handle so the file can be opened again straight
                // away.
                File.Create(fileName).Close();
            }
            catch (Exception ex)
            {
                // Failures are only logged, so a caller cannot tell from this method whether the
                // file now exists.
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.OperateProxy", "ApplicationFunction", "CreateNewFile", fileName + "：" + ex.Message);
            }
        }
    }

    /// <summary>
    /// 目录管理（服务程序建立系统目录用，交给 FolderProxy）
    /// </summary>
    public class DirectoryManager
    {
        public static readonly DirectoryManager directoryManager = new DirectoryManager();

        public ReturnMessage CreateFolder(FolderProperty folderProperty)
        {
            return FolderProxy.CreateFolder(folderProperty);
        }
    }
}
