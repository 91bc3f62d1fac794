/*
 * Thin static layer over ImpDocBagOperate for document bags: putting documents in and taking them
 * out, creating, updating and deleting bags, and reading them with or without their documents.
 * Each method builds a new ImpDocBagOperate, so nothing is shared between calls. Write operations
 * turn the data layer's boolean into a ReturnMessage through ReturnMessage.Result, with a failure
 * text naming the bag and, where relevant, the document. Read operations return the entity or list
 * directly.
 */
using System.Collections.Generic;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateImp;

namespace SeldeNor.OperateProxy.FolderAndDocument
{
    /// <summary>
    /// 文档袋操作
    /// </summary>
    public class DocumentBagProxy
    {
        /// <summary>
        /// 把文档放入文档袋
        /// </summary>
        public static ReturnMessage AddDocument(DocumentProperty documentProperty, DocumentBag documentBag)
        {
            // Only the two IDs go to the data layer; the names are used solely to build the
            // failure message.
            return ReturnMessage.Result(new ImpDocBagOperate().AddDocument(documentProperty.ID, documentBag.ID), "把文档“" + documentProperty.Name + "”放入文档袋“" + documentBag.Name + "”失败。");
        }

        /// <summary>
        /// 从文档袋中取出文档（文档本身不删除）
        /// </summary>
        public static ReturnMessage RemoveDocument(DocumentProperty documentProperty, DocumentBag documentBag)
        {
            return ReturnMessage.Result(new ImpDocBagOperate().DeleteDocument(documentProperty.ID, documentBag.ID), "从文档袋“" + documentBag.Name + "”中移除文档“" + documentProperty.Name + "”失败。");
        }

        public static ReturnMessage CreateDocumentBag(DocumentBag documentBag)
        {
            return ReturnMessage.Result(new ImpDocBagOperate().CreateDocumentBag(documentBag), "新建文档袋“" + documentBag.Name + "”失败。");
        }

        public static ReturnMessage UpdateDocumentBag(DocumentBag documentBag)
        {
            return ReturnMessage.Result(new ImpDocBagOperate().UpdateDocumentBag(documentBag), "修改文档袋“" + documentBag.Name + "”失败。");
        }

        public static ReturnMessage DeleteDocumentBag(DocumentBag documentBag)
        {
            // Deletion is by ID alone; Name is read just for the message text.
            return ReturnMessage.Result(new ImpDocBagOperate().DeleteDocumentBag(documentBag.ID), "删除文档袋“" + documentBag.Name + "”失败。");
        }

        public static bool IsExistDocument(string documentId, string docBagId)
        {
            // Takes plain IDs, document first and bag second, in the same order as the data-layer
            // call.
            return new ImpDocBagOperate().IsExistDocument(documentId, docBagId);
        }

        /// <summary>
        /// 读取文档袋及其中的文档
        /// </summary>
        public static DocumentBag GetDocBagInfo(string docBagId)
        {
            return new ImpDocBagOperate().GetDocBagInfo(docBagId);
        }

        /// <summary>
        /// 读取系统文档袋（按其查询语句取文档）
        /// </summary>
        public static DocumentBag GetSystemDocBagInfo(DocumentBag documentBag)
        {
            // The whole bag object is handed over rather than its ID.
            return new ImpDocBagOperate().GetSystemDocBagInfo(documentBag);
        }

        /// <summary>
        /// 按名称读取文档袋（不含文档）
        /// </summary>
        public static DocumentBag GetDocBagInfoNoContainDocs(string name)
        {
            return new ImpDocBagOperate().GetDocBagInfoNoContainDocs(name);
        }

        public static List<DocumentBag> GetAllDocBagInfoNoContainDocs()
        {
            return new ImpDocBagOperate().GetAllDocBagInfoNoContainDocs();
        }

        public static List<DocumentBag> GetAllUserDefineDocBagInfoNoContainDocs()
        {
            return new ImpDocBagOperate().GetAllUserDefineDocBagInfoNoContainDocs();
        }
    }
}
