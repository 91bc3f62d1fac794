/*
 * Holds one folder's record, built from a database row, an XmlNode or an XML string, and written
 * back out as a FOLDER XML fragment by GetObjectXml that the string constructor can read again.
 * Subfolders are kept in a list that is created only on the first AddSubFolder, so the query
 * members treat a missing list as empty and the indexer assumes it exists. FolderPaiXu reorders a
 * tail of that list with one of two comparers, filling ZhiNengName first when that comparer is
 * chosen. Color and ColorValue are two views of one integer colour code.
 */
namespace SeldeNor.Entity.FolderAndDocument
{

    /*
     * 资料夹的相关属性：
     *      首先由一个ElementObject继承：其中ObjectType属性指明当前对象类型为资料夹架构
     *      1.IndexTemplate属性指定资料夹所对应的目录模板
     *      2.DocumentFolder属性指明当前资料夹所使用的文件档夹
     *      3.Color属性指明当前资料夹的颜色（预设黑色）
     *      4.资料夹可包含子资料夹：
     *          a.AddSubFolder(ElementObject elementObject)方法（新增子资料夹）
     *          b.IsExistSubFolder(ElementObject elementObject)方法（子资料夹是否存在当前资料架构）
     *          c.RemoveSubFolder(ElementObject elementObject)方法（移除资料架构）
     *          d.this[int index]（根据子资料夹的索引值获取该资料夹的子资料架构）
     */


    public class FolderProperty : SeldeNor.Entity.ElementObject
    {
        /// <summary>
        /// Stays null until the first AddSubFolder, and every reader except the indexer checks for
        /// null first.
        /// </summary>
        System.Collections.ArrayList subFolders;
        FolderDocumentProperty documentFolder;
        SeldeNor.Entity.Template.IndexTemplate indexTemplate;

        /// <summary>
        /// Every constructor except the DataRow one sets this to 9999; only the DataRow constructor
        /// reads a stored value.
        /// </summary>
        int _SIDX;//资料夹索引值
        /// <summary>
        /// Colour code read by Color as 0 black, 1 red, 2 blue, with any other stored value also
        /// reading as black.
        /// </summary>
        int _FColor;//文件夹的字体颜色 default：0黑
        protected string sFPath;
        /// <summary>
        /// Plain string kept apart from the IndexTemplate object; setting one does not change the
        /// other.
        /// </summary>
        protected string sIdxTmpID;//文件夹关联的模板id

        string pathString;

        /// <summary>
        ///  default constructor
        /// </summary>
        public FolderProperty()
        {
            this.subFolders = null;
            this.pathString = "";

            this._SIDX = 9999;//设置为最大值
            this._FColor = 0;//设置为黑色
            this.sIdxTmpID = "";
            this.sFPath = "";
        }

