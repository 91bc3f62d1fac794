/*
 * Builds and reads the one-row XML exchanged with the web service: root, then the table element,
 * then C_ROW, then one element per column.
 */
using System.Text;
using System.Xml;

namespace SeldeNor.WebEntity
{
    /// <summary>
    /// 实体与Web服务交换的XML：root/表名/C_ROW/列名
    /// </summary>
    internal static class EntityXml
    {
        /// <summary>
        /// 生成一行记录的XML，columns为“列名,值”成对排列
        /// </summary>
        public static string Row(string table, params string[] columns)
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("root");
                writer.WriteStartElement(table);
                writer.WriteStartElement("C_ROW");
                // Names and values alternate. A trailing name without a value is ignored, so
                // ("C_ID","7","C_UP") writes only C_ID. A null value becomes an empty element.
                for (int i = 0; i + 1 < columns.Length; i += 2)
                    writer.WriteElementString(columns[i], columns[i + 1] ?? string.Empty);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return sb.ToString();
        }

        /// <summary>
        /// 读取行节点中指定列的值
        /// </summary>
        public static string Value(XmlNode row, string column)
        {
            // The indexer returns the first child element with that name, or null when there is
            // none.
            XmlNode node = row[column];
            return node == null ? null : node.InnerText;
        }
    }
}
