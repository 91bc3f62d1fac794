/*
 * Carries the properties of one version of a stored file. It is built either empty with a fresh
 * object ID or filled from the child elements of an XML node. Both constructors set the same
 * defaults first, so any value missing from the XML keeps its default. Identity, name and
 * create/modify data live in inherited BaseObject fields.
 */
namespace SeldeNor.Entity.FolderAndDocument
{
    using System;
    using System.Xml;

    public class FileVersionProperty : BaseObject
    {
        private string documentID;
        private int fileState;
        private string versionNo;
        private string fileType;
        /// <summary>
        /// Starts at 1 in both constructors, and no XML element is read into it, so a loaded
        /// version reports 1 until it is assigned. fileState is set by neither constructor and
        /// stays 0.
        /// </summary>
        private int pageCount;
        private string size;

        public FileVersionProperty()
        {
            this.documentID = string.Empty;
            this.versionNo = string.Empty;
            this.fileType = string.Empty;
            // Size is held as text, not a number, and is "0K" when no SIZE element is read.
            this.size = "0K";
            this.pageCount = 1;
            // Only this constructor asks BaseObject for a new ID. The XML constructor has an ID
            // only if a SID element is present.
            this.sID = BaseObject.GetNewObjectID();
        }

        public FileVersionProperty(XmlNode parentNode)
        {
            this.documentID = string.Empty;
            this.versionNo = string.Empty;
            this.fileType = string.Empty;
            this.size = "0K";
            this.pageCount = 1;
            foreach (XmlNode node in parentNode.ChildNodes)
            {
                string innerText = node.InnerText;
                // Names are upper-cased before matching, so sid and SID hit the same case. Unknown
                // elements are skipped. A repeated element overwrites the earlier one, so
                // VERSIONNO "1" followed by "2" leaves "2".
                switch (node.Name.ToUpper())
                {
                    case "DOCUMENTID":
                        this.documentID = innerText;
                        break;
                    case "SID":
                        this.sID = innerText;
                        break;
                    case "SNAME":
                        this.sName = innerText;
                        break;
                    case "VERSIONNO":
                        this.versionNo = innerText;
                        break;
                    case "CREATEDATE":
                        // DateTime.Parse reads with the current culture and throws on text it
                        // cannot parse, which aborts the whole construction.
                        this.dtCreateDate = DateTime.Parse(innerText);
                        break;
                    case "CREATEUSER":
                        this.sCreateUser = innerText;
                        break;
                    case "MODIFYDATE":
                        this.dtModifyDate = DateTime.Parse(innerText);
                        break;
                    case "FILETYPE":
                        this.fileType = innerText;
                        break;
                    case "SIZE":
                        this.size = innerText;
                        break;
                }
            }
        }

        public string DocumentID
        {
            get
            {
                return this.documentID;
            }
            set
            {
                this.documentID = value;
            }
        }

        public int FileState
        {
            get
            {
                return this.fileState;
            }
            set
            {
                this.fileState = value;
            }
        }

        public string FileType
        {
            get
            {
                return this.fileType;
            }
            set
            {
                this.fileType = value;
            }
        }

        /// <summary>
        /// Exposes the inherited sName field, which the XML constructor fills from SNAME.
        /// </summary>
        public string Name
        {
            get
            {
                return this.sName;
            }
            set
            {
                this.sName = value;
            }
        }

        public int PageCount
        {
            get
            {
                return this.pageCount;
            }
            set
            {
                this.pageCount = value;
            }
        }

        public string Size
        {
            get
            {
                return this.size;
            }
            set
            {
                this.size = value;
            }
        }

        public string VersionNo
        {
            get
            {
                return this.versionNo;
            }
            set
            {
                this.versionNo = value;
            }
        }
    }
}
