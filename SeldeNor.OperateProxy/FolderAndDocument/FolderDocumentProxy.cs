/*
 * Keeps documents on disk and in the database in step: each document's files live in a folder
 * named by its ID under the store area's default path, and create, copy and delete change that
 * folder together with the record. Every creation path ends in StoreDocument, which copies the
 * files first, writes the record second, and deletes the document's folder when a copy or the
 * record write fails. Copying rewrites IDs inside file names, and deletion removes records before
 * files. AutoCommitWindowsSaveFolder feeds loose quick-save files through the same creation path.
 */
using System;
using System.IO;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.ObjectStoreArea;
using SeldeNor.OperateImp;
using SeldeNor.OperateProxy.Template;

namespace SeldeNor.OperateProxy.FolderAndDocument
{
    /// <summary>
    /// 目录中的文档：新建、复制、移动、删除（数据库记录连同存储区中的文档文件）
    /// </summary>
    public class FolderDocumentProxy
    {
        /// <summary>
        /// 读取目录及其中的文档
        /// </summary>
        public static FolderDocumentProperty GetFolderDocument(string folderId)
        {
            return GetFolderDocument(folderId, enmFolderSort.Default);
        }

        public static FolderDocumentProperty GetFolderDocument(string folderId, enmFolderSort docSort)
        {
            return new ImpFolderDocOperate().GetFolderDocInfo(folderId, docSort);
        }

        /// <summary>
        /// 把文件存入存储区并在目录中建立文档
        /// </summary>
        /// <param name="sourceFile">要存入的文件</param>
        /// <param name="isFirst">批量存入时的第一个文档：先建立存储区目录</param>
        public static ReturnMessage CreateNewDocument(string sourceFile, DocumentProperty documentProperty, ObjectStoreArea objectStoreArea, bool isFirst)
        {
            // The target folder is the area's default store path plus the document ID, and the
            // file name inside it comes from FileManager.GetDocumentName for that folder.
            string storePath = Path.Combine(FileManager.GetDocumentDefaultStorePath(objectStoreArea), documentProperty.ID);
            string targetFile = Path.Combine(storePath, FileManager.GetDocumentName(storePath, documentProperty));
            // isFirst becomes StoreDocument's createStorePath, so in a batch only the first
            // document creates the area's store path.
            return StoreDocument(new string[] { sourceFile }, new string[] { targetFile }, documentProperty, objectStoreArea, isFirst);
        }

        /// <summary>
        /// 把临时文件区中的文档（及其缩略图）存入存储区并在目录中建立文档，成功后清除临时文件
        /// </summary>
        public static ReturnMessage CreateNewDocument(DocumentProperty documentProperty, ObjectStoreArea objectStoreArea, bool isFirst)
        {
            string tempFile = FileManager.GetTempDocumentsPath(documentProperty);
            string storePath = Path.Combine(FileManager.GetDocumentDefaultStorePath(objectStoreArea), documentProperty.ID);
            string targetFile = Path.Combine(storePath, FileManager.GetDocumentName(storePath, documentProperty));
            string[] sourcePaths = { tempFile };
            string[] targetPaths = { targetFile };
            // A thumbnail is optional: when a file with the same name plus .thumb exists, it is
            // stored alongside under the matching target name; otherwise only the document file is
            // copied.
            if (File.Exists(tempFile + ".thumb"))
            {
                sourcePaths = new string[] { tempFile, tempFile + ".thumb" };
                targetPaths = new string[] { targetFile, targetFile + ".thumb" };
            }
            ReturnMessage returnMessage = StoreDocument(sourcePaths, targetPaths, documentProperty, objectStoreArea, isFirst);
            // Temporary files are deleted only after full success; on failure they remain in the
            // temporary area.
            if (returnMessage.ReturnResult)
            {
                foreach (string path in sourcePaths)
                {
                    FileManager.DeleteFile(path);
                }
            }
            return returnMessage;
        }

