using System.Windows.Forms;
namespace LaJiFenLei
{
	/// <summary>
	/// <para>表 USER1 的 Model</para>
	/// </summary>
	public class ModelUSER1
	{
		/// <summary>ID</summary>
		private int ID;

		/// <summary>PersonnerlID</summary>
		private int PersonnerlID;

		/// <summary>L1</summary>
		private bool L1;

		/// <summary>String_0 </summary>
		private string string_0;

		/// <summary>String_1 </summary>
		private string string_1;

		/// <summary>L2</summary>
		private bool L2;

		/// <summary>L3</summary>
		private bool L3;

		/// <summary>L4</summary>
		private bool L4;

		/// <summary>L5</summary>
		private bool L5;

		/// <summary>L6</summary>
		private bool L6;

		/// <summary>L7</summary>
		private bool L7;

		/// <summary>L8</summary>
		private bool L8;

		/// <summary>CREATEDATE</summary>
		private string CREATEDATE;
		
		/// <summary>ID/// </summary>
		public int ID1
		{
			// Plain holder for one USER1 row. Each private field is reached through the property
			// with the same name plus a trailing 1, except for the string fields. Values are
			// stored without checks, and the eight L flags default to false.
			get { return this.ID; }
			set { this.ID = value; }
		}
		
		/// <summary>PersonnerlID/// </summary>
		public int PersonnerlID1
		{
			get { return this.PersonnerlID; }
			set { this.PersonnerlID = value; }
		}
		
		/// <summary>L1/// </summary>
		public bool L11
		{
			get { return this.L1; }
			set { this.L1 = value; }
		}
		
		/// <summary>String_0 /// </summary>
		public string String_0
		{
			// String_0 and String_1 map to string_0 and string_1. CREATEDATE is reached through
			// String_2 instead.
			get { return this.string_0; }
			set { this.string_0 = value; }
		}
		
		/// <summary>String_1 /// </summary>
		public string String_1
		{
			get { return this.string_1; }
			set { this.string_1 = value; }
		}
		
		/// <summary>L2/// </summary>
		public bool L21
		{
			get { return this.L2; }
			set { this.L2 = value; }
		}
		
		/// <summary>L3/// </summary>
		public bool L31
		{
			get { return this.L3; }
			set { this.L3 = value; }
		}
		
		/// <summary>L4/// </summary>
		public bool L41
		{
			get { return this.L4; }
			set { this.L4 = value; }
		}
		
		/// <summary>L5/// </summary>
		public bool L51
		{
			get { return this.L5; }
			set { this.L5 = value; }
		}
		
		/// <summary>L6/// </summary>
		public bool L61
		{
			get { return this.L6; }
			set { this.L6 = value; }
		}
		
		/// <summary>L7/// </summary>
		public bool L71
		{
			get { return this.L7; }
			set { this.L7 = value; }
		}
		
		/// <summary>L8/// </summary>
		public bool L81
		{
			get { return this.L8; }
			set { this.L8 = value; }
		}
		
		/// <summary>CREATEDATE/// </summary>
		public string String_2
		{
			// The creation date stays a string, and this class enforces no format on it.
			get { return this.CREATEDATE; }
			set { this.CREATEDATE = value; }
		}

		
	}	
}
