/*
 * Converts a member between its ID and password properties and the one-row C_USER XML, using
 * EntityXml for both writing and reading.
 */
using System.Xml;

namespace SeldeNor.WebEntity.Member
{
    /// <summary>
    /// 成员
    /// </summary>
    public class Member
    {
        /// <summary>
        /// 成员ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 成员密码
        /// </summary>
        public string UP { get; set; }

        /// <summary>
        /// 成员的XML（root/C_USER/C_ROW）
        /// </summary>
        public string ToXML()
        {
            return EntityXml.Row("C_USER", "C_ID", ID, "C_UP", UP);
        }

        /// <summary>
        /// 由XML字符串得到成员
        /// </summary>
        public static Member GetMemberForXml(string xml)
        {
            // Null or empty input gives null; malformed XML throws from LoadXml, and a document
            // without root/C_USER/C_ROW also gives null.
            if (string.IsNullOrEmpty(xml))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode node = doc.SelectSingleNode("root/C_USER/C_ROW");
            return node == null ? null : GetMemberForXml(node);
        }

        /// <summary>
        /// 由C_ROW节点得到成员
        /// </summary>
        public static Member GetMemberForXml(XmlNode node)
        {
            Member member = new Member();
            // A missing column leaves null, but ToXML writes null as an empty element, so a null
            // ID round-trips as an empty string.
            member.ID = EntityXml.Value(node, "C_ID");
            member.UP = EntityXml.Value(node, "C_UP");
            return member;
        }
    }
}