        /// <summary>
        /// 把扫描文档的各个文件（索引、缩略图、各页图像）存入存储区并在目录中建立文档
        /// </summary>
        public static ReturnMessage CreateScanDocument(string[] sourcePaths, string[] targetPaths, DocumentProperty documentProperty, ObjectStoreArea objectStoreArea)
        {
            return StoreDocument(sourcePaths, targetPaths, documentProperty, objectStoreArea, true);
        }

        /// <summary>
        /// sourcePaths and targetPaths are paired by index, so targetPaths needs at least as many
        /// entries as sourcePaths.
        /// </summary>
        private static ReturnMessage StoreDocument(string[] sourcePaths, string[] targetPaths, DocumentProperty documentProperty, ObjectStoreArea objectStoreArea, bool createStorePath)
        {
            string storePath = Path.Combine(FileManager.GetDocumentDefaultStorePath(objectStoreArea), documentProperty.ID);
            ReturnMessage returnMessage = new ReturnMessage();
            try
            {
                // Only the area's default store path is created here, not the per-document folder
                // in storePath.
                if (createStorePath)
                {
                    FileManager.CreateFolder(FileManager.GetDocumentDefaultStorePath(objectStoreArea));
                }
                for (int i = 0; i < sourcePaths.Length; i++)
                {
                    // Each copy result replaces returnMessage, so on success the method returns
                    // the last copy's message with ReturnObject set.
                    returnMessage = FileManager.CopyFile(sourcePaths[i], targetPaths[i]);
                    if (!returnMessage.ReturnResult)
                    {
                        // A failed copy removes the whole per-document folder, including files
                        // copied earlier in the loop, before any record is written.
                        FileManager.DeleteFolder(storePath);
                        return returnMessage;
                    }
                }
                // The record is written only after every file is in place; if that fails, the
                // copied files are removed again.
                if (!new ImpFolderDocOperate().CreateNewDocument(documentProperty, objectStoreArea))
                {
                    FileManager.DeleteFolder(storePath);
                    return ReturnMessage.Result(false, "保存文档“" + documentProperty.Name + "”的信息失败。");
                }
                if (documentProperty.IndexTemplate != null)
                {
                    ObjectIndexTemplateProxy.CreateIndexTemplate(documentProperty.ID, documentProperty.IndexTemplate);
                }
                returnMessage.ReturnObject = documentProperty;
                Log.LogProxy.AddObjectLog(documentProperty.ID, "存入文档");
            }
            catch (Exception ex)
            {
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.OperateProxy", "FolderDocumentProxy", "CreateNewDocument", ex.Message);
                // Any exception inside the try also removes the document's folder and becomes a
                // failure message with the exception text; the log entry names CreateNewDocument
                // for every caller.
                FileManager.DeleteFolder(storePath);
                returnMessage = ReturnMessage.Result(false, "保存文档“" + documentProperty.Name + "”出错：" + ex.Message);
            }
            return returnMessage;
        }