        /// <summary>
        /// constructor by row datas from table
        /// </summary>
        public FolderProperty(System.Data.DataRow dataRow)
        {
            this.sIdxTmpID = "";
            this.sFPath = "";

            // Every column here must exist in the row; a DBNull in SIDX, SC or SEOBJTYPE, or a
            // value outside the Int16 range, makes Convert.ToInt16 throw.
            this.sID = dataRow["SID"].ToString();
            this.sName = dataRow["SNAME"].ToString();
            this.strParentID = dataRow["SPARENTID"].ToString();
            // The date goes through ToString and then DateTime.Parse, so it must be a text the
            // current culture can parse back.
            this.dtCreateDate = System.DateTime.Parse(dataRow["DCREATEDATE"].ToString());
            this.sCreateUser = dataRow["SCREATEUSER"].ToString();
            this.sMeno = dataRow["SMENO"].ToString();
            this.eObjectType = (SeldeNor.Entity.FolderAndDocument.enmObjectType)System.Convert.ToInt16(dataRow["SEOBJTYPE"]);
            this.sFPath = dataRow["SFPATH"].ToString();

            this.subFolders = null;

            this.pathString = "";

            this._SIDX = System.Convert.ToInt16(dataRow["SIDX"]);

            this._FColor = System.Convert.ToInt16(dataRow["SC"]);
        }
        public FolderProperty(string id)
        {

            // Only the id and the defaults are set; the subfolder list stays null and the colour
            // code keeps the int default 0, black.
            sIdxTmpID = "";
            sFPath = "";
            pathString = "";
            _SIDX = 9999;
            sID = id;
        }
        /// <summary>
        /// constructor by XmlNode
        /// </summary>
        public FolderProperty(System.Xml.XmlNode xmlNode)
        {
            this.subFolders = null;
            this.pathString = "";
            this._SIDX = 9999;
            // Object type defaults to eFolder and is overwritten only when an SEOBJTYPE child is
            // present.
            this.eObjectType = SeldeNor.Entity.FolderAndDocument.enmObjectType.eFolder;
            this.sIdxTmpID = "";
            this.sFPath = "";

            foreach (System.Xml.XmlNode childNode in xmlNode.ChildNodes)
            {
                string value = childNode.InnerText;
                // Child names are matched case-insensitively by upper-casing them, unlike the
                // string constructor; unknown children, including SIDX and SC, are ignored, so
                // sort index and colour keep their defaults.
                switch (childNode.Name.ToUpper())
                {
                    case "SID":
                        sID = value;
                        break;
                    case "SNAME":
                        sName = value;
                        break;
                    case "DCREATEDATE":
                        dtCreateDate = System.DateTime.Parse(value);
                        break;
                    case "SCREATEUSER":
                        sCreateUser = value;
                        break;
                    case "SMENO":
                        sMeno = value;
                        break;
                    case "SPARENTID":
                        strParentID = value;
                        break;
                    case "SEOBJTYPE":
                        eObjectType = (enmObjectType)System.Convert.ToInt16(value);
                        break;
                    case "SFPATH":
                        sFPath = value;
                        break;
                }
            }
        }

