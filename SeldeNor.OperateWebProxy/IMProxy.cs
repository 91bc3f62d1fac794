/*
 * Wraps the instant-messaging calls to the shared web service client `WebServiceProxy.ws`:
 * assigning a chat server, saving and reading chat text, and loading a member's contact list. Each
 * call returns a success flag and may also return an XML string. Methods that get XML turn it into
 * `Member` objects through `Member.GetMemberForXml`. The single-server call returns a
 * `ReturnMessage`. The contact list call returns a bare list or null.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SeldeNor.WebEntity.Services;
using SeldeNor.WebEntity;
using SeldeNor.WebEntity.Member;
using Member = SeldeNor.WebEntity.Member;



namespace SeldeNor.OperateWebProxy
{
    /// <summary>
    /// 新消息代理类
    /// </summary>
    public class IMProxy
    {
        /// <summary>
        ///IM服务器
        /// </summary>
        public static Member.Member IMService;

        /// <summary>
        ///自动分配在线人数最少比例的IM服务器
        /// </summary>
        /// <param name="memberId">用户id</param>
        /// <param name="changeServer">是否换服务器</param>
        /// <returns>
        /// 0:分配成功
        /// -1:没有设置在线比例分配IM服务器
        /// -2:所有IM服务器都不在线
        /// </returns>
        public static ReturnMessage AutoGetIMService(string memberId, int changeServer)
        {
            string xmlStr = string.Empty;
            ReturnMessage returnMessage = new ReturnMessage();
            // The service's bool becomes `returnResult`; the server description arrives as XML in
            // `xmlStr` and the service text lands directly in `returnMessage.Message`.
            returnMessage.returnResult = WebServiceProxy.ws.AutoGetIMService(memberId, changeServer, out xmlStr,out returnMessage.Message);
            // XML is parsed only on success; on failure `returnObject` is not assigned here and
            // only `Message` explains why.
            if (returnMessage.returnResult)
                returnMessage.returnObject = Member.Member.GetMemberForXml(xmlStr);
            return returnMessage;
        }

        /// <summary>
        /// 保存聊天内容
        /// </summary>
        /// <param name="key">Member.ID+"_"+PartnerMember.ID</param>
        /// <param name="newTest">聊天文本</param>
        /// <returns>
        /// 保存成功否
        /// </returns>
        public static bool AddImMsg(string key, string newTest)
        {
            return WebServiceProxy.ws.AddImMsg(key, newTest);
        }

        /// <summary>
        /// 获取聊天内容
        /// </summary>
        /// <param name="key">Member.ID+"_"+PartnerMember.ID</param>
        /// <returns>
        /// 聊天文本
        /// </returns>
        public static string GetImMsg(string key)
        {
            return WebServiceProxy.ws.GetImMsg(key);
        }

        /// <summary>
        /// 获取联系人列表
        /// </summary>
        /// <param name="memberId">用户id</param>
        /// <returns>
        /// 联系人列表
        /// </returns>
        public static List<Member.Member> GetIMLinkManList(string memberId)
        {
            string xmlStr = null;
            ReturnMessage returnMessage = new ReturnMessage();
            // `returnMessage` only collects the out values here; its `Message` is discarded, so
            // callers never see the service's failure text.
            returnMessage.returnResult = WebServiceProxy.ws.GetIMLinkManList(memberId, out xmlStr,out returnMessage.Message);
            XmlDocument doc = new XmlDocument();
            // A failed call and an empty XML reply both fall through to return null rather than an
            // empty list.
            if (returnMessage.returnResult && !string.IsNullOrEmpty(xmlStr))
            {
                // Malformed XML makes `LoadXml` throw, and nothing here catches it.
                doc.LoadXml(xmlStr);
                // Rows are expected under a `root` element as `C_USER/C_ROW`; each matching row
                // becomes one `Member`.
                XmlNodeList nodeList = doc.SelectNodes("root/C_USER/C_ROW");
                // Finding no rows also yields null, so callers must null-check and cannot tell "no
                // contacts" from a failed call.
                if (nodeList == null || nodeList.Count == 0)
                    return null;

                List<Member.Member> list = new List<Member.Member>(nodeList.Count);
                foreach (XmlNode node in nodeList)
                    list.Add(Member.Member.GetMemberForXml(node));
                return list;
            }
            return null;
        }
    }
}
