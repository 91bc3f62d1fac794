/*
 * Stores settings for one LED display: connection values, overall size, brightness and state. It
 * also holds four text blocks (date, text, time and weekday), each with its own font, colour,
 * position, size and visibility. Every property is a plain get/set over a private field, with no
 * validation and no link between fields, and XmlSerializer maps each to the element in its
 * XmlElement attribute. The field initializers are the defaults that a new object, or a
 * deserialized one missing an element, keeps.
 */
using System;
using System.Xml.Serialization;
namespace LaJiFenLei.LED
{
	[Serializable]
	public class LedInfo
	{
		/// <summary>
		/// Baud rate starts at 57600; the setter accepts any int, including 0 or negatives, without
		/// checking.
		/// </summary>
		private int m_baud_rate = 57600;
		/// <summary>
		/// 根元素：Baud_rate【一般为 57600，如 38400，9600】
		/// </summary>
		[XmlElement(ElementName = "Baud_rate")]
		public virtual System.Int32 Baud_rate
		{
			get { return m_baud_rate; }
			set { m_baud_rate = value; }
		}
		/// <summary>
		/// GroupId has no XmlElement attribute, but as a public read/write property XmlSerializer
		/// still writes it under its own name, GroupId. Unlike the other properties it is not
		/// virtual, and it is a string starting at "1".
		/// </summary>
		private string groupId = "1";
		public string GroupId
		{
			get { return groupId; }
			set { groupId = value; }
		}
		/// <summary>
		/// Addr is a string starting at "0", not a number, so XML carries it as text and callers
		/// convert it if they need an integer.
		/// </summary>
		private string m_addr = "0";
		/// <summary>
		/// 根元素：Addr【标识码用]】
		/// </summary>
		[XmlElement(ElementName = "Addr")]
		public virtual System.String Addr
		{
			get { return m_addr; }
			set { m_addr = value; }
		}
		/// <summary>
		/// Read from DateTime.Now at construction, so a deserialized instance without this element
		/// holds the local time of deserializing.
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
		/// <summary>
		/// The date, text, time and weekday blocks each start with font colour 255, the same font
		/// name, font size 12 and style 0. Changing one block's default here leaves the others as
		/// they are.
		/// </summary>
		private int m_date_fontcolor = 255;
		/// <summary>
		/// 根元素：Date_fontcolor【初始值 255】
		/// </summary>
		[XmlElement(ElementName = "Date_fontcolor")]
		public virtual System.Int32 Date_fontcolor
		{
			get { return m_date_fontcolor; }
			set { m_date_fontcolor = value; }
		}
		private string m_date_fontname = "宋体";
		/// <summary>
		/// 根元素：Date_fontname【字体名称,缺省值 “宋体”】
		/// </summary>
		[XmlElement(ElementName = "Date_fontname")]
		public virtual System.String Date_fontname
		{
			get { return m_date_fontname; }
			set { m_date_fontname = value; }
		}
		private int m_date_fontsize = 12;
		/// <summary>
		/// 根元素：Date_fontsize【字体大小，缺省值 12】
		/// </summary>
		[XmlElement(ElementName = "Date_fontsize")]
		public virtual System.Int32 Date_fontsize
		{
			get { return m_date_fontsize; }
			set { m_date_fontsize = value; }
		}
		private int m_date_fontstyle = 0;
		/// <summary>
		/// 根元素：Date_fontstyle【字体样式，初试值 0】
		/// </summary>
		[XmlElement(ElementName = "Date_fontstyle")]
		public virtual System.Int32 Date_fontstyle
		{
			get { return m_date_fontstyle; }
			set { m_date_fontstyle = value; }
		}
		/// <summary>
		/// Format codes start at 1 for the date, 3 for the time and 10 for the weekday. This class
		/// stores them as given, so their meaning lies with whatever reads them.
		/// </summary>
		private int m_date_format = 1;
		/// <summary>
		/// 根元素：Date_format【默认为 1】
		/// </summary>
		[XmlElement(ElementName = "Date_format")]
		public virtual System.Int32 Date_format
		{
			get { return m_date_format; }
			set { m_date_format = value; }
		}
		/// <summary>
		/// Height, width and transparency of the date block start at 0 and, per their summaries,
		/// are not used, yet they are still written to and read from XML.
		/// </summary>
		private int m_date_height = 0;
		/// <summary>
		/// 根元素：Date_height【高度，别无用】
		/// </summary>
		[XmlElement(ElementName = "Date_height")]
		public virtual System.Int32 Date_height
		{
			get { return m_date_height; }
			set { m_date_height = value; }
		}
		private int m_date_transparent = 0;
		/// <summary>
		/// 根元素：Date_transparent【透明度，别无用】
		/// </summary>
		[XmlElement(ElementName = "Date_transparent")]
		public virtual System.Int32 Date_transparent
		{
			get { return m_date_transparent; }
			set { m_date_transparent = value; }
		}
		/// <summary>
		/// The date block starts with visibility 0, which its summary calls invisible.
		/// </summary>
		private int m_date_visible = 0;
		/// <summary>
		/// 根元素：Date_visible【0   不可见】
		/// </summary>
		[XmlElement(ElementName = "Date_visible")]
		public virtual System.Int32 Date_visible
		{
			get { return m_date_visible; }
			set { m_date_visible = value; }
		}
		private int m_date_width = 0;
		/// <summary>
		/// 根元素：Date_width【宽度，未被用】
		/// </summary>
		[XmlElement(ElementName = "Date_width")]
		public virtual System.Int32 Date_width
		{
			get { return m_date_width; }
			set { m_date_width = value; }
		}
		/// <summary>
		/// Date_x and Date_y start at 0, and the other blocks also start at (0, 0), so each block a
		/// caller shows needs its own position.
		/// </summary>
		private int m_date_x = 0;
		/// <summary>
		/// 根元素：Date_x【x轴的坐标位置】
		/// </summary>
		[XmlElement(ElementName = "Date_x")]
		public virtual System.Int32 Date_x
		{
			get { return m_date_x; }
			set { m_date_x = value; }
		}
		private int m_date_y = 0;
		/// <summary>
		/// 根元素：Date_y【y轴的坐标位置】
		/// </summary>
		[XmlElement(ElementName = "Date_y")]
		public virtual System.Int32 Date_y
		{
			get { return m_date_y; }
			set { m_date_y = value; }
		}
		/// <summary>
		/// DevType starts at -1 rather than 0, so an instance whose type was never set or read from
		/// XML reports -1.
		/// </summary>
		private int m_devType = -1;
		/// <summary>
		/// 根元素：DevType【标识型号】
		/// </summary>
		[XmlElement(ElementName = "DevType")]
		public virtual System.Int32 DevType
		{
			get { return m_devType; }
			set { m_devType = value; }
		}
		/// <summary>
		/// m_height and m_width have no initializer, so they start at the int default 0, like the
		/// explicitly zeroed fields.
		/// </summary>
		private int m_height;
		/// <summary>
		/// 根元素：Height【显示高度，标识LED的时候的高度】
		/// </summary>
		[XmlElement(ElementName = "Height")]
		public virtual System.Int32 Height
		{
			get { return m_height; }
			set { m_height = value; }
		}
		/// <summary>
		/// IP, LED_ID, Led_name and MAC start as empty strings and are stored as given, with no
		/// format check on the address text.
		/// </summary>
		private string m_iP = "";
		/// <summary>
		/// 根元素：IP【】
		/// </summary>
		[XmlElement(ElementName = "IP")]
		public virtual System.String IP
		{
			get { return m_iP; }
			set { m_iP = value; }
		}
		private string m_lED_ID = "";
		/// <summary>
		/// 根元素：LED_ID【】
		/// </summary>
		[XmlElement(ElementName = "LED_ID")]
		public virtual System.String LED_ID
		{
			get { return m_lED_ID; }
			set { m_lED_ID = value; }
		}
		private string m_led_name = "";
		/// <summary>
		/// 根元素：Led_name【】
		/// </summary>
		[XmlElement(ElementName = "Led_name")]
		public virtual System.String Led_name
		{
			get { return m_led_name; }
			set { m_led_name = value; }
		}
		/// <summary>
		/// Light starts at 0; nothing here bounds it to a brightness range.
		/// </summary>
		private int m_light = 0;
		/// <summary>
		/// 根元素：Light【亮度】
		/// </summary>
		[XmlElement(ElementName = "Light")]
		public virtual System.Int32 Light
		{
			get { return m_light; }
			set { m_light = value; }
		}
		private string m_mAC = "";
		/// <summary>
		/// 根元素：MAC【】
		/// </summary>
		[XmlElement(ElementName = "MAC")]
		public virtual System.String MAC
		{
			get { return m_mAC; }
			set { m_mAC = value; }
		}
		/// <summary>
		/// Like Create_time, this is taken at construction. No setter here refreshes Modify_time
		/// when other properties change, so callers that want it current must set it.
		/// </summary>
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
		/// <summary>
		/// Series_number and State both start at 1, so by State's summary a new instance reads as
		/// online before anything has set it.
		/// </summary>
		private int m_series_number = 1;
		/// <summary>
		/// 根元素：Series_number【编号，默认为 1】
		/// </summary>
		[XmlElement(ElementName = "Series_number")]
		public virtual System.Int32 Series_number
		{
			get { return m_series_number; }
			set { m_series_number = value; }
		}
		private int m_state = 1;
		/// <summary>
		/// 根元素：State【1   在线】
		/// </summary>
		[XmlElement(ElementName = "State")]
		public virtual System.Int32 State
		{
			get { return m_state; }
			set { m_state = value; }
		}
		/// <summary>
		/// The text block has no format or transparency property, unlike the date, time and weekday
		/// blocks, and it is the only block with a word-wrap value.
		/// </summary>
		private int m_text_fontcolor = 255;
		/// <summary>
		/// 根元素：Text_fontcolor【初始值 255】
		/// </summary>
		[XmlElement(ElementName = "Text_fontcolor")]
		public virtual System.Int32 Text_fontcolor
		{
			get { return m_text_fontcolor; }
			set { m_text_fontcolor = value; }
		}
		private string m_text_fontname = "宋体";
		/// <summary>
		/// 根元素：Text_fontname【字体名称，缺省值 “宋体”】
		/// </summary>
		[XmlElement(ElementName = "Text_fontname")]
		public virtual System.String Text_fontname
		{
			get { return m_text_fontname; }
			set { m_text_fontname = value; }
		}
		private int m_text_fontsize = 12;
		/// <summary>
		/// 根元素：Text_fontsize【字体大小，缺省值 12】
		/// </summary>
		[XmlElement(ElementName = "Text_fontsize")]
		public virtual System.Int32 Text_fontsize
		{
			get { return m_text_fontsize; }
			set { m_text_fontsize = value; }
		}
		private int m_text_fontstyle = 0;
		/// <summary>
		/// 根元素：Text_fontstyle【初试值 0】
		/// </summary>
		[XmlElement(ElementName = "Text_fontstyle")]
		public virtual System.Int32 Text_fontstyle
		{
			get { return m_text_fontstyle; }
			set { m_text_fontstyle = value; }
		}
		private int m_text_height = 0;
		/// <summary>
		/// 根元素：Text_height【】
		/// </summary>
		[XmlElement(ElementName = "Text_height")]
		public virtual System.Int32 Text_height
		{
			get { return m_text_height; }
			set { m_text_height = value; }
		}
		/// <summary>
		/// Text_visible is the only one of the four visibility values that starts at 1; the date,
		/// time and weekday values start at 0.
		/// </summary>
		private int m_text_visible = 1;
		/// <summary>
		/// 根元素：Text_visible【初始值 1】
		/// </summary>
		[XmlElement(ElementName = "Text_visible")]
		public virtual System.Int32 Text_visible
		{
			get { return m_text_visible; }
			set { m_text_visible = value; }
		}
		private int m_text_width = 0;
		/// <summary>
		/// 根元素：Text_width【】
		/// </summary>
		[XmlElement(ElementName = "Text_width")]
		public virtual System.Int32 Text_width
		{
			get { return m_text_width; }
			set { m_text_width = value; }
		}
		/// <summary>
		/// Text_wordwrap holds a length rather than an on/off flag, unlike Wordwrap in
		/// Led_obj_addtextInfo, whose summary uses 1 and 0.
		/// </summary>
		private int m_text_wordwrap = 0;
		/// <summary>
		/// 根元素：Text_wordwrap【显示长度，不够会自动截取显示，不会诱发重算】
		/// </summary>
		[XmlElement(ElementName = "Text_wordwrap")]
		public virtual System.Int32 Text_wordwrap
		{
			get { return m_text_wordwrap; }
			set { m_text_wordwrap = value; }
		}
		private int m_text_x = 0;
		/// <summary>
		/// 根元素：Text_x【】
		/// </summary>
		[XmlElement(ElementName = "Text_x")]
		public virtual System.Int32 Text_x
		{
			get { return m_text_x; }
			set { m_text_x = value; }
		}
		private int m_text_y = 0;
		/// <summary>
		/// 根元素：Text_y【】
		/// </summary>
		[XmlElement(ElementName = "Text_y")]
		public virtual System.Int32 Text_y
		{
			get { return m_text_y; }
			set { m_text_y = value; }
		}
		private int m_time_fontcolor = 255;
		/// <summary>
		/// 根元素：Time_fontcolor【初始值 255】
		/// </summary>
		[XmlElement(ElementName = "Time_fontcolor")]
		public virtual System.Int32 Time_fontcolor
		{
			get { return m_time_fontcolor; }
			set { m_time_fontcolor = value; }
		}
		private string m_time_fontname = "宋体";
		/// <summary>
		/// 根元素：Time_fontname【字体名称，缺省值 “宋体”】
		/// </summary>
		[XmlElement(ElementName = "Time_fontname")]
		public virtual System.String Time_fontname
		{
			get { return m_time_fontname; }
			set { m_time_fontname = value; }
		}
		private int m_time_fontsize = 12;
		/// <summary>
		/// 根元素：Time_fontsize【初始为 12】
		/// </summary>
		[XmlElement(ElementName = "Time_fontsize")]
		public virtual System.Int32 Time_fontsize
		{
			get { return m_time_fontsize; }
			set { m_time_fontsize = value; }
		}
		private int m_time_fontstyle = 0;
		/// <summary>
		/// 根元素：Time_fontstyle【初始值 0】
		/// </summary>
		[XmlElement(ElementName = "Time_fontstyle")]
		public virtual System.Int32 Time_fontstyle
		{
			get { return m_time_fontstyle; }
			set { m_time_fontstyle = value; }
		}
		private int m_time_format = 3;
		/// <summary>
		/// 根元素：Time_format【默认 3】
		/// </summary>
		[XmlElement(ElementName = "Time_format")]
		public virtual System.Int32 Time_format
		{
			get { return m_time_format; }
			set { m_time_format = value; }
		}
		private int m_time_height = 0;
		/// <summary>
		/// 根元素：Time_height【】
		/// </summary>
		[XmlElement(ElementName = "Time_height")]
		public virtual System.Int32 Time_height
		{
			get { return m_time_height; }
			set { m_time_height = value; }
		}
		/// <summary>
		/// Time_height, Time_width and Time_transparent start at 0 and have empty summaries; this
		/// class gives them no meaning beyond storage.
		/// </summary>
		private int m_time_transparent = 0;
		/// <summary>
		/// 根元素：Time_transparent【】
		/// </summary>
		[XmlElement(ElementName = "Time_transparent")]
		public virtual System.Int32 Time_transparent
		{
			get { return m_time_transparent; }
			set { m_time_transparent = value; }
		}
		private int m_time_visible = 0;
		/// <summary>
		/// 根元素：Time_visible【】
		/// </summary>
		[XmlElement(ElementName = "Time_visible")]
		public virtual System.Int32 Time_visible
		{
			get { return m_time_visible; }
			set { m_time_visible = value; }
		}
		private int m_time_width = 0;
		/// <summary>
		/// 根元素：Time_width【】
		/// </summary>
		[XmlElement(ElementName = "Time_width")]
		public virtual System.Int32 Time_width
		{
			get { return m_time_width; }
			set { m_time_width = value; }
		}
		private int m_time_x = 0;
		/// <summary>
		/// 根元素：Time_x【】
		/// </summary>
		[XmlElement(ElementName = "Time_x")]
		public virtual System.Int32 Time_x
		{
			get { return m_time_x; }
			set { m_time_x = value; }
		}
		private int m_time_y = 0;
		/// <summary>
		/// 根元素：Time_y【】
		/// </summary>
		[XmlElement(ElementName = "Time_y")]
		public virtual System.Int32 Time_y
		{
			get { return m_time_y; }
			set { m_time_y = value; }
		}
		private int m_week_fontcolor = 255;
		/// <summary>
		/// 根元素：Week_fontcolor【颜色，初始值 255】
		/// </summary>
		[XmlElement(ElementName = "Week_fontcolor")]
		public virtual System.Int32 Week_fontcolor
		{
			get { return m_week_fontcolor; }
			set { m_week_fontcolor = value; }
		}
		private string m_week_fontname = "宋体";
		/// <summary>
		/// 根元素：Week_fontname【字体名称，缺省值 “宋体”】
		/// </summary>
		[XmlElement(ElementName = "Week_fontname")]
		public virtual System.String Week_fontname
		{
			get { return m_week_fontname; }
			set { m_week_fontname = value; }
		}
		private int m_week_fontsize = 12;
		/// <summary>
		/// 根元素：Week_fontsize【字体大小，初始值 12】
		/// </summary>
		[XmlElement(ElementName = "Week_fontsize")]
		public virtual System.Int32 Week_fontsize
		{
			get { return m_week_fontsize; }
			set { m_week_fontsize = value; }
		}
		private int m_week_fontstyle = 0;
		/// <summary>
		/// 根元素：Week_fontstyle【字体样式，初始值 0】
		/// </summary>
		[XmlElement(ElementName = "Week_fontstyle")]
		public virtual System.Int32 Week_fontstyle
		{
			get { return m_week_fontstyle; }
			set { m_week_fontstyle = value; }
		}
		private int m_week_format = 10;
		/// <summary>
		/// 根元素：Week_format【格式，初始为 10】
		/// </summary>
		[XmlElement(ElementName = "Week_format")]
		public virtual System.Int32 Week_format
		{
			get { return m_week_format; }
			set { m_week_format = value; }
		}
		private int m_week_height = 0;
		/// <summary>
		/// 根元素：Week_height【高度，未被用】
		/// </summary>
		[XmlElement(ElementName = "Week_height")]
		public virtual System.Int32 Week_height
		{
			get { return m_week_height; }
			set { m_week_height = value; }
		}
		private int m_week_transparent = 0;
		/// <summary>
		/// 根元素：Week_transparent【未被用】
		/// </summary>
		[XmlElement(ElementName = "Week_transparent")]
		public virtual System.Int32 Week_transparent
		{
			get { return m_week_transparent; }
			set { m_week_transparent = value; }
		}
		/// <summary>
		/// Week_visible starts at 0, while its summary describes 1 as visible, so a new instance
		/// does not mark the weekday block visible.
		/// </summary>
		private int m_week_visible = 0;
		/// <summary>
		/// 根元素：Week_visible【1   可见】
		/// </summary>
		[XmlElement(ElementName = "Week_visible")]
		public virtual System.Int32 Week_visible
		{
			get { return m_week_visible; }
			set { m_week_visible = value; }
		}
		private int m_week_width = 0;
		/// <summary>
		/// 根元素：Week_width【宽度，未被用】
		/// </summary>
		[XmlElement(ElementName = "Week_width")]
		public virtual System.Int32 Week_width
		{
			get { return m_week_width; }
			set { m_week_width = value; }
		}
		private int m_week_x = 0;
		/// <summary>
		/// 根元素：Week_x【坐标】
		/// </summary>
		[XmlElement(ElementName = "Week_x")]
		public virtual System.Int32 Week_x
		{
			get { return m_week_x; }
			set { m_week_x = value; }
		}
		private int m_week_y = 0;
		/// <summary>
		/// 根元素：Week_y【坐标】
		/// </summary>
		[XmlElement(ElementName = "Week_y")]
		public virtual System.Int32 Week_y
		{
			get { return m_week_y; }
			set { m_week_y = value; }
		}
		private int m_width;
		/// <summary>
		/// 根元素：Width【显示宽度，标识LED时的宽度】
		/// </summary>
		[XmlElement(ElementName = "Width")]
		public virtual System.Int32 Width
		{
			get { return m_width; }
			set { m_width = value; }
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
