/*
 * Plain holder for one search hit: the document's ID, name and type, its folder ID and name, a
 * file version ID and highlighted text, with no behaviour beyond get and set.
 */
namespace SeldeNor.Entity.Search
{
	public class LuceneHit
	{
		public string DocID
		{
			get
			{
				return this.docID;
			}
			set
			{
				this.docID = value;
			}
		}

		public string DocName
		{
			get
			{
				return this.docName;
			}
			set
			{
				this.docName = value;
			}
		}

		public string DocType
		{
			get
			{
				return this.docType;
			}
			set
			{
				this.docType = value;
			}
		}

		public string FileVesionID
		{
			get
			{
				return this.fileVesionID;
			}
			set
			{
				this.fileVesionID = value;
			}
		}

		public string FolderID
		{
			get
			{
				return this.folderID;
			}
			set
			{
				this.folderID = value;
			}
		}

		public string FolderName
		{
			get
			{
				return this.folderName;
			}
			set
			{
				this.folderName = value;
			}
		}

		public string HighlightText
		{
			get
			{
				return this.highlightText;
			}
			set
			{
				this.highlightText = value;
			}
		}

		/// <summary>
		/// Every field starts as an empty string, so a property that is never set reads as ""
		/// rather than null.
		/// </summary>
		private string folderID = "";

		private string folderName = "";

		private string docID = "";

		private string docName = "";

		private string fileVesionID = "";

		private string docType = "";

		private string highlightText = "";
	}
}
