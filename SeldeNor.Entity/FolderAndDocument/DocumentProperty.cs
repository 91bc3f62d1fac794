/*
 * Defines a document entry in a folder tree and moves it between three forms: a database row, an
 * XML fragment and a live object. GetObjectXml writes a <DocumentProperty> element with one child
 * per field, and both XML constructors read that same layout back by child name, so the element
 * names must stay in step across all three places. Every constructor first sets the same defaults
 * (empty strings, Size "0", PageCount 1, SortIndex 9999) and then overwrites whatever its source
 * supplies. Colour is kept as a small integer code and link status as a flag that changes the
 * displayed Name.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Text;
using System.Drawing;

using SeldeNor.Entity.Template;

namespace SeldeNor.Entity.FolderAndDocument
{
  public class DocumentProperty : ElementObject
  {
    #region Properties

    /// <summary>
    /// Version identifier of the current file; the default constructor generates a fresh one, the
    /// DataRow constructor may leave it empty.
    /// </summary>
    private string _FVID;            //檔案版本號
    private bool _IsDocumentLink;    //文件是否是連結

    private string _DTI;             //文件標題
    private string _DocumentType;    //文件類型
    private string _Size;            //檔案大小
    private string _PathString;      //檔案路径

    private string _CheckInFilePath;    //此檔案檢查進入文檔管理系統的路徑
    private string _CheckOutFilePath;   //此檔案檢查出文檔管理系統的路徑

    /// <summary>
    /// Stored as its integer value in both the XML (DocumentState element) and the database row, so
    /// enum member values must not be renumbered.
    /// </summary>
    private enmDocumentState _DocumentState;

    private IndexTemplate _IndexTemplate;

    private int _PageCount;

    /// <summary>
    /// Sort position; 9999 is the default, so entries without an explicit index sort after those
    /// that have one.
    /// </summary>
    private int _SIDX;

    /// <summary>
    /// Colour code: 0 black, 1 red, 2 blue; any other number reads back as black through Color.
    /// </summary>
    private int _DCOLOR;

    #endregion

    /// <summary>
    /// New document: unlike the other constructors, this one generates its own version ID instead
    /// of taking one from a source.
    /// </summary>
    public DocumentProperty()
    {
      eObjectType = enmObjectType.eDocument;

      _FVID = BaseObject.GetNewObjectID();

      _DTI = "";
      _DocumentType = "";

      _CheckInFilePath = "";
      _CheckOutFilePath = "";

      _Size = "0";
      _PathString = "";

      _PageCount = 1;

      _SIDX = 9999;
    }

    /// <summary>
    /// Wraps a known version ID; sID and the other base fields are not set here.
    /// </summary>
    public DocumentProperty(string FVID)
    {
      _DTI = "";
      _DocumentType = "";

      _FVID = string.Empty;
      _CheckInFilePath = "";
      _CheckOutFilePath = "";

      _Size = "0";
      _PathString = "";

      _PageCount = 1;

      _SIDX = 9999;

      _FVID = FVID;

      eObjectType = enmObjectType.eDocument;
    }

		/// <summary>
		/// 取得文件属性
		/// </summary>
    public DocumentProperty(DocumentProperty documentProperty)
    {
      _DTI = "";
      _DocumentType = "";

      _FVID = string.Empty;
      _CheckInFilePath = "";
      _CheckOutFilePath = "";

      _Size = "0";
      _PathString = "";

      _PageCount = 1;

      _SIDX = 9999;

      if (documentProperty != null)
      {
        sID = BaseObject.GetNewObjectID();
        ParentID = documentProperty.ParentID;
        _FVID = documentProperty.CurrentVerID;
        sName = documentProperty.Name;
        _DTI = documentProperty.Title;
        dtCreateDate = documentProperty.CreateDate;
        dtModifyDate = documentProperty.dtModifyDate;
        sCreateUser = documentProperty.CreateUser;
        _DocumentType = documentProperty.DocumentType;
        _Size = documentProperty.Size;
        sMeno = documentProperty.Description;
        _DocumentState = documentProperty._DocumentState;
        eObjectType = documentProperty.ObjectType;
        _PageCount = documentProperty.PageCount;
      }
    }

    /// <summary>
    /// Reads the child elements of an XML node by name, taking each child's InnerText. Unknown
    /// names are ignored, and names missing from the node keep their defaults.
    /// </summary>
    public DocumentProperty(XmlNode xmlNode)
    {
      _DTI = "";
      _DocumentType = "";

      _FVID = string.Empty;
      _CheckInFilePath = "";
      _CheckOutFilePath = "";

      _Size = "0";
      _PathString = "";

      _PageCount = 1;

      _SIDX = 9999;

      string strW;

      string strListName;

      string strListValue;
      eObjectType = enmObjectType.eDocument;

      foreach (XmlNode xmlNodeItem in xmlNode.ChildNodes)
      {
        strListValue = xmlNodeItem.InnerText;
        strListName = xmlNodeItem.Name;
        strW = strListName;

        switch (strW)
        {
          case "ParentID":
            strParentID = strListValue;
            break;

          case "ID":
            sID = strListValue;
            break;

          case "FVID":
            _FVID = strListValue;
            break;

          case "Name":
            sName = strListValue;
            break;

          case "DTI":
            _DTI = strListValue;
            break;

          // An unparsable date is swallowed and CreateDate keeps its previous value; parsing uses
          // the current culture, which matches how GetObjectXml writes it.
          case "CreateDate":
            try
            {
              dtCreateDate = DateTime.Parse(strListValue);
            }
            catch
            {
            }
            break;

          case "CreateUser":
            sCreateUser = strListValue;
            break;

          case "ModifyDate":
            try
            {
              dtModifyDate = DateTime.Parse(strListValue);
            }
            catch
            {
            }
            break;

          case "DocumentType":
            _DocumentType = strListValue;
            break;

          case "Size":
            _Size = strListValue;
            break;

          case "Meno":
            sMeno = strListValue;
            break;

          // Convert.ToInt16 throws on empty or non-numeric text, and these throws are not caught,
          // so one bad numeric element aborts construction.
          case "DocumentState":
            _DocumentState = (enmDocumentState)Convert.ToInt16(strListValue); ;
            break;

          case "PathString":
            _PathString = strListValue;
            break;

          // Only the exact text "Y" gives true; "y", "1" or "true" give false.
          case "IsDocumentLink":
            IsDocumentLink = (strListValue == "Y");
            break;

          case "SortIndex":
            _SIDX = Convert.ToInt16(strListValue);
            break;

          case "ColorValue":
            _DCOLOR = Convert.ToInt16(strListValue);
            break;

          case "PageCount":
            _PageCount = Convert.ToInt16(strListValue);
            break;
        }
      }
    }

		/// <summary>
		/// 由DataRow中取得文件资料
		/// </summary>
    public DocumentProperty(DataRow dataRow, bool bHandleVersionID)
    {
      _DTI = "";
      _DocumentType = "";

      _FVID = string.Empty;
      _CheckInFilePath = "";
      _CheckOutFilePath = "";

      _Size = "0";
      _PathString = "";

      _PageCount = 1;

      _SIDX = 9999;

      if (dataRow != null)
      {
        strParentID = dataRow["ParentID"].ToString();
        sID = dataRow["ID"].ToString();

        if(bHandleVersionID == false)
          _FVID = dataRow["FVID"].ToString();

        sName = dataRow["Name"].ToString();

        _DTI = dataRow["DTI"].ToString();

        // Both dates share one try, so if CreateDate fails, ModifyDate is not attempted and both
        // keep their previous values.
        try
        {
          dtCreateDate = Convert.ToDateTime(dataRow["CreateDate"]);
          dtModifyDate = Convert.ToDateTime(dataRow["ModifyDate"]);
        }
        catch
        {
        }

        sCreateUser = dataRow["CreateUser"].ToString();
        _DocumentType = dataRow["DocumentType"].ToString();
        _Size = dataRow["Size"].ToString();
        // A DBNull in any of these numeric columns makes Convert.ToInt16 throw
        // InvalidCastException.
        _DocumentState = (enmDocumentState)Convert.ToInt16(dataRow["DocumentState"]);
        sMeno = dataRow["Meno"].ToString();
        _SIDX = Convert.ToInt16(dataRow["SortIndex"]);
        _DCOLOR = Convert.ToInt16(dataRow["ColorValue"]);
        _PageCount = Convert.ToInt16(dataRow["PageCount"]);

        // Any positive value counts as a link, e.g. 1 gives true and 0 gives false.
        _IsDocumentLink = Convert.ToInt16(dataRow["IsDocumentLink"]) > 0;
      }
    }

		/// <summary>
		/// 由xml 取得资料
		/// </summary>
    public DocumentProperty(string xml, bool handleVersionID)
    {
      _DTI = "";
      _DocumentType = "";

      _FVID = string.Empty;
      _CheckInFilePath = "";
      _CheckOutFilePath = "";

      _Size = "0";
      _PathString = "";

      _PageCount = 1;

      _SIDX = 9999;

      bool boolExceptionHappen = false;
			string strExceptionText = "";

			try
			{
				StringReader strReader;
				XmlTextReader xmlTextReader;

				strExceptionText = "";

				strReader = new StringReader(xml);
				xmlTextReader = new XmlTextReader(strReader);
				// Stops the reader from resolving external DTDs or entities named in the input.
				xmlTextReader.XmlResolver = null;

				if (xmlTextReader.Read())
				{
					if (xmlTextReader.Name == "DocumentProperty")
					{
						eObjectType = enmObjectType.eDocument;

						while (xmlTextReader.Read())
						{
							string strListName, strListValue;
							string strW;

							if (xmlTextReader.NodeType == XmlNodeType.Element)
							{
								strListName = xmlTextReader.Name;

								// For <SortIndex>5</SortIndex> the extra Read moves to the text
								// node, whose Value is "5". For <Meno/>, short-circuiting skips
								// the Read, so the value is "". For <Meno></Meno>, the Read lands
								// on the end tag, whose Value is also "".
								if (xmlTextReader.IsEmptyElement || xmlTextReader.Read())
								{
									strListValue = xmlTextReader.IsEmptyElement ? "" : xmlTextReader.Value;
									strW = strListName;

									switch (strW)
									{
										case "ParentID":
											strParentID = strListValue;
											break;

										case "ID":
                      sID = strListValue;
											break;

										case "FVID":
                      _FVID = strListValue;
			                break;

                    case "Name":
											sName = strListValue;
											break;

										case "DTI":
											_DTI = strListValue;
											break;

										case "CreateDate":
											try
											{
												dtCreateDate = DateTime.Parse(strListValue);
											}
											catch
											{
											}

											break;

										case "CreateUser":
											sCreateUser = strListValue;
											break;

										case "ModifyDate":
											try
											{
												dtModifyDate = DateTime.Parse(strListValue);
											}
											catch
											{
											}

											break;

										case "DocumentType":
											_DocumentType = strListValue;
											break;

										case "Size":
											_Size = strListValue;
											break;

										case "Meno":
											sMeno = strListValue;
											break;

										case "DocumentState":
											_DocumentState = (enmDocumentState)Convert.ToInt16(strListValue); ;
											break;

										case "PathString":
											_PathString = strListValue;
											break;

										case "IsDocumentLink":
											IsDocumentLink = (strListValue == "Y");
											break;

										case "SortIndex":
											_SIDX = Convert.ToInt16(strListValue);
											break;

										case "ColorValue":
											_DCOLOR = Convert.ToInt16(strListValue);
											break;

										case "PageCount":
											_PageCount = Convert.ToInt16(strListValue);
											break;
									}
								}
							}
						}
					}
					else
					{
						boolExceptionHappen = true;
						strExceptionText = "Msg-Doc1001";
					}
				}
				else
				{
					boolExceptionHappen = true;
					strExceptionText = "Msg-Doc1002";
				}
			}
			catch (System.Exception ex)
			{
				// Parse errors inside the try, including Convert.ToInt16 failures, are rethrown as
				// a plain Exception carrying only the message.
				throw new System.Exception(ex.Message);
			}

			// Thrown outside the try, so the message key reaches the caller unchanged rather than
			// being rewrapped.
			if (boolExceptionHappen)
				throw new System.Exception(strExceptionText);
    }

    /// <summary>
    /// Identifies a document by its object ID and version ID; all other fields keep their defaults.
    /// </summary>
    public DocumentProperty(string strID, string strFVID)
    {
      _DTI = "";
      _DocumentType = "";

      _FVID = string.Empty;
      _CheckInFilePath = "";
      _CheckOutFilePath = "";

      _Size = "0";
      _PathString = "";

      _PageCount = 1;

      _SIDX = 9999;

      this.sID = strID;
      this._FVID = strFVID;
      eObjectType = enmObjectType.eDocument;
    }

    /// <summary>
    /// Produces the element layout read by the two XML constructors. Dates are written with the
    /// current culture and the colour as its raw code.
    /// </summary>
    public override string GetObjectXml()
    {
      XmlWriterSettings settings = null;
			StringBuilder sb = null;
			XmlWriter xmlWriter = null;

			string strReturn;

			settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.NewLineOnAttributes = true;
			// Without a declaration, the DocumentProperty element is the first node, as the string
			// constructor requires.
			settings.OmitXmlDeclaration = true;

			sb = new StringBuilder(50);
			xmlWriter = XmlWriter.Create(sb, settings);

			xmlWriter.WriteStartElement("DocumentProperty");

			xmlWriter.WriteElementString("ParentID", strParentID);
			xmlWriter.WriteElementString("ID", sID);
			xmlWriter.WriteElementString("FVID", _FVID);
			xmlWriter.WriteElementString("Name", sName);
			xmlWriter.WriteElementString("DTI", _DTI);
			xmlWriter.WriteElementString("CreateDate", dtCreateDate.ToString());
			xmlWriter.WriteElementString("CreateUser", sCreateUser);
			xmlWriter.WriteElementString("ModifyDate", dtModifyDate.ToString());
			xmlWriter.WriteElementString("DocumentType", _DocumentType);
			xmlWriter.WriteElementString("Size", _Size);
			xmlWriter.WriteElementString("Meno", sMeno);
			xmlWriter.WriteElementString("DocumentState", ((int)_DocumentState).ToString());
			xmlWriter.WriteElementString("PathString", _PathString);
			xmlWriter.WriteElementString("IsDocumentLink",IsDocumentLink ? "Y" : "N");
			xmlWriter.WriteElementString("SortIndex", _SIDX.ToString());
			xmlWriter.WriteElementString("ColorValue", _DCOLOR.ToString());
			xmlWriter.WriteElementString("PageCount", _PageCount.ToString());

			xmlWriter.WriteEndElement();
			// Close flushes the writer into sb; reading sb before this could return incomplete
			// text.
			xmlWriter.Close();

			strReturn = sb.ToString();

      return strReturn;
    }

    public string CheckOutFilePath
    {
      get { return _CheckOutFilePath; }
    }

    public string CheckInFilePath
    {
      set { _CheckInFilePath = value; }
    }

    /// <summary>
    /// Setting the name marks the object as modified; the other setters in this class do not change
    /// modifyType.
    /// </summary>
    public override string Name
    {
      set
      {
        sName = value;
        modifyType = enmObjectModifyType.eModify;
      }

      get
      {
        string strName;

        // Links are shown with a "<<>" prefix, e.g. "report" becomes "<<>report". Name_sName
        // returns the name without it.
        if (_IsDocumentLink)
          strName = "<<>" + sName;
        else
          strName = sName;

        return strName;
      }
    }

    public string Name_sName
    {
      get { return sName; }
    }

    public string ZhiNengName// 更新暂时没有存储
    {
        get;
        set;
    }

    public string DocumentType
    {
      set
      {
        _DocumentType = value;
      }

      get
      {
        return _DocumentType;
      }
    }

    /// <summary>
    /// Joins the displayed Name and DocumentType with no separator, so the link prefix appears here
    /// as well.
    /// </summary>
    public string FullName
    {
      get { return Name + _DocumentType; }
    }

    public string CurrentVerID
    {
      set
      {
        _FVID = value;
      }

      get
      {
        return _FVID;
      }
    }

    public enmDocumentState DocumentState
    {
      set
      {
        _DocumentState = value;
      }

      get
      {
        return _DocumentState;
      }
    }

    public string Title
    {
      set
      {
        _DTI = value;
      }

      get
      {
        return _DTI;
      }
    }

    public string PathString
    {
      set
      {
        _PathString = value;
      }

      get
      {
        return _PathString;
      }
    }

    public bool IsDocumentLink
    {
      set
      {
        _IsDocumentLink = value;
      }

      get
      { return _IsDocumentLink; }
    }

    public int SortIndex
    {
      set
      {
        _SIDX = value;
      }

      get
      {
        return _SIDX;
      }
    }

    /// <summary>
    /// Only black, red and blue have codes; any other colour is stored as 0 (black).
    /// </summary>
    public Color Color
    {
      set
      {
        // System.Drawing.Color equality also compares whether the colour is named, so
        // Color.FromArgb(255, 0, 0) does not equal Color.Red and is stored as 0.
        if (value == System.Drawing.Color.Black)
          _DCOLOR = 0;
        else
          if (value == System.Drawing.Color.Red)
            _DCOLOR = 1;
          else
            if (value == System.Drawing.Color.Blue)
              _DCOLOR = 2;
            else
              _DCOLOR = 0;
      }

      get
      {
        int colorValue = _DCOLOR;
        Color newColor;

        switch (colorValue)
        {
          case 0:
            newColor = Color.Black;
            break;

          case 1:
            newColor = Color.Red;
            break;

          case 2:
            newColor = Color.Blue;
            break;

          default:
            newColor = Color.Black;
            break;
        }

        return newColor;
      }
    }

    public IndexTemplate IndexTemplate
    {
      set
      {
        _IndexTemplate = value;
      }

      get
      {
        return _IndexTemplate;
      }
    }

    /// <summary>
    /// The raw colour code, as written to the ColorValue element and column.
    /// </summary>
    public int ColorValue
    {
      get { return _DCOLOR; }
    }

    /// <summary>
    /// Held as text, so no numeric check is made on set; the default is "0".
    /// </summary>
    public string Size
    {
      set
      {
        _Size = value;
      }

      get
      {
        return _Size;
      }
    }

    public int PageCount
    {
      set
      {
        _PageCount = value;
      }

      get
      {
        return _PageCount;
      }
    }
  }
}
