/*
 * Checks the server for a newer update list and saves its update description locally.
 * GetAppFilesUpdateDesc reads the server Url and the local LastUpdateTime from UpdateList.xml in
 * the base directory. It then calls DownSynoRixAutoUpdateFile to save the server list as
 * ServerUpdateList.xml and compares the two LastUpdateTime values part by part. When the server
 * date is the same or later, it writes the server's UpdateDescription text to UpdateDescFlag.dll.
 * The download helper swallows its own errors; anything thrown while parsing, comparing or writing
 * is logged.
 */
using System; 
using System.IO; 
using System.Windows.Forms;
using System.Net;

using SeldeNor.OperateProxy;
using SeldeNor.Utility;
using System.Net.Sockets;
using System.ServiceProcess;
 
namespace SeldeNor.Office.Service
{
    public class AppUpdater
    { 
        /// <summary>
        /// CreateNewFile runs before any network call, so the target path exists whether or not the
        /// download succeeds.
        /// </summary>
        public static void DownSynoRixAutoUpdateFile(string uRLPath, string localSavePath)
        {
            ApplicationFunction.CreateNewFile(localSavePath);
            try
            {
                // This first response is used only to read ContentLength; a second request through
                // WebClient fetches the file itself.
                WebResponse webRes = WebRequest.Create(uRLPath).GetResponse();
                // The download is attempted only when the server reports a length above zero, so a
                // length of 0 or -1 (unknown) leaves the file as CreateNewFile left it.
                if (webRes.ContentLength > 0)
                {
                    try
                    {
                        WebClient wc = new WebClient();
                        wc.DownloadFile(uRLPath, localSavePath);
                        wc.Dispose();
                        wc = null;
                    }
                    catch { }
                }
                webRes.Close();
                webRes = null;
            }
            catch { }
        } 
         
        ///<summary>
        /// 获取本地产品、客户端的更新功能描述
        ///</summary>
        public static void GetAppFilesUpdateDesc()
        {
            string UpdateDescription = "";
            try
            {
                string appUpdateListPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateList.xml");
                //判断本地更新列表文件是否存在
                if (File.Exists(appUpdateListPath))
                {
                    XmlFiles local = new XmlFiles(appUpdateListPath);
                    if (local != null)
                    {
                        string ServerUpdateList = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerUpdateList.xml");
                        string rut = local.GetNodeValue("//Url") + "/UpdateList.xml";
                        string localLastUpdateTime = local.GetNodeValue("//LastUpdateTime");
                     
                        //下载更新描述文件
                        DownSynoRixAutoUpdateFile(rut, ServerUpdateList);
                        if (File.Exists(ServerUpdateList))
                        {
                            XmlFiles server = new XmlFiles(ServerUpdateList);
                            if (server != null)
                            {
                                // The description is read before the date check, but it is only
                                // written out when both dates are present and the server date is
                                // not earlier.
                                UpdateDescription = server.GetNodeValue("AutoUpdater/UpdateDescription");
                                string serverLastUpdateTime = server.GetNodeValue("//LastUpdateTime");
                                if (!string.IsNullOrEmpty(localLastUpdateTime) && !string.IsNullOrEmpty(serverLastUpdateTime))
                                {
                                    // Dates are split on '-' and compared as numbers, server
                                    // against local, first part, then second, then third. For
                                    // example, local 1-3-9 against server 1-10-1 gives equal first
                                    // parts, then 10 against 3 gives 1. Each value needs at least
                                    // three numeric parts that fit Int16; otherwise the exception
                                    // goes to the catch below.
                                    string[] time1 = localLastUpdateTime.Split(new char[] { '-' });
                                    string[] time2 = serverLastUpdateTime.Split(new char[] { '-' });
                                    int compare = Convert.ToInt16(time2[0]).CompareTo(Convert.ToInt16(time1[0]));
                                    if (compare == 0) compare = Convert.ToInt16(time2[1]).CompareTo(Convert.ToInt16(time1[1]));
                                    if (compare == 0) compare = Convert.ToInt16(time2[2]).CompareTo(Convert.ToInt16(time1[2]));
                                    // Equal dates also pass, so the description file is rewritten
                                    // on every call while the local and server times match.
                                    if (compare >= 0)
                                    { 
                                        // StreamWriter replaces any earlier contents, and the file
                                        // holds only the plain description text.
                                        using (StreamWriter sw = new StreamWriter(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateDescFlag.dll")))
                                        { 
                                            sw.Write(UpdateDescription);
                                            sw.Flush();
                                            sw.Close();
                                        }
                                        local = null;
                                        server = null;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SeldeNor.Utility.WriteLog.UserError("Exception", "AppUpdater", "GetAppFilesUpdateDesc", ex.Message);
            }
        }
    }
}
