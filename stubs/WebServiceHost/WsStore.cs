// 替身：WS.asmx 的各个 Web 方法（原服务器及其数据库无法获得）。提交的成员、咨询与回复、即时消息都保存在内存里，
// 查询时返回；用注册码登录与软件注册信息记录属于登录与许可功能，本替身一律拒绝（不发放任何许可）。
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml;

namespace SeldeNor.WebServiceHost
{
    /// <summary>
    /// WS.asmx 的 Web 方法，方法名与参数名同客户端 SynoRixWeb.WS
    /// </summary>
    public class WsStore
    {
        private readonly DataTable users = NewTable("C_USER", "C_UP");
        private readonly DataTable asks = NewTable("C_ASK", "C_TITLE", "C_CONTENT");
        private readonly DataTable replies = NewTable("C_REPLY_ASK", "C_ASK_ID", "C_CONTENT");
        private readonly DataTable askTypes = NewTable("C_ASK_TYPE", "C_NAME");
        private readonly DataTable msgCenter = NewTable("C_MSG_CENTER", "C_SEND_ID", "C_RECEIVE_ID", "C_CONTENT");
        private readonly DataTable informs = NewTable("C_INFORM", "C_TITLE", "C_CONTENT");
        private readonly Dictionary<string, string> imTexts = new Dictionary<string, string>();

        private static DataTable NewTable(string name, params string[] columns)
        {
            DataTable table = new DataTable(name);
            table.Columns.Add("C_ID");
            foreach (string column in columns)
                table.Columns.Add(column);
            table.Columns.Add("C_TIME", typeof(DateTime));
            table.PrimaryKey = new[] { table.Columns["C_ID"] };
            return table;
        }

        /// <summary>
        /// 把 root/表名/C_ROW 的一行写进表（没有的列随之增加），返回该行
        /// </summary>
        private static DataRow Put(DataTable table, string xml, DataRow row)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            if (row == null)
                row = table.NewRow();
            foreach (XmlNode node in doc.SelectNodes("root/*/C_ROW/*"))
            {
                if (!table.Columns.Contains(node.Name))
                    table.Columns.Add(node.Name);
                if (node.Name != "C_TIME")
                    row[node.Name] = node.InnerText;
            }
            if (string.IsNullOrEmpty(row["C_ID"] as string))
                row["C_ID"] = Guid.NewGuid().ToString();
            if (row.RowState == DataRowState.Detached)
            {
                row["C_TIME"] = DateTime.Now;
                table.Rows.Add(row);
            }
            return row;
        }

        private static string RowId(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode node = doc.SelectSingleNode("root/*/C_ROW/C_ID");
            return node == null ? null : node.InnerText;
        }

        private static DataTable View(DataTable table, string name, string whereText, string orderText)
        {
            DataTable view = table.Clone();
            view.TableName = name;
            foreach (DataRow row in table.Select(whereText, orderText))
                view.ImportRow(row);
            return view;
        }

        public bool LogonSystem(string logonName, string pws, string registerID, out string message, out string memberString)
        {
            memberString = null;
            message = "-6:注册码未开始启用！";
            return false;
        }

        public bool LogoutSystem(string memberId, out string message)
        {
            message = "1:成员已经退出系统！";
            return false;
        }

        public bool AddMemberInfo(string memberXml, out string message)
        {
            string id = RowId(memberXml);
            if (!string.IsNullOrEmpty(id) && users.Rows.Find(id) != null)
            {
                message = "1:成员已经存在";
                return false;
            }
            Put(users, memberXml, null);
            message = "0:成员增加成功";
            return true;
        }

        public bool UpdateMemberInfo(string memberXml, out string message)
        {
            string id = RowId(memberXml);
            DataRow row = string.IsNullOrEmpty(id) ? null : users.Rows.Find(id);
            if (row == null)
            {
                message = "1:成员不存在，更新失败。";
                return false;
            }
            Put(users, memberXml, row);
            message = "0:更新成员成功";
            return true;
        }

