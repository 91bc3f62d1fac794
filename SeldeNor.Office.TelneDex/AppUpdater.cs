/*
 * Fetches the server's copy of the update list named by the local UpdateList.xml, compares the two
 * LastUpdateTime stamps and, when the server's stamp is the same or newer, writes the server's
 * update description to UpdateDescFlag.dll in the application directory. GetAppFilesUpdateDesc
 * drives the process: it reads the base URL from the local list, calls DownSynoRixAutoUpdateFile
 * to save the remote list as ServerUpdateList.xml, then reads that file only if the download
 * actually produced it. Errors in the download step are swallowed without logging, while errors in
 * the rest are logged.
 */
using System;
using SeldeNor.OperateProxy;
using System.IO;
using System.Net;

namespace SeldeNor.Office.TelneDex
{
    public class AppUpdater
    {
        /// <summary>
        /// 下载自动升级文件
        /// </summary>
        /// <param name="parUrl">网络路径</param>
        /// <param name="parLocalFileName">本地存储路径</param>
        public static void DownSynoRixAutoUpdateFile(string parUrl, string parLocalFileName)
        {
            // Removing the old copy first means a failed or skipped download leaves no file
            // behind, so the caller's File.Exists check cannot pick up a stale server list.
            FileManager.DeleteFile(parLocalFileName);
            try
            {
                // A separate request probes the URL before downloading; a ContentLength of 0 or -1
                // (length unknown) skips the download, and any exception in the probe returns
                // without creating the file.
                System.Net.WebResponse resp = WebRequest.Create(parUrl).GetResponse();
                if (resp.ContentLength > 0)
                {
                    try
                    {
                        System.Net.WebClient webClient = new System.Net.WebClient();
                        // Download errors are caught by the empty handler below, so the caller can
                        // detect failure only by the file's absence.
                        webClient.DownloadFile(parUrl, parLocalFileName);
                        webClient.Dispose();
                        webClient = null;
                    }
                    catch
                    {
                    }
                }
                resp.Close();
                resp = null;
            }
            catch
            {
                return;
            }
        }


        /// <summary>
        /// 获取远程下载清单列表的
        /// </summary>
        public static void GetAppFilesUpdateDesc()
        {
            string updatedesc = "";
            try
            {  
                updatedesc = "";
                updatedesc = "";
                updatedesc = "";

                // The local list must exist in the base directory; without it nothing is
                // downloaded or written.
                string UpdateList = Path.Combine( AppDomain.CurrentDomain.BaseDirectory,"UpdateList.xml");

                if (File.Exists(UpdateList))
                {
                    XmlFiles xmlList = new XmlFiles(UpdateList);
                    if (xmlList != null)
                    {
                        string ServerUpdateList = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerUpdateList.xml");
                        // The remote list is expected under the same file name, at the Url node's
                        // value followed by /UpdateList.xml.
                        string UpdateListPath = xmlList.GetNodeValue("//Url") + "/UpdateList.xml";
                        string LastUpdateTime = xmlList.GetNodeValue("//LastUpdateTime");
                        DownSynoRixAutoUpdateFile(UpdateListPath, ServerUpdateList);


                        if (File.Exists(ServerUpdateList))
                        {
                            XmlFiles xmlListServer = new XmlFiles(ServerUpdateList);
                            if (xmlListServer != null)
                            {
                                updatedesc = xmlListServer.GetNodeValue("AutoUpdater/UpdateDescription");


                                string LastUpdateTimeServer = xmlListServer.GetNodeValue("//LastUpdateTime");
                                if (!string.IsNullOrEmpty(LastUpdateTime) && !string.IsNullOrEmpty(LastUpdateTimeServer))
                                {
                                    // Stamps are compared as three dash-separated integer fields,
                                    // most significant first: server 4-2-9 against local 4-2-7
                                    // ties on the first two fields, the third gives 1, and the
                                    // file is written. Equal stamps give 0 and are also written.
                                    // Fewer than three fields, or a field outside the Int16 range,
                                    // throws and ends in the error log.
                                    string[] localversion = LastUpdateTime.Split(new char[] { '-' });
                                    string[] serverversion = LastUpdateTimeServer.Split(new char[] { '-' });
                                    int cmp = Convert.ToInt16(serverversion[0]).CompareTo(Convert.ToInt16(localversion[0]));
                                    if (cmp == 0) cmp = Convert.ToInt16(serverversion[1]).CompareTo(Convert.ToInt16(localversion[1]));
                                    if (cmp == 0) cmp = Convert.ToInt16(serverversion[2]).CompareTo(Convert.ToInt16(localversion[2]));
                                    if (cmp >= 0)
                                    {
                                        // The description goes to a fixed file name in the base
                                        // directory, replacing any earlier content on each
                                        // qualifying call.
                                        using (StreamWriter file = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateDescFlag.dll")))
                                        {
                                            file.Write(updatedesc);
                                            file.Flush();
                                            file.Close();
                                        }
                                    }
                                }
                                xmlList = null;
                                xmlListServer = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Utility.Log.AddErrorLog("Exception", "AppUpdater", "GetAppFilesUpdateDesc", ex.Message);
            }
        }

    }

}
