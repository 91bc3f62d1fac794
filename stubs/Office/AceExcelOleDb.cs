// ACE OLE DB 提供程序（Microsoft.ACE.OLEDB.12.0，Extended Properties 'Excel 12.0'）读 Excel 的替身：
// 只有文本解析调用的 System.Data.OleDb 成员，以源文件编入使用它的工程（源中的类型优先于 System.Data 的），
// 从 .xlsx 的工作表部件读出单元格（HDR=NO：各行都是数据，列名 F1、F2 …）。
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace System.Data.OleDb
{
    public sealed class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbConnection : IDisposable
    {
        internal static readonly XNamespace S = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        internal static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private bool opened;

        public string ConnectionString { get; set; }

        internal string DataSource
        {
            // Extended Properties are not read, so the first row is always data even with HDR=YES,
            // which ACE also takes by default.
            get { return Regex.Match(ConnectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim(); }
        }

        public void Open()
        {
            if (OpenXmlPackage.ReadPart(DataSource, "xl/workbook.xml") == null)
                throw new InvalidOperationException("外部表不是预期的格式。");
            opened = true;
        }

        /// <summary>各工作表：TABLE_NAME 为“表名$”。</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (!opened) throw new InvalidOperationException("连接未打开。");
            DataTable table = new DataTable("Tables");
            foreach (string column in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" })
                table.Columns.Add(column);
            foreach (XElement sheet in Sheets())
                table.Rows.Add(null, null, (string)sheet.Attribute("name") + "$", "TABLE");
            return table;
        }

        internal IEnumerable<XElement> Sheets()
        {
            return OpenXmlPackage.ReadPart(DataSource, "xl/workbook.xml").Root.Descendants(S + "sheet");
        }

        public void Close() { opened = false; }

        public void Dispose() { Close(); }
    }

    public class OleDbDataAdapter
    {
        private readonly string selectCommandText;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, string connectionString)
        {
            this.selectCommandText = selectCommandText;
            connection = new OleDbConnection { ConnectionString = connectionString };
        }

        /// <summary>执行“Select * from [表名$]”，读出整张工作表。</summary>
        public int Fill(DataSet dataSet)
        {
            XNamespace s = OleDbConnection.S;
            string file = connection.DataSource;
            string name = Regex.Match(selectCommandText, @"\[([^\]]*)\]").Groups[1].Value.Trim('\'').TrimEnd('$');
            XElement sheet = connection.Sheets().FirstOrDefault(e => (string)e.Attribute("name") == name);
            if (sheet == null) throw new InvalidOperationException("找不到对象“" + name + "”。");
            string part = OpenXmlPackage.RelationTarget(file, "xl/_rels/workbook.xml.rels", "xl/", (string)sheet.Attribute(OleDbConnection.R + "id"));
            XDocument sharedXml = OpenXmlPackage.ReadPart(file, "xl/sharedStrings.xml");
            List<string> shared = sharedXml == null ? new List<string>()
                : sharedXml.Root.Elements(s + "si").Select(si => string.Concat(si.Descendants(s + "t").Select(t => t.Value))).ToList();

            DataTable table = dataSet.Tables.Add(name + "$");
            foreach (XElement row in OpenXmlPackage.ReadPart(file, part).Root.Descendants(s + "row"))
            {
                DataRow dataRow = table.NewRow();
                foreach (XElement cell in row.Elements(s + "c"))
                {
                    int column = ColumnIndex((string)cell.Attribute("r"));
                    while (table.Columns.Count <= column) table.Columns.Add("F" + (table.Columns.Count + 1));
                    string type = (string)cell.Attribute("t");
                    string value = type == "inlineStr" ? string.Concat(cell.Descendants(s + "t").Select(t => t.Value)) : (string)cell.Element(s + "v");
                    dataRow[column] = type == "s" && value != null ? shared[int.Parse(value)] : value;
                }
                table.Rows.Add(dataRow);
            }
            return table.Rows.Count;
        }

        private static int ColumnIndex(string reference)
        {
            int index = 0;
            foreach (char c in reference.TakeWhile(char.IsLetter))
                index = index * 26 + (char.ToUpper(c) - 'A' + 1);
            return index - 1;
        }
    }
}