        public bool UpdateMemberPassword(string memberId, string up, out string message)
        {
            DataRow row = memberId == null ? null : users.Rows.Find(memberId);
            if (row == null)
            {
                message = "1:成员不存在，更新失败。";
                return false;
            }
            row["C_UP"] = up;
            message = "0:更新成员密码成功";
            return true;
        }

        public bool AddUseSoftMember(string runKey, string cpu, string diskDrive, string regID, int folderCount, int docCount, int indexCount, out string message)
        {
            message = "-6:注册码未开始启用！";
            return false;
        }

        public bool IsHasMemberFieldValue(string fieldName, string fieldValue, string excepId, out string message)
        {
            foreach (DataRow row in users.Rows)
                if (users.Columns.Contains(fieldName) && fieldValue == row[fieldName] as string && excepId != row["C_ID"] as string)
                {
                    message = "0:指定成员使用指定的" + fieldName;
                    return true;
                }
            message = "1:指定成员不存在！";
            return false;
        }

        public DataTable GeAskReplyTypeList()
        {
            return askTypes.Copy();
        }

        public bool NewAsk(string askXml, string replyAskXml, out string message)
        {
            DataRow ask = Put(asks, askXml, null);
            DataRow reply = Put(replies, replyAskXml, null);
            reply["C_ASK_ID"] = ask["C_ID"];
            message = "0:提问咨询成功";
            return true;
        }

        public DataTable GetAskViewList(string whereText, string orderText)
        {
            return View(asks, "V_ASK", whereText, orderText);
        }

        public DataSet GetAskList(string whereText)
        {
            DataSet set = new DataSet("root");
            DataTable askList = View(asks, "C_ASK", whereText, null);
            DataTable replyList = replies.Clone();
            foreach (DataRow ask in askList.Rows)
                foreach (DataRow reply in replies.Select("C_ASK_ID = '" + ask["C_ID"] + "'"))
                    replyList.ImportRow(reply);
            set.Tables.Add(askList);
            set.Tables.Add(replyList);
            return set;
        }

        public bool AutoGetIMService(string memberId, int changeServer, out string xmlStr, out string message)
        {
            xmlStr = null;
            message = "-1:没有设置在线比例分配IM服务器";
            return false;
        }

        public bool AddImMsg(string key, string newTest)
        {
            string text;
            imTexts.TryGetValue(key, out text);
            imTexts[key] = text + newTest;
            int split = key.IndexOf('_');
            DataRow row = msgCenter.NewRow();
            row["C_ID"] = Guid.NewGuid().ToString();
            row["C_SEND_ID"] = split < 0 ? key : key.Substring(0, split);
            row["C_RECEIVE_ID"] = split < 0 ? null : key.Substring(split + 1);
            row["C_CONTENT"] = newTest;
            row["C_TIME"] = DateTime.Now;
            msgCenter.Rows.Add(row);
            return true;
        }

        public string GetImMsg(string key)
        {
            string text;
            return imTexts.TryGetValue(key, out text) ? text : string.Empty;
        }

        public bool GetIMLinkManList(string memberId, out string xmlStr, out string message)
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("root");
                writer.WriteStartElement("C_USER");
                foreach (DataRow row in users.Rows)
                {
                    if (memberId == row["C_ID"] as string)
                        continue;
                    writer.WriteStartElement("C_ROW");
                    foreach (DataColumn column in users.Columns)
                        writer.WriteElementString(column.ColumnName, Convert.ToString(row[column]));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            xmlStr = sb.ToString();
            message = "0:获取联系人列表成功";
            return true;
        }

        public DataTable GetMsgCenterViewList(string whereText, string orderText)
        {
            return View(msgCenter, "V_MSG_CENTER", whereText, orderText);
        }

        public DataTable GetInformViewList(string whereText, string orderText)
        {
            return View(informs, "V_INFORM", whereText, orderText);
        }
    }
}
