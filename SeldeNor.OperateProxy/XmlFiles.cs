using System.Xml;

namespace SeldeNor.OperateProxy
{
    /// <summary>
    /// 读取 XML 文件（升级清单 UpdateList.xml 等）中的结点值
    /// </summary>
    public class XmlFiles : XmlDocument
    {
        public XmlFiles(string xmlFile)
        {
            this.XmlResolver = null;
            this.Load(xmlFile);
        }

        /// <summary>
        /// 取 XPath 所指结点的文本，结点不存在时返回空串
        /// </summary>
        public string GetNodeValue(string xPath)
        {
            XmlNode node = this.SelectSingleNode(xPath);
            return (node == null) ? "" : node.InnerText;
        }
    }
}
