/*
 * Holds the text one item shows and how it is shown: font and colour, an animation method and
 * speed, a rectangle given by four edges, transparency and word wrap. Obj_id links it back to its
 * item. Properties only store values; none of the ranges stated in the summaries is checked.
 */
using System;
using System.Xml.Serialization;
namespace LaJiFenLei.LED
{
	[Serializable]
	public class Led_obj_addtextInfo
	{
		private string m_addText_id = "";
		/// <summary>
		/// 根元素：AddText_id【主键】
		/// </summary>
		[XmlElement(ElementName = "AddText_id")]
		public virtual System.String AddText_id
		{
			get { return m_addText_id; }
			set { m_addText_id = value; }
		}
		/// <summary>
		/// Font colour, font name, size and style start with the same values as the blocks in
		/// LedInfo: 255, the same font name, 12 and 0.
		/// </summary>
		private int m_fontcolor = 255;
		/// <summary>
		/// 根元素：Fontcolor【初始值 255】
		/// </summary>
		[XmlElement(ElementName = "Fontcolor")]
		public virtual System.Int32 Fontcolor
		{
			get { return m_fontcolor; }
			set { m_fontcolor = value; }
		}
		private string m_fontname = "宋体";
		/// <summary>
		/// 根元素：Fontname【字体名称，缺省值 “宋体”】
		/// </summary>
		[XmlElement(ElementName = "Fontname")]
		public virtual System.String Fontname
		{
			get { return m_fontname; }
			set { m_fontname = value; }
		}
		private int m_fontsize = 12;
		/// <summary>
		/// 根元素：Fontsize【字体大小，缺省值 12】
		/// </summary>
		[XmlElement(ElementName = "Fontsize")]
		public virtual System.Int32 Fontsize
		{
			get { return m_fontsize; }
			set { m_fontsize = value; }
		}
		private int m_fontstyle = 0;
		/// <summary>
		/// 根元素：Fontstyle【初始值 0】
		/// </summary>
		[XmlElement(ElementName = "Fontstyle")]
		public virtual System.Int32 Fontstyle
		{
			get { return m_fontstyle; }
			set { m_fontstyle = value; }
		}
		/// <summary>
		/// Method starts at 1; the setter stores values outside 0 to 15 unchanged.
		/// </summary>
		private int m_method = 1;
		/// <summary>
		/// 根元素：Method【动画方式，范围：0~15】
		/// </summary>
		[XmlElement(ElementName = "Method")]
		public virtual System.Int32 Method
		{
			get { return m_method; }
			set { m_method = value; }
		}
		private string m_obj_id = "";
		/// <summary>
		/// 根元素：Obj_id【项目ID，外键】
		/// </summary>
		[XmlElement(ElementName = "Obj_id")]
		public virtual System.String Obj_id
		{
			get { return m_obj_id; }
			set { m_obj_id = value; }
		}
		/// <summary>
		/// All four edges start at 0, giving an empty area until set. Nothing here requires left to
		/// be no more than right, or top no more than bottom.
		/// </summary>
		private int m_rect_bottom = 0;
		/// <summary>
		/// 根元素：Rect_bottom【区域属性：底部坐标】
		/// </summary>
		[XmlElement(ElementName = "Rect_bottom")]
		public virtual System.Int32 Rect_bottom
		{
			get { return m_rect_bottom; }
			set { m_rect_bottom = value; }
		}
		private int m_rect_left = 0;
		/// <summary>
		/// 根元素：Rect_left【区域属性：左边坐标】
		/// </summary>
		[XmlElement(ElementName = "Rect_left")]
		public virtual System.Int32 Rect_left
		{
			get { return m_rect_left; }
			set { m_rect_left = value; }
		}
		private int m_rect_right = 0;
		/// <summary>
		/// 根元素：Rect_right【区域属性：右边坐标】
		/// </summary>
		[XmlElement(ElementName = "Rect_right")]
		public virtual System.Int32 Rect_right
		{
			get { return m_rect_right; }
			set { m_rect_right = value; }
		}
		private int m_rect_top = 0;
		/// <summary>
		/// 根元素：Rect_top【区域属性：顶部坐标】
		/// </summary>
		[XmlElement(ElementName = "Rect_top")]
		public virtual System.Int32 Rect_top
		{
			get { return m_rect_top; }
			set { m_rect_top = value; }
		}
		/// <summary>
		/// Speed starts at 1, the low end of its stated 1 to 5 range, and values outside that range
		/// are stored as given.
		/// </summary>
		private int m_speed = 1;
		/// <summary>
		/// 根元素：Speed【播放速度，可选范围：1~5】
		/// </summary>
		[XmlElement(ElementName = "Speed")]
		public virtual System.Int32 Speed
		{
			get { return m_speed; }
			set { m_speed = value; }
		}
		/// <summary>
		/// Str starts as an empty string rather than null.
		/// </summary>
		private string m_str = "";
		/// <summary>
		/// 根元素：Str【播放语句】
		/// </summary>
		[XmlElement(ElementName = "Str")]
		public virtual System.String Str
		{
			get { return m_str; }
			set { m_str = value; }
		}
		/// <summary>
		/// Transparent starts at 1, unlike the transparency values in LedInfo, which start at 0.
		/// </summary>
		private int m_transparent = 1;
		/// <summary>
		/// 根元素：Transparent【文件区显示文本：判实参数】
		/// </summary>
		[XmlElement(ElementName = "Transparent")]
		public virtual System.Int32 Transparent
		{
			get { return m_transparent; }
			set { m_transparent = value; }
		}
		/// <summary>
		/// Values other than 1 and 0 are stored as given.
		/// </summary>
		private int m_wordwrap = 0;
		/// <summary>
		/// 根元素：Wordwrap【文本通过空格进行自动折行：1 自动折行 0 没有】
		/// </summary>
		[XmlElement(ElementName = "Wordwrap")]
		public virtual System.Int32 Wordwrap
		{
			get { return m_wordwrap; }
			set { m_wordwrap = value; }
		}

		public override string ToString()
		{
			return StringUtil.ToString(this);
		}
	}
}
