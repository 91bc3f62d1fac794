/*
 * Reads and writes per-document operation history through ImpLog. Writing stamps each entry with a
 * new GUID, the logged-on user's ID and name, and this machine's host name and IP. Any failure is
 * caught and sent to the error log file, so callers never see an exception from logging.
 */
using System;
using System.Data;
using System.Net;
using SeldeNor.Entity.UserAndGroup;
using SeldeNor.OperateImp;
using SeldeNor.OperateProxy.UserAndGroup;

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

        /// <summary>
        /// 记下对文档的一次操作（操作者为当前登录的用户，连同本机名称与地址）
        /// </summary>
        public static void AddObjectLog(string documentId, string operation)
        {
            try
            {
                // With no logged-on user, a User built from an empty string supplies the ID and
                // name, so the insert is still attempted.
                User user = UserProxy.LogonedUser ?? new User("");
                new ImpLog().InsertObjectLog(Guid.NewGuid().ToString(), documentId, operation, user.ID, user.Name, Dns.GetHostName(),
                    SeldeNor.Utility.SystemAndNet.GetLocalHostIP());
            }
            catch (Exception ex)
            {
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.OperateProxy", "LogProxy", "AddObjectLog", ex.Message);
            }
        }
    }
}