        /// <summary>
        /// 把文档复制到目标目录：新文档有自己的ID与版本，存储区中的文件一并复制，新文档放在 ReturnObject 中返回
        /// </summary>
        public static ReturnMessage CopyDocument(FolderProperty sourceFolder, DocumentProperty documentProperty, FolderProperty targetFolder)
        {
            // The copy starts from the source's properties, then gets a fresh version ID from
            // BaseObject.GetNewObjectID and the target folder as parent.
            DocumentProperty newDocument = new DocumentProperty(documentProperty);
            newDocument.CurrentVerID = SeldeNor.Entity.BaseObject.GetNewObjectID();
            newDocument.ParentID = targetFolder.ID;
            // Both roots are looked up by document ID, so the copy's files go to a separate folder
            // named by newDocument.ID.
            string sourceRoot = FileManager.GetDocumentStoreRootPath(documentProperty.ID);
            string targetRoot = FileManager.GetDocumentStoreRootPath(newDocument.ID);
            try
            {
                // When the source has no file folder, nothing is copied but the database copy
                // still goes ahead.
                if (Directory.Exists(sourceRoot))
                {
                    foreach (string file in Directory.GetFiles(sourceRoot))
                    {
                        // Every occurrence of the old document ID, and then of the old version ID,
                        // in a file name is replaced; with IDs D1 to D2 and versions V1 to V7,
                        // D1_V1.pdf becomes D2_V7.pdf.
                        string name = Path.GetFileName(file).Replace(documentProperty.ID, newDocument.ID);
                        // The guard matters because string.Replace throws when the value to
                        // replace is empty.
                        if (!string.IsNullOrEmpty(documentProperty.CurrentVerID))
                        {
                            name = name.Replace(documentProperty.CurrentVerID, newDocument.CurrentVerID);
                        }
                        ReturnMessage copyMessage = FileManager.CopyFile(file, Path.Combine(targetRoot, name));
                        if (!copyMessage.ReturnResult)
                        {
                            // A failed copy removes the partly filled target folder, so no files
                            // remain for the new ID.
                            FileManager.DeleteFolder(targetRoot);
                            return copyMessage;
                        }
                    }
                }
                string newFileName = FileManager.GetDocumentName(targetRoot, newDocument);
                if (!new ImpFolderDocOperate().CopyDocument(documentProperty.ID, targetFolder.ID, newDocument.ID, newDocument.CurrentVerID, documentProperty.Title, newFileName))
                {
                    FileManager.DeleteFolder(targetRoot);
                    return ReturnMessage.Result(false, "复制文档“" + documentProperty.Name + "”失败。");
                }
                // The index template is copied only after the new record exists; ReturnObject then
                // carries the new document for the caller.
                ObjectIndexTemplateProxy.CopyObjectIndexTemplate(documentProperty.ID, newDocument.ID);
                ReturnMessage returnMessage = ReturnMessage.Result(true, "");
                returnMessage.ReturnObject = newDocument;
                return returnMessage;
            }
            catch (Exception ex)
            {
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.OperateProxy", "FolderDocumentProxy", "CopyDocument", ex.Message);
                FileManager.DeleteFolder(targetRoot);
                return ReturnMessage.Result(false, "复制文档“" + documentProperty.Name + "”出错：" + ex.Message);
            }
        }

        /// <summary>
        /// 把文档移到目标目录（存储区中的文件按文档ID存放，不随目录移动）
        /// </summary>
        public static ReturnMessage MoveDocument(FolderProperty sourceFolder, DocumentProperty documentProperty, FolderProperty targetFolder)
        {
            return ReturnMessage.Result(new ImpFolderDocOperate().MoveDocument(documentProperty.ID, targetFolder.ID), "移动文档“" + documentProperty.Name + "”失败。");
        }

        /// <summary>
        /// 在目标目录中建立文档的链接（文档与其文件不复制）
        /// </summary>
        public static ReturnMessage LinkDocument(DocumentProperty documentProperty, FolderProperty targetFolder)
        {
            // Only a database link is created. For that reason DeleteDocument and
            // DeleteAllDocument check IsDocumentLink before touching any files.
            return ReturnMessage.Result(new ImpFolderDocOperate().LinkDocument(documentProperty.ID, targetFolder.ID), "建立文档“" + documentProperty.Name + "”的链接失败。");
        }

        /// <summary>
        /// 删除目录中的文档：链接只去掉链接，文档连同存储区中的文件一起删除
        /// </summary>
        public static ReturnMessage DeleteDocument(DocumentProperty documentProperty, FolderDocumentProperty folderDocumentProperty)
        {
            ImpFolderDocOperate impFolderDocOperate = new ImpFolderDocOperate();
            if (documentProperty.IsDocumentLink)
            {
                // A link is removed using the document ID together with this folder's ID, leaving
                // the document and its files intact.
                return ReturnMessage.Result(impFolderDocOperate.DeleteDocumentLink(documentProperty.ID, folderDocumentProperty.ID), "删除文档链接“" + documentProperty.Name + "”失败。");
            }
            // The record goes first; if it cannot be deleted the files are kept, so this failure
            // never leaves a record without its files.
            if (!impFolderDocOperate.DeleteDocument(documentProperty.ID))
            {
                return ReturnMessage.Result(false, "删除文档“" + documentProperty.Name + "”失败。");
            }
            // The result of the folder deletion is not checked; once the record is gone the call
            // reports success.
            FileManager.DeleteFolder(FileManager.GetDocumentStoreRootPath(documentProperty.ID));
            return ReturnMessage.Result(true, "");
        }

