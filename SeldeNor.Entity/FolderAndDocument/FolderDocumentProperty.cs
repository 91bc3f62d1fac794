/*
 * Represents a folder together with the documents filed in it. It can be built by copying an
 * existing folder, from a data row, from an id alone or from an XML node. Documents go into a list
 * that is created only on the first AddDocument, so the count, existence, removal and sort members
 * treat a missing list as empty. StorePath is filled only by the XML constructor.
 */
using System;
using System.Xml;
using System.Data;
namespace SeldeNor.Entity.FolderAndDocument
{
	public class FolderDocumentProperty : FolderProperty
	{
		/// <summary>
		/// Stays null until the first AddDocument, which creates it with an initial size of 100.
		/// </summary>
		private DocumentPropertyList documentList;
		/// <summary>
		/// Empty unless the XML constructor read an SLABEL element.
		/// </summary>
		private string storePath;
		public FolderDocumentProperty()
		{
			this.storePath = "";
		}
		/// <summary>
		/// Copies every base folder field, including ColorValue; the document list and StorePath
		/// stay empty.
		/// </summary>
		public FolderDocumentProperty(FolderProperty folder)
		{
			this.storePath = "";
			this.sID = folder.ID;
			this.sName = folder.Name;
			this.dtCreateDate = folder.CreateDate;
			this.sCreateUser = folder.CreateUser;
			this.sMeno = folder.Description;
			this.strParentID = folder.ParentID;
			this.eObjectType = folder.ObjectType;
			this.sFPath = folder.FolderPath;
			this.ColorValue = folder.ColorValue;
		}
		/// <summary>
		/// CREATE_DATE must parse as a date, and OBJECT_TYPE and COLOR must fit a 16-bit integer,
		/// or the parse or conversion throws.
		/// </summary>
		public FolderDocumentProperty(DataRow row)
		{
			this.storePath = "";
			this.sID = row["ID"].ToString();
			this.sName = row["NAME"].ToString();
			this.dtCreateDate = DateTime.Parse(row["CREATE_DATE"].ToString());
			this.sCreateUser = row["CREATE_USER"].ToString();
			this.sMeno = row["MENO"].ToString();
			this.strParentID = row["PARENT_ID"].ToString();
			this.eObjectType = (enmObjectType)Convert.ToInt16(row["OBJECT_TYPE"]);
			this.sFPath = row["FPATH"].ToString();
			this.ColorValue = Convert.ToInt16(row["COLOR"]);
		}
		public FolderDocumentProperty(string id)
		{
			this.storePath = "";
			this.sID = id;
		}
		/// <summary>
		/// Element names are upper-cased before matching, so both name and NAME set the name, and
		/// unknown elements are skipped. ObjectType stays eFolder when there is no OBJECT_TYPE
		/// element. A later duplicate element overwrites an earlier one, and ColorValue is not read
		/// here.
		/// </summary>
		public FolderDocumentProperty(XmlNode node)
		{
			this.storePath = "";
			this.eObjectType = enmObjectType.eFolder;
			foreach (XmlNode childNode in node.ChildNodes)
			{
				string text = childNode.InnerText;
				switch (childNode.Name.ToUpper())
				{
				case "ID":
					this.sID = text;
					break;
				case "NAME":
					this.sName = text;
					break;
				case "CREATE_DATE":
					this.dtCreateDate = DateTime.Parse(text);
					break;
				case "CREATE_USER":
					this.sCreateUser = text;
					break;
				case "MENO":
					this.sMeno = text;
					break;
				case "PARENT_ID":
					this.strParentID = text;
					break;
				case "OBJECT_TYPE":
					this.eObjectType = (enmObjectType)Convert.ToInt16(text);
					break;
				case "FPATH":
					this.sFPath = text;
					break;
				case "SLABEL":
					this.storePath = text;
					break;
				}
			}
		}
		/// <summary>
		/// The result is true on every path.
		/// </summary>
		public bool AddDocument(DocumentProperty document)
		{
			bool result;
			if (this.documentList == null)
			{
				this.documentList = new DocumentPropertyList(100);
			}
			this.documentList.AddDocument(document);
			result = true;
			return result;
		}
		/// <summary>
		/// Passes both arguments unchanged to the list's Sort, and does nothing before any document
		/// has been added.
		/// </summary>
		public void DocumentPaiXu(int i, int dColor)
		{
            if (documentList != null)
			{
                documentList.Sort(i, dColor);
			}
		}
        /// <summary>
        /// Returns false before any document has been added, otherwise defers to the list.
        /// </summary>
        public bool IsExistDocument(DocumentProperty document)
		{
			bool result;
			if (this.documentList == null)
			{
				result = false;
			}
			else
			{
				result = this.documentList.IsExistDocument(document);
			}
			return result;
		}
		/// <summary>
		/// Returns false before any document has been added, otherwise returns the list's own
		/// result.
		/// </summary>
		public bool RemoveDocument(DocumentProperty document)
		{
			bool result;
			if (this.documentList == null)
			{
				result = false;
			}
			else
			{
				result = this.documentList.RemoveDocument(document);
			}
			return result;
		}
		public int DocumentsCount
		{
			get
			{
				int result;
				if (this.documentList == null)
				{
					result = 0;
				}
				else
				{
					result = this.documentList.Length;
				}
				return result;
			}
		}
		public DocumentProperty this[int index]
		{
			get
			{
				return this.documentList[index];
			}
		}
		public string StorePath
		{
			get
			{
				return this.storePath;
			}
		}
	}
}
