/*
 * Runs a console walk-through of the web proxies. It posts a question and lists matching ones,
 * then appends a chat message and reads it back along with one receiver's message-centre entries.
 * Finally it tries a log-on, printing each result along the way.
 */
using System;
using System.Data;
using SeldeNor.WebEntity;
using SeldeNor.WebEntity.Services;

namespace SeldeNor.OperateWebProxy.Example
{
    /// <summary>
    /// 示例：提问咨询并列出、发送并读取即时消息、尝试登录
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // An optional first argument replaces the service URL before any call.
            if (args.Length > 0)
                WebServiceProxy.ws.Url = args[0];
            Console.WriteLine("Web服务：" + WebServiceProxy.ws.Url);

            ReturnMessage rm = NewsProxy.NewAsk(new Ask { Title = "如何备份数据？", Content = "数据管理工具的备份文件放在哪里？" }, new ReplyAsk());
            Console.WriteLine("提问咨询：{0} {1}", rm.returnResult, rm.Message);
            foreach (DataRow row in NewsProxy.GetAskViewList("C_TITLE LIKE '%备份%'", "C_TIME DESC").Rows)
                Console.WriteLine("  咨询 {0}：{1} — {2}", row["C_ID"], row["C_TITLE"], row["C_CONTENT"]);

            // The chat key joins two member IDs with an underscore, giving "1001_1002", and the
            // same key reads the text back.
            string key = "1001" + "_" + "1002";
            IMProxy.AddImMsg(key, "你好，文档已上传。\r\n");
            Console.WriteLine("聊天内容：" + IMProxy.GetImMsg(key).TrimEnd());
            foreach (DataRow row in MsgCenterProxy.GetMsgCenterViewList("C_RECEIVE_ID = '1002'", "C_TIME").Rows)
                Console.WriteLine("  消息中心 {0} → {1}：{2}", row["C_SEND_ID"], row["C_RECEIVE_ID"], row["C_CONTENT"].ToString().TrimEnd());

            rm = MemberProxy.LogonSystem("admin", "admin", "SN-0000");
            Console.WriteLine("登录：{0} {1}", rm.returnResult, rm.Message);
        }
    }
}
