// Office 替身（Word、PowerPoint 互操作与 ACE Excel OleDb）共用：读取 Office Open XML 文件（zip 包）中的部件。
using System.IO;
using System.IO.Compression;
using System.Xml.Linq;

namespace Microsoft.Office.Core
{
    internal static class OpenXmlPackage
    {
        /// <summary>读出包中的一个 XML 部件，没有该部件时返回 null。</summary>
        internal static XDocument ReadPart(string filename, string partName)
        {
            using (ZipArchive zip = ZipFile.OpenRead(filename))
            {
                ZipArchiveEntry entry = zip.GetEntry(partName);
                if (entry == null) return null;
                using (Stream stream = entry.Open())
                    return XDocument.Load(stream);
            }
        }

        /// <summary>部件关系文件中 Id 对应的目标部件名（相对于 baseFolder）。</summary>
        internal static string RelationTarget(string filename, string relsPart, string baseFolder, string id)
        {
            foreach (XElement rel in ReadPart(filename, relsPart).Root.Elements())
                if ((string)rel.Attribute("Id") == id)
                {
                    string target = (string)rel.Attribute("Target");
                    return target.StartsWith("/") ? target.Substring(1) : baseFolder + target;
                }
            return null;
        }
    }
}