        /// <summary>
        /// 删除目录中的全部文档及其在存储区中的文件
        /// </summary>
        public static ReturnMessage DeleteAllDocument(FolderDocumentProperty folderDocumentProperty)
        {
            // All records of the folder are deleted in one data-layer call, and then the in-memory
            // list decides which file folders to remove.
            if (!new ImpFolderDocOperate().DeleteAllDocument(folderDocumentProperty.ID))
            {
                return ReturnMessage.Result(false, "删除目录“" + folderDocumentProperty.Name + "”中的文档失败。");
            }
            for (int i = 0; i < folderDocumentProperty.DocumentsCount; i++)
            {
                // Linked entries are skipped because their files belong to a document kept in
                // another folder.
                if (!folderDocumentProperty[i].IsDocumentLink)
                {
                    FileManager.DeleteFolder(FileManager.GetDocumentStoreRootPath(folderDocumentProperty[i].ID));
                }
            }
            return ReturnMessage.Result(true, "");
        }

        public static long GetDocumentCount(string folderId)
        {
            return new ImpFolderDocOperate().GetDocumentCount(folderId);
        }

        /// <summary>
        /// 共享的目录与文档数
        /// </summary>
        public static long GetFolderDocumentCount()
        {
            return new ImpFolderDocOperate().GetFolderDocumentCount();
        }

        /// <summary>
        /// 把快存文件夹中的文件存入系统的“Windows快存”目录
        /// </summary>
        public static void AutoCommitWindowsSaveFolder()
        {
            string saveFolder = FileManager.WindowsSynorixSaveFolder_Services;
            if (!Directory.Exists(saveFolder))
            {
                return;
            }
            // Every file goes to the default store area, fetched once for the whole run.
            ObjectStoreArea objectStoreArea = ObjectStoreAreaProxy.GetDefaultObjectStoreArea();
            // isFirst is cleared after the first processed file whether or not that file
            // succeeded, so the store path is created at most once per run.
            bool isFirst = true;
            foreach (string file in Directory.GetFiles(saveFolder))
            {
                // Lower-casing makes the desktop.ini and desktop.ico check case-insensitive; those
                // shell files stay where they are.
                string fileName = Path.GetFileName(file).ToLower();
                if (fileName == "desktop.ini" || fileName == "desktop.ico")
                {
                    continue;
                }
                FileInfo fileInfo = new FileInfo(file);
                DocumentProperty documentProperty = new DocumentProperty();
                documentProperty.Name = Path.GetFileNameWithoutExtension(file);
                documentProperty.Title = documentProperty.Name;
                // FileInfo.Extension includes the leading dot, so report.pdf gets type .pdf and
                // name report; Size below is the byte count as text.
                documentProperty.DocumentType = fileInfo.Extension;
                documentProperty.Size = fileInfo.Length.ToString();
                documentProperty.CreateDate = fileInfo.CreationTime;
                documentProperty.ParentID = WindowsSaveFolderID;
                ReturnMessage returnMessage = CreateNewDocument(file, documentProperty, objectStoreArea, isFirst);
                isFirst = false;
                // The source file is deleted only on success; a failed file stays in the
                // quick-save folder and its error is logged.
                if (returnMessage.ReturnResult)
                {
                    FileManager.DeleteFile(file);
                }
                else
                {
                    SeldeNor.Utility.Log.AddErrorLog("SeldeNor.OperateProxy", "FolderDocumentProxy", "AutoCommitWindowsSaveFolder", returnMessage.Message);
                }
            }
        }

        /// <summary>
        /// 系统建立的“Windows快存”目录的ID
        /// </summary>
        private const string WindowsSaveFolderID = "windows-save-tempfolder";
    }
}
