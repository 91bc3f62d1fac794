/*
 * Represents a web link entry on top of ElementObject: an address, a logon name, a logon password
 * and a read count. It can be built from a fresh id, a database row, a given id, or an XML record.
 * GetObjectXml writes the entry back out under the element names that the XmlNode constructor
 * looks for.
 */
using System;
using System.Data;
using System.Text;
using System.Xml;

namespace SeldeNor.Entity.FolderAndDocument
{
    public class HTMLDocumentProperty : ElementObject
    {
        #region
        /// <summary>
        /// 讀取計數
        /// </summary>
        private int readCount;

        /// <summary>
        /// WWW
        /// </summary>
        private string www;

        /// <summary>
        /// 登入名稱
        /// </summary>
        private string logonName;

        /// <summary>
        /// 登入密碼
        /// </summary>
        private string logonPws;
        #endregion
        #region

        public HTMLDocumentProperty()
        {
            //建構子
            this.www = "";
            this.logonName = "";
            this.logonPws = String.Empty;
            // Only this constructor asks BaseObject for a new id; the others take the id from the
            // caller, the row or the XML.
            this.sID = BaseObject.GetNewObjectID();
            this.eObjectType = enmObjectType.eHTMLDocument;
        }

        /// <summary>
        ///  實例化資料列參數
        /// </summary>
        /// <param name="dataRow"></param>
        public HTMLDocumentProperty(DataRow dataRow)
        {
            //資料庫
            if (dataRow != null)
            {
                // Both name fields come from the Name column, and the Look_Name and Look_Pws
                // columns fill the logon fields. A DBNull in CreateDate or Read_Count makes
                // Convert throw, while ToString turns a DBNull text column into an empty string.
                this.sID = dataRow["ObjectID"].ToString();
                this.sMeno = dataRow["Name"].ToString();
                this.sName = dataRow["Name"].ToString();
                this.dtCreateDate = System.Convert.ToDateTime(dataRow["CreateDate"]);
                this.WWW = dataRow["WWW"].ToString();
                this.LogonName = dataRow["Look_Name"].ToString();
                this.LogonPws = dataRow["Look_Pws"].ToString();
                // Convert.ToInt16 limits the count to -32768..32767, so a stored 40000 throws
                // OverflowException even though the field is an int.
                this.ReadCount = System.Convert.ToInt16(dataRow["Read_Count"]);
            }
            else
            {
                // With a null row the id is left unset and the three text fields become empty.
                this.www = "";
                this.logonName = "";
                this.logonPws = String.Empty;
            }
            this.eObjectType = enmObjectType.eHTMLDocument;
        }
        public HTMLDocumentProperty(string objectId)
        {
            //建構子
            this.www = "";
            this.logonName = "";
            this.logonPws = String.Empty;
            this.sID = objectId;
            this.eObjectType = enmObjectType.eHTMLDocument;
        }
        public HTMLDocumentProperty(XmlNode xmlNode)
        {
            //建構子
            this.www = "";
            this.logonName = "";
            this.logonPws = String.Empty;
            this.eObjectType = enmObjectType.eHTMLDocument;

            // Element names are upper-cased before matching, so "LogonName" and "LOGONNAME" both
            // hit the same case. Unknown elements are skipped, and a missing element keeps its
            // default, such as readCount 0.
            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {
                var text = childNode.InnerText;
                switch(childNode.Name.ToUpper())
                {
                    case "ID":
                        this.sID = text;
                        break;
                    case "WWW":
                        this.www = text;
                        break;
                    case "LOGONNAME":
                        this.logonName = text;
                        break;
                    case "LOGONPWS":
                        this.logonPws = text;
                        break;
                    case "LASTVISTEDTIME":
                        // DateTime.Parse uses the current culture, so the text must be readable
                        // under that culture's date rules.
                        this.dtCreateDate = System.DateTime.Parse(text);
                        break;
                    case "READCOUNT":
                        this.readCount = System.Convert.ToInt16(text);
                        break;
                    // Here NAME fills only sMeno, whereas the row constructor fills both sMeno and
                    // sName.
                    case "NAME":
                        this.sMeno = text;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes one ObjectRec element with seven child elements. Because OmitXmlDeclaration is
        /// set, the returned string begins directly with the ObjectRec start tag.
        /// </summary>
        public override string GetObjectXml()
        {
            //---公用
            StringBuilder bd = new StringBuilder(50); //儲存格式化的 XML 資料。
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            //如果將屬性 NewLineOnAttributes 設定為 true，且縮排也已啟用，
            //每個屬性會新增至新的一行。 預設值為false
            xmlWriterSettings.Indent = true;
            xmlWriterSettings.NewLineOnAttributes = true;
            xmlWriterSettings.OmitXmlDeclaration = true;
            XmlWriter xmlWriter = XmlWriter.Create(bd, xmlWriterSettings);
            //寫入XML標記
            xmlWriter.WriteStartElement("ObjectRec");
            //co資料
            xmlWriter.WriteElementString("ID", this.sID);
            xmlWriter.WriteElementString("WWW", this.www);
            xmlWriter.WriteElementString("LogonName", this.logonName);
            xmlWriter.WriteElementString("LogonPws", this.logonPws);
            // In a .NET custom format the '/' is replaced by the current culture's date separator,
            // so the written text can differ between machines.
            xmlWriter.WriteElementString("LastVistedTime", this.dtCreateDate.ToString("yyyy/MM/dd HH:mm:ss"));
            xmlWriter.WriteElementString("ReadCount", this.readCount.ToString());
            xmlWriter.WriteElementString("Name", this.sMeno);

            //完成
            xmlWriter.WriteEndElement();
            // Close flushes the writer into the StringBuilder, so reading bd before this call
            // could return incomplete XML.
            xmlWriter.Close();
            string stringXmlData = bd.ToString();
            return stringXmlData;
        }
        #endregion

        #region 屬性
        public string LogonName
        {
            //屬性
            get
            {
                return this.logonName;
            }
            set
            {
                this.logonName = value;
            }
        }

        public string LogonPws
        {
            //屬性
            get
            {
                return this.logonPws;
            }
            set
            {
                this.logonPws = value;
            }
        }

        /// <summary>
        /// The setter accepts any int, but both parsing constructors only produce values in the
        /// Int16 range.
        /// </summary>
        public int ReadCount
        {
            //屬性
            get
            {
                return this.readCount;
            }
            set
            {
                this.readCount = value;
            }
        }

        public string WWW
        {
            //屬性
            get
            {
                return this.www;
            }
            set
            {
                this.www = value;
            }
        }
        #endregion
    }
}
