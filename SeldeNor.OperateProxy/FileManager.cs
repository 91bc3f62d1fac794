/*
 * Works out where the program, indexes, templates, icons, temporary files and stored document
 * files live, and wraps copying, deleting and renaming so that failures are logged instead of
 * thrown. A document's folder is the default store area's path, then FMS, then the document ID,
 * and it ends with a separator so a file name can be appended with +. The file name inside that
 * folder comes from GetDocumentName. GetDocumentName follows the registry setting behind
 * IdOrFileNmae, but falls back to a file already named the other way. The temporary-folder
 * properties create their folders on every read.
 */
using System;
using System.IO;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.ObjectStoreArea;
using SeldeNor.OperateProxy.FolderAndDocument;

namespace SeldeNor.OperateProxy
{
    /// <summary>
    /// 文件管理：程序、文档存储区、临时文件区的路径，文档文件的命名，文件与文件夹的复制、删除。
    /// 文档文件存放在“存储区路径\FMS\文档ID\”下，文件名为“文档ID+扩展名”，或按设置用“文档名+扩展名”。
    /// </summary>
    public class FileManager
    {
        /// <summary>
        /// 存储区中存放文档文件的文件夹
        /// </summary>
        private const string DocumentStoreFolder = "FMS";

        /// <summary>
        /// 注册表中“文档文件以文档名命名”设置的键
        /// </summary>
        private const string IdOrFileNameKey = "IdOrFileName";

        #region 路径

        /// <summary>
        /// 程序所在目录
        /// </summary>
        public static string ApplicationPath
        {
            get { return SeldeNor.Utility.Common.GeneralFunction.ApplicationPath; }
        }

        /// <summary>
        /// 全文索引库目录
        /// </summary>
        public static string ApplicationIndexsPath
        {
            get { return Path.Combine(ApplicationPath, "Indexs"); }
        }

        /// <summary>
        /// 新建文档用的模板文件目录
        /// </summary>
        public static string FileDatasPath
        {
            get { return Path.Combine(ApplicationPath, "FileDatas"); }
        }

