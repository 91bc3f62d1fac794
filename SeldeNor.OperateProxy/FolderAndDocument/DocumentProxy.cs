/*
 * Static facade over ImpDocOperate for document records: each method creates a fresh
 * ImpDocOperate, forwards the call, and where needed wraps the boolean outcome in a ReturnMessage.
 * Update and check-in also keep the stored document file in step with the record. After the
 * database change succeeds, they rename the file through FileManager from the name computed before
 * the change to the name computed after it. The full-text abstract is read with a direct query
 * through DataBaseProxy instead of ImpDocOperate.
 */
using System;
using System.Data;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateImp;
using SeldeNor.OperateProxy.DataBase;

namespace SeldeNor.OperateProxy.FolderAndDocument
{
    /// <summary>
    /// 文档操作
    /// </summary>
    public class DocumentProxy
    {
        /// <summary>
        /// Reads the stored record for one ID; UpdateDocumentInfo uses it to capture the values
        /// from before the update.
        /// </summary>
        public static DocumentProperty GetDocumentProperty(string documentId)
        {
            return new ImpDocOperate().GetDocumentInfo(documentId);
        }

        /// <summary>
        /// 读取文档（带所属目录ID）
        /// </summary>
        public static DocumentProperty GetDocumentInfoHasParentID(string documentId)
        {
            return new ImpDocOperate().GetDocumentInfoHasParentID(documentId);
        }

        /// <summary>
        /// 修改文档信息；文档文件以文档名命名时，改名后的文件一并改名
        /// </summary>
        public static ReturnMessage UpdateDocumentInfo(DocumentProperty documentProperty)
        {
            // The stored record is read before the update so that the file name derived from the
            // old values is still available for the rename.
            DocumentProperty oldDocument = GetDocumentProperty(documentProperty.ID);
            if (!new ImpDocOperate().UpdateDocumentInfo(documentProperty))
            {
                return ReturnMessage.Result(false, "修改文档“" + documentProperty.Name + "”的信息失败。");
            }
            // When no prior record was found, the rename is skipped. A failed update has already
            // returned, so the file is renamed only after the record has changed.
            if (oldDocument != null)
            {
                FileManager.RenameDocumentFile(documentProperty.ID, FileManager.GetDocumentName(oldDocument), FileManager.GetDocumentName(documentProperty));
            }
            return ReturnMessage.Result(true, "");
        }

        /// <summary>
        /// 签入文档：调用者已把新文件复制到文档文件处，这里登记新版本，并把文件改为新版本的文件名
        /// </summary>
        public static ReturnMessage CheckInDocument(FileVersionProperty fileVersionProperty, DocumentProperty documentProperty)
        {
            if (!new ImpDocOperate().CheckInDocument(fileVersionProperty))
            {
                return ReturnMessage.Result(false, "文档“" + documentProperty.Name + "”签入失败。");
            }
            // The old name must be taken before the three fields below are overwritten, because
            // the new name is computed from the same object. The caller's documentProperty is
            // modified in place.
            string oldName = FileManager.GetDocumentName(documentProperty);
            documentProperty.CurrentVerID = fileVersionProperty.ID;
            documentProperty.DocumentType = fileVersionProperty.FileType;
            documentProperty.Size = fileVersionProperty.Size;
            // The thumbnail stored under the old name (store root path, then the name, then
            // ".thumb") is deleted before the file takes the new name.
            FileManager.DeleteFile(FileManager.GetDocumentStoreRootPath(documentProperty) + oldName + ".thumb");
            FileManager.RenameDocumentFile(documentProperty.ID, oldName, FileManager.GetDocumentName(documentProperty));
            return ReturnMessage.Result(true, "");
        }

        /// <summary>
        /// 签出文档
        /// </summary>
        public static ReturnMessage CheckOutDocument(DocumentProperty documentProperty)
        {
            // The boolean from ImpDocOperate becomes the result, and the failure text is passed
            // along whatever the outcome.
            return ReturnMessage.Result(new ImpDocOperate().CheckOutDocument(documentProperty.ID), "文档“" + documentProperty.Name + "”签出失败。");
        }

        /// <summary>
        /// 撤销签出文档
        /// </summary>
        public static bool UndoCheckOutDocument(DocumentProperty documentProperty)
        {
            return new ImpDocOperate().UndoCheckOutDocument(documentProperty.ID);
        }

        public static void AddDocumentReadNums(DocumentProperty documentProperty)
        {
            new ImpDocOperate().AddDocumentReadNums(documentProperty.ID);
            // The read count is increased before an object log entry with the text "打开文档" is
            // written for the same document ID.
            Log.LogProxy.AddObjectLog(documentProperty.ID, "打开文档");
        }

        /// <summary>
        /// 标记（1）或取消标记（0）文档
        /// </summary>
        public static bool FlagRedDocument(string documentId, int colorValue)
        {
            return new ImpDocOperate().UpdateDocColorValue(documentId, colorValue);
        }

        public static bool UpdateDocumentSortIndex(string documentId, int sortIndex)
        {
            return new ImpDocOperate().UpdateDocSortIndex(documentId, sortIndex);
        }

        public static long GetDocumentCount()
        {
            return new ImpDocOperate().GetDocumentCount();
        }

        /// <summary>
        /// 删除数据库中的全部文档（存储区中的文件由调用者清除）
        /// </summary>
        public static bool DeleteAllDocumentFromDB()
        {
            return new ImpDocOperate().DeleteAllDocument();
        }

        /// <summary>
        /// 已入库文件的总大小（M）
        /// </summary>
        public static long GetAllFileSize()
        {
            // Integer division truncates: a total of 5,000,000 yields 4, and anything under
            // 1,048,576 yields 0.
            return new ImpDocOperate().GetAllFileSize() / (1024 * 1024);
        }

        /// <summary>
        /// 在全文索引中登记文档：valid 为 false 时文档需要重新索引
        /// </summary>
        public static void ModifyFullIndex(DocumentProperty documentProperty, bool valid)
        {
            // The flag is stored as 1 when valid and 0 when the document needs reindexing.
            new ImpDocOperate().AddFullIndex(documentProperty, valid ? 1 : 0);
        }

        /// <summary>
        /// 全文索引中记录的文档内容摘要，没有时返回空串
        /// </summary>
        public static string GetFullTextAbstract(DocumentProperty documentProperty)
        {
            // Single quotes in the ID are doubled, so an ID a'b appears as 'a''b' inside the
            // literal. Only the first column of the first row is read.
            DataTable table = DataBaseProxy.SelectTable("select wzh_sWZNR from FullIndex where wzh_sDocumentID='" + documentProperty.ID.Replace("'", "''") + "'");
            // A null table and an empty result both give an empty string.
            if (table == null || table.Rows.Count == 0)
            {
                return "";
            }
            return Convert.ToString(table.Rows[0][0]);
        }
    }
}
