/*
 * Holds folder, document and DocsBag permission flags as integers and converts them to and from a
 * small XML form. The XML constructor reads each child of the root element into its matching
 * field. ToXML writes every field back as one child element. The boolean properties sit between
 * the two: a flag reads as granted only when it equals 1, and setting it stores true or false as 1
 * or 0. A string built by ToXML can be passed back to the constructor to restore the same flags,
 * including the inherited mHasRigth.
 */
using System;
using System.Text;
using System.Xml;


namespace SeldeNor.Entity.UserAndGroup
{
    public class RightSysSynoRix : RightType
    {
        #region 目录
        /// <summary>
        /// Each flag field starts at 0 and stays 0 unless the XML constructor or a property setter
        /// changes it. An instance built with the parameterless constructor therefore reads false
        /// through every property.
        /// </summary>
        int mFolderAdd;
        int mFolderDelete;
        int mFolderPro;
        int mFolderCopy;
        int mFolderMove;

        #endregion
        #region 文档
        /// <summary>
        /// Only the XML constructor can put a value other than 0 or 1 in these fields, because the
        /// setters below store only 0 or 1.
        /// </summary>
        int mDocumentBatchAdd;
        int mDocumentAdd;
        int mDocumentDelete;
        int mDocumentView;
        int mDocumentCopy;
        int mDocumentMove;
        int mDocumentEidtIndex;
        int mDocumentPro;
        int mDocumentPrint;
        int mDocumentEmail;
        int mDocumentOutput;
        int mDocumentInOut;
        #endregion
        #region 案卷包
        /// <summary>
        /// These are read from the DOCSBAG-prefixed elements and written back by ToXML under the
        /// matching DocsBag element names.
        /// </summary>
        int mDocsBagAdd;
        int mDocsBagDelete;
        int mDocsBagPro;
        int mDocsBagAddDocument;
        int mDocsBagRemoveDocument;
        #endregion
        #region 构造函数
        /// <summary>
        /// Leaves every flag declared in this class at 0.
        /// </summary>
        public RightSysSynoRix() { }
        public RightSysSynoRix(string xmlData)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities that the input
            // refers to. Parsing then depends only on the given string.
            doc.XmlResolver = null;
            // Malformed XML makes LoadXml throw XmlException, and the constructor fails with it
            // before any field is set.
            doc.LoadXml(xmlData);

