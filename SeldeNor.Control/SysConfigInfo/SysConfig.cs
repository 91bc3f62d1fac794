using System;
using System.IO;
using System.Xml;

namespace SysConfigInfo
{
    /// <summary>
    /// 升级用的系统设置：远程更新地址取自程序目录下 UpdateList.xml 的 Url 节点
    /// </summary>
    public class SysConfig
    {
        /// <summary>
        /// The file is read again on every get, so edits take effect on the next read. A missing
        /// Url node and a load error both return "", and only the error is logged.
        /// </summary>
        public static string RemoteUri
        {
            get
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateList.xml"));
                    XmlNode node = doc.SelectSingleNode("//Url");
                    return node == null ? "" : node.InnerText;
                }
                catch (Exception ex)
                {
                    SeldeNor.Utility.Log.AddErrorLog("升级", "SysConfig", "RemoteUri", ex.Message);
                    return "";
                }
            }
        }
    }
}
