/*
 * Plain data record with an ID, name, version, description and creation date, each behind a
 * pass-through property whose name adds 1 to the field name.
 */
using System.Windows.Forms;
namespace LaJiFenLei
{
	public class ModelTEXTURES
	{
		/// <summary>ID</summary>
		private int ID;

		/// <summary>NAME</summary>
		private string NAME;

		/// <summary>VERSION</summary>
		private string VERSION;

		/// <summary>DESCRIPTION</summary>
		private string DESCRIPTION;

		/// <summary>CREATEDATE</summary>
		private string CREATEDATE;
		
		/// <summary>ID/// </summary>
		public int ID1
		{
			// ID is an int starting at 0; the string fields stay null until set.
			get { return this.ID; }
			set { this.ID = value; }
		}
		
		/// <summary>NAME/// </summary>
		public string NAME1
		{
			get { return this.NAME; }
			set { this.NAME = value; }
		}
		
		/// <summary>VERSION/// </summary>
		public string VERSION1
		{
			get { return this.VERSION; }
			set { this.VERSION = value; }
		}
		
		/// <summary>DESCRIPTION/// </summary>
		public string DESCRIPTION1
		{
			get { return this.DESCRIPTION; }
			set { this.DESCRIPTION = value; }
		}
		
		/// <summary>CREATEDATE/// </summary>
		public string String_0
		{
			// String_0 exposes CREATEDATE, kept as a string, so no date parsing or validation
			// happens here.
			get { return this.CREATEDATE; }
			set { this.CREATEDATE = value; }
		}

		
	}	
}