            // Only direct children of the root are read, and the root's own name is not checked,
            // so any root element is accepted. Text or comment nodes have names such as #text and
            // fall to the default branch.
            foreach (XmlNode itemX in doc.DocumentElement.ChildNodes)
            {
                string value = itemX.InnerText;
                // Upper-casing the element name makes matching case-insensitive. Both the
                // mixed-case names that ToXML writes and all-caps names hit the labels below.
                string itemName = itemX.Name.ToUpper();
                switch (itemName)
                {
                    case "HASRIGTH":
                        // Convert.ToInt32 throws FormatException for text that is not an integer
                        // and OverflowException for numbers outside the int range, and either one
                        // aborts the whole constructor. Any integer is kept as it is: 2 stays 2,
                        // even though the properties read only 1 as true.
                        mHasRigth = Convert.ToInt32(value);
                        break;
                    case "DOCUMENTADD":
                        mDocumentAdd = Convert.ToInt32(value);
                        break;
                    case "DOCUMENTBATCHADD":
                        mDocumentBatchAdd = Convert.ToInt32(value);
                        break;
                    case "FOLDERADD":
                        mFolderAdd = Convert.ToInt32(value);
                        break;
                    case "DOCUMENTCOPY":
                        mDocumentCopy = Convert.ToInt32(value);
                        break;
                    case "FOLDERDELETE":
                        mFolderDelete = Convert.ToInt32(value);
                        break;
                    case "FOLDERCOPY":
                        mFolderCopy = Convert.ToInt32(value);
                        break;
                    case "DOCUMENTDELETE":
                        mDocumentDelete = Convert.ToInt32(value);
                        break;
                    case "DOCUMENTEIDTINDEX":
                        mDocumentEidtIndex = Convert.ToInt32(value);
                        break;
                    case "DOCUMENTEMAIL":
                        mDocumentEmail = Convert.ToInt32(value);
                        break;
                    case "DOCUMENTINOUT":
                        mDocumentInOut = Convert.ToInt32(value);
                        break;
                    case "FOLDERMOVE":
                        mFolderMove = Convert.ToInt32(value);
                        break;
                    case "DOCUMENTMOVE":
                        mDocumentMove = Convert.ToInt32(value);
                        break;
                    case "DOCUMENTOUTPUT":
                        mDocumentOutput = Convert.ToInt32(value);
                        break;
                    case "DOCUMENTPRINT":
                        mDocumentPrint = Convert.ToInt32(value);
                        break;
                    case "FOLDERPRO":
                        mFolderPro = Convert.ToInt32(value);
                        break;
                    case "DOCUMENTPRO":
                        mDocumentPro = Convert.ToInt32(value);
                        break;
                    case "DOCUMENTVIEW":
                        mDocumentView = Convert.ToInt32(value);
                        break;
                    case "DOCSBAGADD":
                        mDocsBagAdd = Convert.ToInt32(value);
                        break;
                    case "DOCSBAGDELETE":
                        mDocsBagDelete = Convert.ToInt32(value);
                        break;
                    case "DOCSBAGPRO":
                        mDocsBagPro = Convert.ToInt32(value);
                        break;
                    case "DOCSBAGADDDOCUMENT":
                        mDocsBagAddDocument = Convert.ToInt32(value);
                        break;
                    case "DOCSBAGREMOVEDOCUMENT":
                        mDocsBagRemoveDocument = Convert.ToInt32(value);
                        break;
                    // Unknown element names are ignored. If an element appears twice, the last one
                    // wins. Absent elements leave their field at 0.
                    default:
                        break;
                }

            }
        }
        #endregion
        #region 重写函数
        /// <summary>
        /// Writes HasRigth and then every flag in a fixed order, each as its raw integer. A value
        /// such as 2 read from XML is therefore written back as 2, not normalized to 1. Output
        /// order does not matter to the constructor, which matches by name.
        /// </summary>
        public override string ToXML()
        {
            // 200 is only the starting capacity, and the builder grows as needed for the full
            // output.
            StringBuilder sb = new StringBuilder(200);
            sb.Append("<RightSysSynoRix>");

            // Each element name here, once upper-cased, must equal a switch label in the
            // constructor, or that flag is lost on a round trip. HasRigth matches the HASRIGTH
            // label.
            sb.Append("<HasRigth>");
            // Only integers are appended between the tags, so the text needs no XML escaping.
            sb.Append(mHasRigth.ToString());
            sb.Append("</HasRigth>");
            sb.Append("<FolderAdd>");
            sb.Append(mFolderAdd.ToString());
            sb.Append("</FolderAdd>");
            sb.Append("<FolderDelete>");
            sb.Append(mFolderDelete.ToString());
            sb.Append("</FolderDelete>");
            sb.Append("<FolderPro>");
            sb.Append(mFolderPro.ToString());
            sb.Append("</FolderPro>");
            sb.Append("<FolderCopy>");
            sb.Append(mFolderCopy.ToString());
            sb.Append("</FolderCopy>");
            sb.Append("<FolderMove>");
            sb.Append(mFolderMove.ToString());
            sb.Append("</FolderMove>");
            sb.Append("<DocumentAdd>");
            sb.Append(mDocumentAdd.ToString());
            sb.Append("</DocumentAdd>");
            sb.Append("<DocumentBatchAdd>");
            sb.Append(mDocumentBatchAdd.ToString());
            sb.Append("</DocumentBatchAdd>");
            sb.Append("<DocumentCopy>");
            sb.Append(mDocumentCopy.ToString());
            sb.Append("</DocumentCopy>");
            sb.Append("<DocumentDelete>");
            sb.Append(mDocumentDelete.ToString());
            sb.Append("</DocumentDelete>");
            sb.Append("<DocumentEidtIndex>");
            sb.Append(mDocumentEidtIndex.ToString());
            sb.Append("</DocumentEidtIndex>");
            sb.Append("<DocumentEmail>");
            sb.Append(mDocumentEmail.ToString());
            sb.Append("</DocumentEmail>");
            sb.Append("<DocumentInOut>");
            sb.Append(mDocumentInOut.ToString());
            sb.Append("</DocumentInOut>");
            sb.Append("<DocumentMove>");
            sb.Append(mDocumentMove.ToString());
            sb.Append("</DocumentMove>");
            sb.Append("<DocumentOutput>");
            sb.Append(mDocumentOutput.ToString());
            sb.Append("</DocumentOutput>");
            sb.Append("<DocumentPrint>");
            sb.Append(mDocumentPrint.ToString());
            sb.Append("</DocumentPrint>");
            sb.Append("<DocumentPro>");
            sb.Append(mDocumentPro.ToString());
            sb.Append("</DocumentPro>");
            sb.Append("<DocumentView>");
            sb.Append(mDocumentView.ToString());
            sb.Append("</DocumentView>");
            sb.Append("<DocsBagAdd>");
            sb.Append(mDocsBagAdd.ToString());
            sb.Append("</DocsBagAdd>");
            sb.Append("<DocsBagDelete>");
            sb.Append(mDocsBagDelete.ToString());
            sb.Append("</DocsBagDelete>");
            sb.Append("<DocsBagPro>");
            sb.Append(mDocsBagPro.ToString());
            sb.Append("</DocsBagPro>");
            sb.Append("<DocsBagAddDocument>");
            sb.Append(mDocsBagAddDocument.ToString());
            sb.Append("</DocsBagAddDocument>");
            sb.Append("<DocsBagRemoveDocument>");
            sb.Append(mDocsBagRemoveDocument.ToString());
            sb.Append("</DocsBagRemoveDocument>");

            // The constructor reads back whatever root name it finds, so this closing tag only has
            // to match the opening one for the XML to parse.
            sb.Append("</RightSysSynoRix>");

            return sb.ToString();
        }
        #endregion
        #region 属性
        //目录
        public bool FolderAdd
        {
            // True only for exactly 1. A field holding 2 or -1 from XML reads as false here, while
            // ToXML still writes that number.
            get { return mFolderAdd == 1; }
            // Setting stores 1 or 0 and replaces any other value the XML supplied. For example,
            // FolderAdd = false on a field holding 5 makes ToXML write 0.
            set { mFolderAdd = value ? 1 : 0; }
        }
        public bool FolderDelete
        {
            get { return mFolderDelete == 1; }
            set { mFolderDelete = value ? 1 : 0; }
        }
        public bool FolderPro
        {
            get { return mFolderPro == 1; }
            set { mFolderPro = value ? 1 : 0; }
        }
        public bool FolderCopy
        {
            get { return mFolderCopy == 1; }
            set { mFolderCopy = value ? 1 : 0; }
        }
        public bool FolderMove
        {
            get { return mFolderMove == 1; }
            set { mFolderMove = value ? 1 : 0; }
        }
        //文档
        public bool DocumentAdd
        {
            // Uses the same rule that 1 means true, as the folder properties do. DocumentAdd and
            // DocumentBatchAdd are separate fields, and changing one leaves the other unchanged.
            get { return mDocumentAdd == 1; }
            set { mDocumentAdd = value ? 1 : 0; }
        }
        public bool DocumentBatchAdd
        {
            get { return mDocumentBatchAdd == 1; }
            set { mDocumentBatchAdd = value ? 1 : 0; }
        }