        /// <summary>
        /// constructor by xml schema
        /// </summary>
        public FolderProperty(string xml, bool fromXml)
        {
            bool hasError = false;
            this.subFolders = null;
            this.pathString = "";
            this._SIDX = 9999;
            this.sIdxTmpID = "";
            this.sFPath = "";

            string errorMessage = "";

            try
            {
                System.IO.StringReader input = new System.IO.StringReader(xml);
                System.Xml.XmlTextReader xmlTextReader = new System.Xml.XmlTextReader(input);
                // With no resolver and DTDs prohibited, input holding a DTD makes the reader
                // throw, and the catch below rewraps that as a String Reader Fail error.
                xmlTextReader.XmlResolver = null;
                xmlTextReader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;

                // The first node read must be the FOLDER element itself; a leading XML declaration
                // is read as a node named xml and leads to Error schema.
                if (xmlTextReader.Read())
                {
                    if (xmlTextReader.Name == "FOLDER")
                    {

                        this.eObjectType = SeldeNor.Entity.FolderAndDocument.enmObjectType.eFolder;
                        while (xmlTextReader.Read())
                        {
                            if (xmlTextReader.NodeType == System.Xml.XmlNodeType.Element)
                            {
                                string name = xmlTextReader.Name;
                                // The empty flag must be read before Read moves the reader off the
                                // element.
                                bool isEmptyElement = xmlTextReader.IsEmptyElement;
                                // For a non-empty element the extra Read moves onto its content,
                                // so value is that node's text; for example <SNAME>Docs</SNAME>
                                // gives "Docs", while <SNAME/> gives "" without reading.
                                if (isEmptyElement || xmlTextReader.Read())
                                {
                                    string value = isEmptyElement ? "" : xmlTextReader.Value;
                                    // Names here are compared case-sensitively and unknown
                                    // elements are skipped.
                                    switch (name)
                                    {
                                        case "SID":
                                            this.sID = value;
                                            break;
                                        case "SNAME":
                                            this.sName = value;
                                            break;
                                        case "DCREATEDATE":
                                            this.dtCreateDate = System.DateTime.Parse(value);
                                            break;
                                        case "SCREATEUSER":
                                            this.sCreateUser = value;
                                            break;
                                        case "SMENO":
                                            this.sMeno = value;
                                            break;
                                        case "SPARENTID":
                                            this.strParentID = value;
                                            break;
                                        case "SEOBJTYPE":
                                            this.eObjectType = (SeldeNor.Entity.FolderAndDocument.enmObjectType)System.Convert.ToInt16(value);
                                            break;
                                        case "SFPATH":
                                            this.sFPath = value;
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        hasError = true;
                        errorMessage = "Error schema!";
                    }
                }
                else
                {
                    hasError = true;
                    errorMessage = "No value!";
                }
            }
            catch (System.Exception ex)
            {
                // Any exception inside the try, including a bad date or type number, is rethrown
                // as a plain Exception with the message prefixed.
                throw new System.Exception("String Reader Fail:" + ex.Message);
            }
            // The schema and empty-input errors are thrown only after the try, so they are not
            // wrapped with the String Reader Fail prefix.
            if (hasError)
            {
                throw new System.Exception(errorMessage);
            }
        }

        /// <summary>
        /// The list is created with room for 100 on first use; duplicates are accepted and the
        /// result is always true.
        /// </summary>
        public bool AddSubFolder(SeldeNor.Entity.ElementObject elementObject)
        {
            if (this.subFolders == null)
            {
                this.subFolders = new System.Collections.ArrayList(100);
            }
            this.subFolders.Add(elementObject);
            return true;
        }

        /// <summary>
        /// 排序：i等于3时按名称排序值排序，否则按默认规则排序；从索引dColor开始排序
        /// </summary>
        public void FolderPaiXu(int i, int dColor)
        {

            if (this.subFolders != null)
            {

                // Only i equal to 3 picks the ZhiNengName comparer; any other value uses
                // FolderPropertyPaiXu.
                bool paixucount = (i == 3) ? true : false;

                if (paixucount)
                {
                    // Every subfolder, including those before dColor, gets its ZhiNengName
                    // refilled, and each item must be a FolderProperty or the cast throws.
                    foreach (FolderProperty folderProperty in subFolders)
                    {
                        // Each digit in the name is replaced by a fixed text, one digit after
                        // another in order 0 to 9, while other characters stay as they are.
                        folderProperty.ZhiNengName = folderProperty.Name.Replace("0", "千单").Replace("1", "百千").Replace("2", "十百").Replace("3", "万十").Replace("4", "十万").Replace("5", "百十").Replace("6", "千百").Replace("7", "百千万").Replace("8", "千万").Replace("9", "百千万");

                    }

                    // Only the range from dColor to the end is sorted; for example with 5
                    // subfolders and dColor 2, items 2, 3 and 4 are reordered and items 0 and 1
                    // stay put; dColor must lie between 0 and Count.
                    subFolders.Sort(dColor, subFolders.Count - dColor, new FolderPropertyPaiXu_ZhiNengName());

                    return;
                }
                else
                {
                    subFolders.Sort(dColor, subFolders.Count - dColor, new FolderPropertyPaiXu());
                }

            }
        }

        /// <summary>
        /// Writes an indented FOLDER element without an XML declaration, the form the string
        /// constructor expects; sort index, colour and template id are not written, so a copy
        /// rebuilt from this text gets 9999, black and an empty id.
        /// </summary>
        public override string GetObjectXml()
        {
            System.Xml.XmlWriterSettings xmlWriterSettings0 = new System.Xml.XmlWriterSettings();
            xmlWriterSettings0.Indent = true;
            xmlWriterSettings0.NewLineOnAttributes = true;
            xmlWriterSettings0.OmitXmlDeclaration = true;

            System.Text.StringBuilder builder0 = new System.Text.StringBuilder(50);
            System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(builder0, xmlWriterSettings0);
            writer.WriteStartElement("FOLDER");

            writer.WriteElementString("SID", this.sID);
            writer.WriteElementString("SNAME", this.sName);
            // Written with the current culture, matching the DateTime.Parse used when the text is
            // read back.
            writer.WriteElementString("DCREATEDATE", this.dtCreateDate.ToString());
            writer.WriteElementString("SCREATEUSER", this.sCreateUser);
            writer.WriteElementString("SMENO", this.sMeno);
            writer.WriteElementString("SEOBJTYPE", ((int)this.eObjectType).ToString());
            writer.WriteElementString("SFPATH", this.sFPath);
            writer.WriteElementString("SPARENTID", this.strParentID);

            writer.WriteEndElement();
            writer.Close();
            return builder0.ToString();
        }

        /// <summary>
        /// Returns null before any subfolder has been added, but an empty array once a list exists
        /// and all items were removed; the array is a new copy, so changing it does not change the
        /// list.
        /// </summary>
        public ElementObject[] GetSubFolders()
        {
            if (this.subFolders != null)
            {
                return (ElementObject[])this.subFolders.ToArray(typeof(ElementObject));
            }
            return null;
        }

        public bool IsExistSubFolder(SeldeNor.Entity.ElementObject elementObject)
        {
            if (this.subFolders != null)
            {
                // Matching uses IndexOf, so it follows the element's Equals.
                if (this.subFolders.IndexOf(elementObject) != -1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes only the first match and returns true whenever the list exists, even when the
        /// element was not in it; false means nothing was ever added.
        /// </summary>
        public bool RemoveSubFolder(SeldeNor.Entity.ElementObject elementObject)
        {
            if (this.subFolders != null)
            {
                this.subFolders.Remove(elementObject);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Both directions map only black, red and blue; any other colour set here is stored as 0
        /// and so reads back as black.
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                switch (this._FColor)
                {

                    case 1:
                        return System.Drawing.Color.Red;
                    case 2:
                        return System.Drawing.Color.Blue;
                    case 0:
                        return System.Drawing.Color.Black;
                }
                return System.Drawing.Color.Black;
            }
            set
            {
                if (value == System.Drawing.Color.Black)
                {
                    this._FColor = 0;
                    return;
                }
                if (value == System.Drawing.Color.Red)
                {
                    this._FColor = 1;
                    return;
                }
                if (value == System.Drawing.Color.Blue)
                {
                    this._FColor = 2;
                    return;
                }
                this._FColor = 0;
            }
        }
        /// <summary>
        /// 设置或返回文件夹的名字排序值
        /// </summary>
        public string ZhiNengName { get; set; }

        /// <summary>
        /// Stores the raw code without checking; for example setting 5 keeps ColorValue at 5 while
        /// Color reads Black.
        /// </summary>
        public int ColorValue
        {
            get
            {
                return this._FColor;
            }
            set
            {
                this._FColor = value;
            }
        }

        public SeldeNor.Entity.FolderAndDocument.FolderDocumentProperty DocumentFolder
        {
            get
            {
                return this.documentFolder;
            }
        }

        public string FolderPath
        {
            get
            {
                return this.sFPath;
            }
            set
            {
                this.sFPath = value;
            }
        }

        public SeldeNor.Entity.Template.IndexTemplate IndexTemplate
        {
            get
            {
                return this.indexTemplate;
            }
            set
            {
                this.indexTemplate = value;
            }
        }
        /// <summary>
        /// Needs at least one earlier AddSubFolder and an index within SubFoldersCount, and the
        /// stored item must be a FolderProperty for the cast to succeed.
        /// </summary>
        public SeldeNor.Entity.FolderAndDocument.FolderProperty this[int index]
        {
            get
            {
                return (FolderProperty)this.subFolders[index];
            }
        }

        public string PathString
        {
            get
            {
                return this.pathString;
            }
            set
            {
                this.pathString = value;
            }
        }

        public int SortIndex
        {
            get
            {
                return this._SIDX;
            }
            set
            {
                this._SIDX = value;
            }
        }

        /// <summary>
        /// Returns 0 while the list has not been created, so callers can loop up to it without a
        /// null check.
        /// </summary>
        public int SubFoldersCount
        {
            get
            {
                int num = 0;
                if (this.subFolders != null)
                {
                    num = this.subFolders.Count;
                }
                return num;
            }
        }

        public string ViewListIndexTemplateID
        {
            get
            {
                return this.sIdxTmpID;
            }
            set
            {
                this.sIdxTmpID = value;
            }
        }
    }
}
