/*
 * Static entry points for saved web-page documents, where each call creates a new
 * ImpHTMLDocOperate and forwards to its method of the same name. Add and update turn its boolean
 * into a ReturnMessage whose failure text names the document. Delete returns the raw boolean, and
 * the list and read-count calls pass straight through.
 */
using System.Collections.Generic;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateImp;

namespace SeldeNor.OperateProxy.FolderAndDocument
{
    /// <summary>
    /// 网页文档（收藏的网址）操作
    /// </summary>
    public class HTMLDocumentProxy
    {
        public static ReturnMessage AddHTMLDocumentInfo(HTMLDocumentProperty htmlDocumentProperty)
        {
            // The failure text is built after the add call returns, whether or not it failed, so
            // the argument's Name is read in every case.
            return ReturnMessage.Result(new ImpHTMLDocOperate().AddHTMLDocumentInfo(htmlDocumentProperty), "增加网页文档“" + htmlDocumentProperty.Name + "”失败。");
        }

        public static ReturnMessage UpdateHTMLDocumentInfo(HTMLDocumentProperty htmlDocumentProperty)
        {
            return ReturnMessage.Result(new ImpHTMLDocOperate().UpdateHTMLDocumentInfo(htmlDocumentProperty), "修改网页文档“" + htmlDocumentProperty.Name + "”失败。");
        }

        public static bool DeleteHTMLDocument(string id)
        {
            return new ImpHTMLDocOperate().DeleteHTMLDocument(id);
        }

        /// <summary>
        /// 读取全部网页文档，没有时返回 null
        /// </summary>
        public static List<HTMLDocumentProperty> GetAllHTMLDocumentInfo()
        {
            return new ImpHTMLDocOperate().GetAllHTMLDocumentInfo();
        }

        /// <summary>
        /// 网页文档的阅读次数加一
        /// </summary>
        public static void AddReadNums(string id)
        {
            new ImpHTMLDocOperate().AddReadNums(id);
        }
    }
}
