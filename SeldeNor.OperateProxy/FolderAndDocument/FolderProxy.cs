/*
 * Static folder operations, each on a fresh ImpFolderOperate: reading, creating, updating, moving,
 * counting, flagging and ordering folders. DeleteFolder recurses into subfolders and removes each
 * folder's documents through FolderDocumentProxy before deleting the folder record, so stored
 * files go with them. CopyFolder duplicates only one level plus its index template through
 * ObjectIndexTemplateProxy, leaving the contents to the caller.
 */
using System;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateImp;
using SeldeNor.OperateProxy.Template;

namespace SeldeNor.OperateProxy.FolderAndDocument
{
    /// <summary>
    /// 目录操作
    /// </summary>
    public class FolderProxy
    {
        /// <summary>
        /// 读取目录及其下级目录
        /// </summary>
        public static FolderProperty GetFolderProperty(string folderId)
        {
            return GetFolderProperty(folderId, enmFolderSort.Default);
        }

        public static FolderProperty GetFolderProperty(string folderId, enmFolderSort folderSort)
        {
            return new ImpFolderOperate().GetFolderInfo(folderId, folderSort);
        }

        public static ReturnMessage CreateFolder(FolderProperty folderProperty)
        {
            ReturnMessage returnMessage = ReturnMessage.Result(new ImpFolderOperate().CreateFolder(folderProperty), "创建目录“" + folderProperty.Name + "”失败。");
            // ReturnObject is set to the same folder object whether or not creation succeeded.
            returnMessage.ReturnObject = folderProperty;
            return returnMessage;
        }

        public static ReturnMessage UpdateFolder(FolderProperty folderProperty)
        {
            ReturnMessage returnMessage = ReturnMessage.Result(new ImpFolderOperate().UpdateFolder(folderProperty), "修改目录“" + folderProperty.Name + "”失败。");
            returnMessage.ReturnObject = folderProperty;
            return returnMessage;
        }

        /// <summary>
        /// 删除目录：先删除各级下级目录，再删除目录中的文档（连同存储区中的文件）和目录本身
        /// </summary>
        public static ReturnMessage DeleteFolder(FolderProperty folderProperty)
        {
            try
            {
                // The folder is reloaded by ID so its subfolder list comes from the database
                // rather than from the caller's object.
                FolderProperty folder = GetFolderProperty(folderProperty.ID);
                // A null reload skips the loop; subfolders are deleted depth-first, each one
                // completely before the next.
                for (int i = 0; folder != null && i < folder.SubFoldersCount; i++)
                {
                    ReturnMessage subMessage = DeleteFolder(folder[i]);
                    if (!subMessage.ReturnResult)
                    {
                        // The first failure stops the whole delete; subfolders already removed
                        // stay removed and this folder is left in place.
                        return subMessage;
                    }
                }
                FolderDocumentProperty folderDocument = FolderDocumentProxy.GetFolderDocument(folderProperty.ID);
                // Documents are deleted only when there are any, through FolderDocumentProxy so
                // that their stored files are removed as well.
                if (folderDocument != null && folderDocument.DocumentsCount > 0)
                {
                    ReturnMessage docMessage = FolderDocumentProxy.DeleteAllDocument(folderDocument);
                    if (!docMessage.ReturnResult)
                    {
                        return docMessage;
                    }
                }
                // The folder record goes last, after its subfolders and documents are gone.
                return ReturnMessage.Result(new ImpFolderOperate().DeleteFolder(folderProperty.ID), "删除目录“" + folderProperty.Name + "”失败。");
            }
            catch (Exception ex)
            {
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.OperateProxy", "FolderProxy", "DeleteFolder", ex.Message);
                return ReturnMessage.Result(false, "删除目录“" + folderProperty.Name + "”出错：" + ex.Message);
            }
        }

        /// <summary>
        /// 删除数据库中的所有目录
        /// </summary>
        public static bool DeleteAllFolderFromDB()
        {
            return new ImpFolderOperate().DeleteAllFolder();
        }

        /// <summary>
        /// 把目录移到新的上级目录下
        /// </summary>
        public static ReturnMessage MoveFolder(FolderProperty movedFolder, FolderProperty parentFolder)
        {
            return ReturnMessage.Result(new ImpFolderOperate().MoveFolder(movedFolder.ID, parentFolder.ID), "移动目录“" + movedFolder.Name + "”失败。");
        }

        /// <summary>
        /// 在目标目录下建立源目录的副本（只复制目录本身及其索引模板，目录中的文档与下级目录由调用者逐个复制），
        /// 新目录放在 ReturnObject 中返回
        /// </summary>
        public static ReturnMessage CopyFolder(FolderProperty sourceFolder, FolderProperty targetFolder)
        {
            // The copy is a new object rather than a clone of the source's ID; only the listed
            // descriptive fields carry over, and the parent becomes the target folder.
            FolderProperty newFolder = new FolderProperty();
            newFolder.Name = sourceFolder.Name;
            newFolder.Description = sourceFolder.Description;
            newFolder.CreateUser = sourceFolder.CreateUser;
            newFolder.ObjectType = sourceFolder.ObjectType;
            newFolder.SortIndex = sourceFolder.SortIndex;
            newFolder.ColorValue = sourceFolder.ColorValue;
            newFolder.ParentID = targetFolder.ID;
            // The path is the target's path plus a backslash and the name, so target \Projects
            // with name Plans gives \Projects\Plans.
            newFolder.FolderPath = targetFolder.FolderPath + @"\" + newFolder.Name;
            ReturnMessage returnMessage = CreateFolder(newFolder);
            // The index template is copied only when the folder record was created.
            if (returnMessage.ReturnResult)
            {
                ObjectIndexTemplateProxy.CopyObjectIndexTemplate(sourceFolder.ID, newFolder.ID);
            }
            return returnMessage;
        }

        public static int GetFolderCount()
        {
            return new ImpFolderOperate().GetFolderCount();
        }

        public static long GetSubFolderCount(string folderId)
        {
            return new ImpFolderOperate().GetSubFolderCount(folderId);
        }

        /// <summary>
        /// 由目录名称及上级目录取目录ID，没有时返回空串
        /// </summary>
        public static string GetFolderIDForName(string folderName, string parentId)
        {
            // The data-layer method takes the parent ID first, so the arguments are passed in the
            // reverse of this method's order.
            return new ImpFolderOperate().GetFolderIDForName(parentId, folderName);
        }

        /// <summary>
        /// 标记（1）或取消标记（0）目录
        /// </summary>
        public static bool FlagRedFolder(string folderId, int colorValue)
        {
            // Returns the data layer's boolean directly rather than a ReturnMessage.
            return new ImpFolderOperate().UpdateFoderColorValue(folderId, colorValue);
        }

        public static bool UpdateFoderSortIndex(string folderId, int sortIndex)
        {
            return new ImpFolderOperate().UpdateFoderSortIndex(folderId, sortIndex);
        }
    }
}
