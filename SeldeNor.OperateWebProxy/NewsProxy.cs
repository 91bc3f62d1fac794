using SeldeNor.WebEntity.Services;
using SeldeNor.WebEntity;
using System.Data;


namespace SeldeNor.OperateWebProxy
{
    /// <summary>
    /// 新闻代理类
    /// </summary>
    public class NewsProxy
    {
        /// <summary>
        /// 获得咨询分类列表
        /// </summary>
        /// <returns>
        /// 咨询分类列表
        /// </returns>
        public static DataTable GeAskReplyTypeList()
        {
            return WebServiceProxy.ws.GeAskReplyTypeList();
        }

        /// <summary>
        /// 提问咨询
        /// </summary>
        /// <param name="ask">咨询对象</param>
        /// <param name="replyAsk">咨询回复对象</param>
        /// <returns>
        /// 0:提问咨询成功
        /// </returns>
        public static ReturnMessage NewAsk(Ask ask,ReplyAsk replyAsk)
        {
            ReturnMessage returnMessage = new ReturnMessage();
            // If either object is null, nothing is sent and the message is returned as freshly
            // constructed.
            if (ask != null && replyAsk != null)
                returnMessage.returnResult = WebServiceProxy.ws.NewAsk(ask.ToXML(),replyAsk.ToXML(), out returnMessage.Message);
            return returnMessage;
        }

        /// <summary>
        /// 获取视图行
        /// </summary>
        /// <param name="whereText">where条件</param>
        /// <param name="orderText">where order条件</param>
        /// <returns></returns>
        public static DataTable GetAskViewList(string whereText, string orderText)
        {
            // Both texts are forwarded to the service unchanged.
            return WebServiceProxy.ws.GetAskViewList(whereText, orderText);
        }

        /// <summary>
        /// 得到意见咨询记录集列表
        /// </summary>
        /// <param name="whereText">where条件</param>
        /// <returns></returns>
        public static DataSet GetAskList(string whereText)
        {
            // Unlike the view lists, this returns a whole DataSet rather than one DataTable.
            return WebServiceProxy.ws.GetAskList(whereText);
        }
    }
}
