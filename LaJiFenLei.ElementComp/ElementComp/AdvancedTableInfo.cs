/*
 * Holds one table definition as a flat set of read/write properties. XmlSerializer maps each
 * property to the element named in its XmlElement attribute. Every setter just stores into its own
 * backing field, with no validation and no link between fields. XmlSerializer builds the object
 * through the parameterless constructor and sets only the elements present in the input, so the
 * field initializers below are the values that any missing element keeps.
 */
using System;
using System.Xml.Serialization;
namespace LaJiFenLei.ElementComp
{
	/// <summary>
	/// Runtime formatters driven by [Serializable] save the private m_ fields, not the properties.
	/// Renaming a field changes that format even though the XML element names stay the same.
	/// </summary>
	[Serializable]
	public class AdvancedTableInfo
	{
		/// <summary>
		/// String fields start as empty strings rather than null, so a fresh or partly deserialized
		/// instance has no null strings unless a setter is given null.
		/// </summary>
		private string m_advanced_table_id = "";
		/// <summary>
		/// 根元素：Advanced_table_id【先进表单ID】
		/// </summary>
		[XmlElement(ElementName = "Advanced_table_id")]
		public virtual System.String Advanced_table_id
		{
			get { return m_advanced_table_id; }
			set { m_advanced_table_id = value; }
		}
		private string m_backcolor = "";
		/// <summary>
		/// 根元素：Backcolor【背景颜色】
		/// </summary>
		[XmlElement(ElementName = "Backcolor")]
		public virtual System.String Backcolor
		{
			get { return m_backcolor; }
			set { m_backcolor = value; }
		}
		/// <summary>
		/// Bak1 to Bak9 are nine identical string slots; nothing in this class gives any of them a
		/// meaning.
		/// </summary>
		private string m_bak1 = "";
		/// <summary>
		/// 根元素：Bak1【备用扩展1】
		/// </summary>
		[XmlElement(ElementName = "Bak1")]
		public virtual System.String Bak1
		{
			get { return m_bak1; }
			set { m_bak1 = value; }
		}
		private string m_bak2 = "";
		/// <summary>
		/// 根元素：Bak2【备用扩展2】
		/// </summary>
		[XmlElement(ElementName = "Bak2")]
		public virtual System.String Bak2
		{
			get { return m_bak2; }
			set { m_bak2 = value; }
		}
		private string m_bak3 = "";
		/// <summary>
		/// 根元素：Bak3【备用扩展3】
		/// </summary>
		[XmlElement(ElementName = "Bak3")]
		public virtual System.String Bak3
		{
			get { return m_bak3; }
			set { m_bak3 = value; }
		}
		private string m_bak4 = "";
		/// <summary>
		/// 根元素：Bak4【备用扩展4】
		/// </summary>
		[XmlElement(ElementName = "Bak4")]
		public virtual System.String Bak4
		{
			get { return m_bak4; }
			set { m_bak4 = value; }
		}
		private string m_bak5 = "";
		/// <summary>
		/// 根元素：Bak5【备用扩展5】
		/// </summary>
		[XmlElement(ElementName = "Bak5")]
		public virtual System.String Bak5
		{
			get { return m_bak5; }
			set { m_bak5 = value; }
		}
		private string m_bak6 = "";
		/// <summary>
		/// 根元素：Bak6【备用扩展6】
		/// </summary>
		[XmlElement(ElementName = "Bak6")]
		public virtual System.String Bak6
		{
			get { return m_bak6; }
			set { m_bak6 = value; }
		}
		private string m_bak7 = "";
		/// <summary>
		/// 根元素：Bak7【备用扩展7】
		/// </summary>
		[XmlElement(ElementName = "Bak7")]
		public virtual System.String Bak7
		{
			get { return m_bak7; }
			set { m_bak7 = value; }
		}
		private string m_bak8 = "";
		/// <summary>
		/// 根元素：Bak8【备用扩展8】
		/// </summary>
		[XmlElement(ElementName = "Bak8")]
		public virtual System.String Bak8
		{
			get { return m_bak8; }
			set { m_bak8 = value; }
		}
		private string m_bak9 = "";
		/// <summary>
		/// 根元素：Bak9【备用扩展9】
		/// </summary>
		[XmlElement(ElementName = "Bak9")]
		public virtual System.String Bak9
		{
			get { return m_bak9; }
			set { m_bak9 = value; }
		}
		private string m_caption = "";
		/// <summary>
		/// 根元素：Caption【标题】
		/// </summary>
		[XmlElement(ElementName = "Caption")]
		public virtual System.String Caption
		{
			get { return m_caption; }
			set { m_caption = value; }
		}
		/// <summary>
		/// Visibility is kept as a string starting at "0", not as a bool, so any text, such as
		/// "false" or "yes", is stored without error and callers compare strings.
		/// </summary>
		private string m_caption_visible = "0";
		/// <summary>
		/// 根元素：Caption_visible【标题是否可见】
		/// </summary>
		[XmlElement(ElementName = "Caption_visible")]
		public virtual System.String Caption_visible
		{
			get { return m_caption_visible; }
			set { m_caption_visible = value; }
		}
		private string m_code = "";
		/// <summary>
		/// 根元素：Code【编码】
		/// </summary>
		[XmlElement(ElementName = "Code")]
		public virtual System.String Code
		{
			get { return m_code; }
			set { m_code = value; }
		}
		/// <summary>
		/// new decimal(0) equals 0m, so a new table has zero columns and zero rows until they are
		/// set or read from XML.
		/// </summary>
		private decimal m_cols = new decimal(0);
		/// <summary>
		/// 根元素：Cols【列】
		/// </summary>
		[XmlElement(ElementName = "Cols")]
		public virtual System.Decimal Cols
		{
			get { return m_cols; }
			set { m_cols = value; }
		}
		/// <summary>
		/// DateTime.Now is read when the instance is constructed, so Create_time and Modify_time
		/// each hold local construction time, read separately. After deserialization, a missing
		/// element keeps the time of deserializing, not the original time.
		/// </summary>
		private System.DateTime m_create_time = System.DateTime.Now;
		/// <summary>
		/// 根元素：Create_time【】
		/// </summary>
		[XmlElement(ElementName = "Create_time")]
		public virtual System.DateTime Create_time
		{
			get { return m_create_time; }
			set { m_create_time = value; }
		}
		private string m_css = "";
		/// <summary>
		/// 根元素：Css【css】
		/// </summary>
		[XmlElement(ElementName = "Css")]
		public virtual System.String Css
		{
			get { return m_css; }
			set { m_css = value; }
		}
		private string m_data = "";
		/// <summary>
		/// 根元素：Data【数据】
		/// </summary>
		[XmlElement(ElementName = "Data")]
		public virtual System.String Data
		{
			get { return m_data; }
			set { m_data = value; }
		}
		private string m_html = "";
		/// <summary>
		/// 根元素：Html【静态化后HTML-code】
		/// </summary>
		[XmlElement(ElementName = "Html")]
		public virtual System.String Html
		{
			get { return m_html; }
			set { m_html = value; }
		}
		private System.DateTime m_modify_time = System.DateTime.Now;
		/// <summary>
		/// 根元素：Modify_time【】
		/// </summary>
		[XmlElement(ElementName = "Modify_time")]
		public virtual System.DateTime Modify_time
		{
			get { return m_modify_time; }
			set { m_modify_time = value; }
		}
		private string m_name = "";
		/// <summary>
		/// 根元素：Name【名称】
		/// </summary>
		[XmlElement(ElementName = "Name")]
		public virtual System.String Name
		{
			get { return m_name; }
			set { m_name = value; }
		}
		private string m_remark = "";
		/// <summary>
		/// 根元素：Remark【备注】
		/// </summary>
		[XmlElement(ElementName = "Remark")]
		public virtual System.String Remark
		{
			get { return m_remark; }
			set { m_remark = value; }
		}
		private decimal m_rows = new decimal(0);
		/// <summary>
		/// 根元素：Rows【行】
		/// </summary>
		[XmlElement(ElementName = "Rows")]
		public virtual System.Decimal Rows
		{
			get { return m_rows; }
			set { m_rows = value; }
		}

		/// <summary>
		/// Passes the whole instance to StringUtil.ToString; this class builds no text itself.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.ToString(this);
		}
	}
}
