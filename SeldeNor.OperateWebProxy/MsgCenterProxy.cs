using System.Data;
using SeldeNor.WebEntity.Member;
using SeldeNor.WebEntity;
using SeldeNor.WebEntity.Services;

namespace SeldeNor.OperateWebProxy
{
    /// <summary>
    /// 消息中心代理类
    /// </summary>
    public class MsgCenterProxy
    {
        /// <summary>
        /// 获取视图行
        /// </summary>
        /// <param name="whereText">where条件</param>
        /// <param name="orderText">where order条件</param>
        /// <returns></returns>
        public static DataTable GetMsgCenterViewList(string whereText, string orderText)
        {
            // Both texts are forwarded to the web service exactly as given; this proxy adds no
            // checking of its own.
            return WebServiceProxy.ws.GetMsgCenterViewList(whereText, orderText);
        }
    }
}