        public bool DocumentCopy
        {
            get { return mDocumentCopy == 1; }
            set { mDocumentCopy = value ? 1 : 0; }
        }
        public bool DocumentDelete
        {
            get { return mDocumentDelete == 1; }
            set { mDocumentDelete = value ? 1 : 0; }
        }
        /// <summary>
        /// Backs the DocumentEidtIndex element, which the constructor reads under the
        /// DOCUMENTEIDTINDEX label.
        /// </summary>
        public bool DocumentEidtIndex
        {
            get { return mDocumentEidtIndex == 1; }
            set { mDocumentEidtIndex = value ? 1 : 0; }
        }
        public bool DocumentEmail
        {
            get { return mDocumentEmail == 1; }
            set { mDocumentEmail = value ? 1 : 0; }
        }
        public bool DocumentInOut
        {
            get { return mDocumentInOut == 1; }
            set { mDocumentInOut = value ? 1 : 0; }
        }
        public bool DocumentMove
        {
            get { return mDocumentMove == 1; }
            set { mDocumentMove = value ? 1 : 0; }
        }
        public bool DocumentOutput
        {
            get { return mDocumentOutput == 1; }
            set { mDocumentOutput = value ? 1 : 0; }
        }
        public bool DocumentPrint
        {
            get { return mDocumentPrint == 1; }
            set { mDocumentPrint = value ? 1 : 0; }
        }
        public bool DocumentPro
        {
            get { return mDocumentPro == 1; }
            set { mDocumentPro = value ? 1 : 0; }
        }
        public bool DocumentView
        {
            get { return mDocumentView == 1; }
            set { mDocumentView = value ? 1 : 0; }
        }
        //案卷包
        public bool DocsBagAdd
        {
            // The DocsBag properties follow the same pattern: get compares the field with 1, and
            // set writes 1 or 0 to the matching field.
            get { return mDocsBagAdd == 1; }
            set { mDocsBagAdd = value ? 1 : 0; }
        }
        public bool DocsBagDelete
        {
            get { return mDocsBagDelete == 1; }
            set { mDocsBagDelete = value ? 1 : 0; }
        }
        public bool DocsBagPro
        {
            get { return mDocsBagPro == 1; }
            set { mDocsBagPro = value ? 1 : 0; }
        }
        public bool DocsBagAddDocument
        {
            get { return mDocsBagAddDocument == 1; }
            set { mDocsBagAddDocument = value ? 1 : 0; }
        }
        /// <summary>
        /// This is the last flag ToXML writes, just before the closing root tag.
        /// </summary>
        public bool DocsBagRemoveDocument
        {
            get { return mDocsBagRemoveDocument == 1; }
            set { mDocsBagRemoveDocument = value ? 1 : 0; }
        }
        #endregion
    }
}
