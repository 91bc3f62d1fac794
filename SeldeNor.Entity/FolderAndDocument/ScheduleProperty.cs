/*
 * Holds one scheduled item with its plan and finish dates, read count and note, and tells a plain
 * event apart from an item tied to a document. A new instance gets a fresh GUID as its id. The
 * DataRow constructor reads the stored columns instead and derives the type from DOCUMENT_ID,
 * where the value "DATA" marks an event with no document.
 */
using System;
using System.Data;
namespace SeldeNor.Entity.FolderAndDocument
{
	public class ScheduleProperty
	{
		private DateTime planDate;
		private DateTime finishDate;
        private DocumentProperty operationDocument;
		private enmScheduleType scheduleType;
		private int readCount;
		private string id;
		private string meno;
		private string documentId;
		public ScheduleProperty()
		{
			this.id = "";
			this.meno = "";
			// "DATA" is the marker value for an event that has no document.
			this.documentId = "DATA";
			this.id = Guid.NewGuid().ToString();
		}
		public ScheduleProperty(DataRow row, bool loadDocument)
		{
			this.id = "";
			this.meno = "";
			this.documentId = "DATA";
			this.id = row["SCHEDULE_ID"].ToString();
			this.documentId = row["DOCUMENT_ID"].ToString();
			this.planDate = DateTime.Parse(row["PLAN_DATE"].ToString());
			// A DBNull or empty FINISH_DATE gives an empty string here, so finishDate keeps its
			// default DateTime value and is not parsed.
			bool flag = row["FINISH_DATE"] != null & row["FINISH_DATE"].ToString() != "";
			if (flag)
			{
				this.finishDate = DateTime.Parse(row["FINISH_DATE"].ToString());
			}
			// Convert.ToInt16 throws OverflowException for counts above 32767.
			this.readCount = Convert.ToInt16(row["READ_COUNT"]);
			this.meno = row["MENO"].ToString();
			// For example, a DOCUMENT_ID of "DATA" gives eScheduleEvent, and any other value, even
			// an empty one, gives eScheduleDocument.
			this.scheduleType = ((this.documentId == "DATA") ? enmScheduleType.eScheduleEvent : enmScheduleType.eScheduleDocument);
			// The document is built from this same row, and only when it is asked for and the item
			// is document-type.
			if (loadDocument && this.scheduleType == enmScheduleType.eScheduleDocument)
			{
				this.operationDocument = new DocumentProperty(row, true);
			}
		}
		/// <summary>
		/// Setting DocumentID does not change ScheduleType, so the two must be set together to stay
		/// consistent.
		/// </summary>
		public string DocumentID
		{
			get
			{
				return this.documentId;
			}
			set
			{
				this.documentId = value;
			}
		}
		public DateTime FinishDate
		{
			get
			{
				return this.finishDate;
			}
			set
			{
				this.finishDate = value;
			}
		}
		public string ID
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}
		public string Meno
		{
			get
			{
				return this.meno;
			}
			set
			{
				this.meno = value;
			}
		}
		public DocumentProperty OpDoc
		{
			get
			{
				return this.operationDocument;
			}
			set
			{
				this.operationDocument = value;
			}
		}
		public DateTime PlanDate
		{
			get
			{
				return this.planDate;
			}
			set
			{
				this.planDate = value;
			}
		}
		public int ReadCount
		{
			get
			{
				return this.readCount;
			}
			set
			{
				this.readCount = value;
			}
		}
		public enmScheduleType ScheduleType
		{
			get
			{
				return this.scheduleType;
			}
			set
			{
				this.scheduleType = value;
			}
		}
	}
}