        /// <summary>
        /// 文档列表的图标目录（以目录分隔符结尾，后接图标文件名）
        /// </summary>
        public static string FolderDocListViewIconPath
        {
            get { return Path.Combine(ApplicationPath, "Icons") + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// 临时文档目录（新增、扫描尚未入库的文档）
        /// </summary>
        public static string GetTempDocumentsRootPath
        {
            // Each read calls CreateFolder, so the folder exists afterwards; if creation fails,
            // the error is only logged and the path is still returned.
            get { return CreateFolderPath(Path.Combine(ApplicationPath, "TempDocuments")); }
        }

        /// <summary>
        /// 阅读、发送文档时生成的临时文件目录
        /// </summary>
        public static string ReadTempPath
        {
            get { return CreateFolderPath(Path.Combine(ApplicationPath, "ReadTemp")); }
        }

        /// <summary>
        /// 桌面上的快存文件夹“Windows快存”
        /// </summary>
        public static string WindowsSynorixSaveFolder_Services
        {
            get
            {
                string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                // When the desktop folder resolves to an empty string, the folder goes under the
                // program directory instead; it is not created here.
                return Path.Combine(string.IsNullOrEmpty(desktop) ? ApplicationPath : desktop, "Windows快存");
            }
        }

        /// <summary>
        /// 文档文件是否以文档名命名（否则以文档ID命名）
        /// </summary>
        public static bool IdOrFileNmae
        {
            // Only the exact string "true" counts, so "True" or any other returned value reads as
            // false; the registry is read on every access.
            get { return SeldeNor.Utility.SystemAndNet.ReadRegistry(IdOrFileNameKey) == "true"; }
            set { SeldeNor.Utility.SystemAndNet.WriteRegistry(IdOrFileNameKey, value ? "true" : "false"); }
        }

        /// <summary>
        /// 默认存储区中文档文件的根目录
        /// </summary>
        public static string GetDocumentDefaultStorePath()
        {
            // Looks up the default store area on each call; a null area falls back to the program
            // directory in the overload below.
            return GetDocumentDefaultStorePath(ObjectStoreAreaProxy.GetDefaultObjectStoreArea());
        }

        /// <summary>
        /// 存储区中文档文件的根目录（没有存储区记录时在程序目录下）
        /// </summary>
        public static string GetDocumentDefaultStorePath(ObjectStoreArea objectStoreArea)
        {
            string areaPath = (objectStoreArea == null) ? ApplicationPath : objectStoreArea.StoreAreaPath;
            return Path.Combine(areaPath, DocumentStoreFolder);
        }

        /// <summary>
        /// 文档文件所在目录（以目录分隔符结尾，后接文档文件名）
        /// </summary>
        public static string GetDocumentStoreRootPath(string documentId)
        {
            // Example: with store path D:\Store and ID 42 this gives D:\Store\FMS\42\, so callers
            // join a file name to it with + rather than Path.Combine.
            return Path.Combine(GetDocumentDefaultStorePath(), documentId) + Path.DirectorySeparatorChar;
        }

        public static string GetDocumentStoreRootPath(DocumentProperty documentProperty)
        {
            return GetDocumentStoreRootPath(documentProperty.ID);
        }

        /// <summary>
        /// 文档文件在存储区中的文件名
        /// </summary>
        public static string GetDocumentName(DocumentProperty documentProperty)
        {
            return GetDocumentName(GetDocumentStoreRootPath(documentProperty.ID), documentProperty);
        }

        internal static string GetDocumentName(string storePath, DocumentProperty documentProperty)
        {
            return GetDocumentName(storePath, documentProperty.ID, documentProperty.Name_sName, documentProperty.DocumentType);
        }

        /// <summary>
        /// 按设置取文件名；设置改过而文件仍是另一种命名时用已有的文件
        /// </summary>
        private static string GetDocumentName(string storePath, string documentId, string name, string documentType)
        {
            // Example: naming by name, with name "Report", ID "42" and DocumentType ".pdf", wanted
            // is Report.pdf and other is 42.pdf. If only 42.pdf exists, 42.pdf is returned; if
            // neither or both exist, Report.pdf is returned.
            bool byName = IdOrFileNmae;
            string wanted = (byName ? name : documentId) + documentType;
            string other = (byName ? documentId : name) + documentType;
            if (!File.Exists(Path.Combine(storePath, wanted)) && File.Exists(Path.Combine(storePath, other)))
            {
                return other;
            }
            return wanted;
        }

        /// <summary>
        /// 文档文件的完整路径
        /// </summary>
        public static string GetDocumentStoreFilePath(DocumentProperty documentProperty)
        {
            return GetDocumentStoreRootPath(documentProperty) + GetDocumentName(documentProperty);
        }

        public static string GetDocumentStoreFilePath(string documentId, string versionId, string name, string documentType)
        {
            string storePath = GetDocumentStoreRootPath(documentId);
            return storePath + GetDocumentName(storePath, documentId, name, documentType);
        }

        /// <summary>
        /// 尚未入库的文档在临时文档目录中的文件
        /// </summary>
        public static string GetTempDocumentsPath(DocumentProperty documentProperty)
        {
            // Temporary files are named by ID plus DocumentType, whatever the naming setting.
            return Path.Combine(GetTempDocumentsRootPath, documentProperty.ID + documentProperty.DocumentType);
        }

        #endregion

        #region 文件与文件夹

        /// <summary>
        /// 复制文件（覆盖已有文件，目标目录不存在时先建立）
        /// </summary>
        public static ReturnMessage CopyFile(string sourceFile, string targetFile)
        {
            ReturnMessage returnMessage = new ReturnMessage();
            try
            {
                // GetDirectoryName gives an empty string for a bare file name, so creation is
                // skipped then; CreateDirectory also succeeds on an existing folder.
                string targetFolder = Path.GetDirectoryName(targetFile);
                if (!string.IsNullOrEmpty(targetFolder))
                {
                    Directory.CreateDirectory(targetFolder);
                }
                // Overwrites an existing target; any exception, including a missing source, is
                // caught below.
                File.Copy(sourceFile, targetFile, true);
                returnMessage.ReturnResult = true;
            }
            catch (Exception ex)
            {
                // On failure, the error is logged and described in Message; ReturnResult is left
                // as the new ReturnMessage set it.
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.OperateProxy", "FileManager", "CopyFile", sourceFile + "->" + targetFile + "：" + ex.Message);
                returnMessage.Message = "复制文件出错：" + ex.Message;
            }
            return returnMessage;
        }

        /// <summary>
        /// 删除文件（只读文件也删除）
        /// </summary>
        public static bool DeleteFile(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    // Clearing the attributes first lets File.Delete remove read-only files, which
                    // it would otherwise refuse. A file that does not exist counts as deleted.
                    File.SetAttributes(fileName, FileAttributes.Normal);
                    File.Delete(fileName);
                }
                return true;
            }
            catch (Exception ex)
            {
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.OperateProxy", "FileManager", "DeleteFile", fileName + "：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 删除文件夹及其中的全部内容
        /// </summary>
        public static bool DeleteFolder(string folderPath)
        {
            try
            {
                if (Directory.Exists(folderPath))
                {
                    // The delete is recursive, and a missing folder counts as success.
                    Directory.Delete(folderPath, true);
                }
                return true;
            }
            catch (Exception ex)
            {
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.OperateProxy", "FileManager", "DeleteFolder", folderPath + "：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 建立文件夹（已存在也算成功）
        /// </summary>
        public static bool CreateFolder(string folderPath)
        {
            try
            {
                Directory.CreateDirectory(folderPath);
                return true;
            }
            catch (Exception ex)
            {
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.OperateProxy", "FileManager", "CreateFolder", folderPath + "：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 删除文档在存储区中的文件夹
        /// </summary>
        public static bool DeleteDocument(string storePath)
        {
            // Removes storePath with everything in it, so it must be the document's own folder
            // from GetDocumentStoreRootPath.
            return DeleteFolder(storePath);
        }

        /// <summary>
        /// 把存储区中的文档文件（及其缩略图）改为新的文件名
        /// </summary>
        internal static void RenameDocumentFile(string documentId, string oldName, string newName)
        {
            string storePath = GetDocumentStoreRootPath(documentId);
            // Nothing happens for identical names or when the old file is missing. A rename that
            // differs only in letter case passes this check and is carried out.
            if (oldName == newName || !File.Exists(storePath + oldName))
            {
                return;
            }
            try
            {
                // File.Move fails if the target exists, so a file already holding the new name is
                // deleted first. This is skipped for a case-only change, because on a
                // case-insensitive file system the target would be the old file itself.
                if (!string.Equals(oldName, newName, StringComparison.OrdinalIgnoreCase)) DeleteFile(storePath + newName);
                File.Move(storePath + oldName, storePath + newName);
                // The thumbnail sits next to the file, named as the file name plus .thumb, and is
                // renamed the same way.
                if (File.Exists(storePath + oldName + ".thumb"))
                {
                    if (!string.Equals(oldName, newName, StringComparison.OrdinalIgnoreCase)) DeleteFile(storePath + newName + ".thumb");
                    File.Move(storePath + oldName + ".thumb", storePath + newName + ".thumb");
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; if only the thumbnail move fails, the document
                // file keeps its new name.
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.OperateProxy", "FileManager", "RenameDocumentFile", oldName + "->" + newName + "：" + ex.Message);
            }
        }

        private static string CreateFolderPath(string folderPath)
        {
            // A failure is logged inside CreateFolder and ignored here.
            CreateFolder(folderPath);
            return folderPath;
        }

        #endregion
    }
}
