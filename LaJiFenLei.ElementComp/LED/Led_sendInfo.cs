/*
 * Describes one send of a display tree to an LED: the root object to send, the target's LED_ID and
 * MAC, a name, a state, and check and send times. Root_id repeats Led_Root.Root_id as a plain
 * string, and no code here keeps the two equal.
 */
using System;
using System.Xml.Serialization;
namespace LaJiFenLei.LED
{
	[Serializable]
	public class Led_sendInfo
	{
		/// <summary>
		/// Led_Root is a public field without XmlElement, so XmlSerializer writes it under its
		/// field name; it starts as a new empty root rather than null.
		/// </summary>
		public LaJiFenLei.LED.Led_rootInfo Led_Root = new Led_rootInfo();

		/// <summary>
		/// Check_time and Send_time both read DateTime.Now at construction, so a new instance holds
		/// its creation time in both until they are set.
		/// </summary>
		private System.DateTime m_check_time = System.DateTime.Now;
		/// <summary>
		/// 根元素：Check_time【查看时间】
		/// </summary>
		[XmlElement(ElementName = "Check_time")]
		public virtual System.DateTime Check_time
		{
			get { return m_check_time; }
			set { m_check_time = value; }
		}
		private string m_lED_ID = "";
		/// <summary>
		/// 根元素：LED_ID【0联机卡通信协议-对象标识】
		/// </summary>
		[XmlElement(ElementName = "LED_ID")]
		public virtual System.String LED_ID
		{
			get { return m_lED_ID; }
			set { m_lED_ID = value; }
		}
		private string m_led_send_id = "";
		/// <summary>
		/// 根元素：Led_send_id【Led显示设置--项目ID,为主键】
		/// </summary>
		[XmlElement(ElementName = "Led_send_id")]
		public virtual System.String Led_send_id
		{
			get { return m_led_send_id; }
			set { m_led_send_id = value; }
		}
		private string m_mAC = "";
		/// <summary>
		/// 根元素：MAC【0联机卡通信协议-mac标识】
		/// </summary>
		[XmlElement(ElementName = "MAC")]
		public virtual System.String MAC
		{
			get { return m_mAC; }
			set { m_mAC = value; }
		}
		private string m_root_id = "";
		/// <summary>
		/// 根元素：Root_id【根节点ID,外键为：led_root.Root_id】
		/// </summary>
		[XmlElement(ElementName = "Root_id")]
		public virtual System.String Root_id
		{
			get { return m_root_id; }
			set { m_root_id = value; }
		}
		private string m_send_name = "";
		/// <summary>
		/// 根元素：Send_name【设定名称】
		/// </summary>
		[XmlElement(ElementName = "Send_name")]
		public virtual System.String Send_name
		{
			get { return m_send_name; }
			set { m_send_name = value; }
		}
		private System.DateTime m_send_time = System.DateTime.Now;
		/// <summary>
		/// 根元素：Send_time【发送时间】
		/// </summary>
		[XmlElement(ElementName = "Send_time")]
		public virtual System.DateTime Send_time
		{
			get { return m_send_time; }
			set { m_send_time = value; }
		}
		/// <summary>
		/// State starts at 0, whereas LedInfo.State starts at 1.
		/// </summary>
		private int m_state = 0;
		/// <summary>
		/// 根元素：State【状态】
		/// </summary>
		[XmlElement(ElementName = "State")]
		public virtual System.Int32 State
		{
			get { return m_state; }
			set { m_state = value; }
		}

		public override string ToString()
		{
			return StringUtil.ToString(this);
		}
	}
}
