/*
 * Represents one leaf in a display tree: an id, a name, a play duration and the list of items
 * shown in it. Root_id names the parent root, and ObjList holds the child items.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace LaJiFenLei.LED
{
	[Serializable]
	public class Led_leafInfo
	{
		/// <summary>
		/// ObjList is a public field without XmlElement, so XmlSerializer writes it as an ObjList
		/// element wrapping the items; it starts as an empty list, not null.
		/// </summary>
		public List<LaJiFenLei.LED.Led_objInfo> ObjList = new List<Led_objInfo>();

		private string m_leaf_id = "";
		/// <summary>
		/// 根元素：Leaf_id【覆盖节点ID,为主键】
		/// </summary>
		[XmlElement(ElementName = "Leaf_id")]
		public virtual System.String Leaf_id
		{
			get { return m_leaf_id; }
			set { m_leaf_id = value; }
		}
		private string m_leaf_name = "";
		/// <summary>
		/// 根元素：Leaf_name【覆盖节点名称】
		/// </summary>
		[XmlElement(ElementName = "Leaf_name")]
		public virtual System.String Leaf_name
		{
			get { return m_leaf_name; }
			set { m_leaf_name = value; }
		}
		/// <summary>
		/// Play_len starts at 10 seconds and accepts any int, including 0 or negatives.
		/// </summary>
		private int m_play_len = 10;
		/// <summary>
		/// 根元素：Play_len【覆盖节点播放时间(单位：秒)】
		/// </summary>
		[XmlElement(ElementName = "Play_len")]
		public virtual System.Int32 Play_len
		{
			get { return m_play_len; }
			set { m_play_len = value; }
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

		public override string ToString()
		{
			return StringUtil.ToString(this);
		}
	}
}
