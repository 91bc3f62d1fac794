using System.Data;
using SeldeNor.WebEntity.Services;

namespace SeldeNor.OperateWebProxy
{
    /// <summary>
    /// 企业情报代理类
    /// </summary>
    public class CmpInformProxy
    {
        /// <summary>
        /// 获取视图行
        /// </summary>
        /// <param name="whereText">where条件</param>
        /// <param name="orderText">where order条件</param>
        /// <returns></returns>
        public static DataTable GetInformViewList(string whereText, string orderText)
        {
            // Both texts are forwarded to the web service exactly as given; this proxy adds no
            // checking of its own.
            return WebServiceProxy.ws.GetInformViewList(whereText, orderText);
        }
    }
}
