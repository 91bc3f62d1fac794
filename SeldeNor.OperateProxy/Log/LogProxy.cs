using System.Data;
using SeldeNor.OperateImp;

namespace SeldeNor.OperateProxy.Log
{
    /// <summary>
    /// 文档日志
    /// </summary>
    public class LogProxy
    {
        /// <summary>
        /// 文档的历史记录
        /// </summary>
        public static DataTable GetDocLog(string documentId)
        {
            return new ImpLog().GetDocLog(documentId);
        }
    }
}
