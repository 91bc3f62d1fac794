/*
 * Represents one item inside a leaf, pairing its own id and name with its parent's Leaf_id and one
 * AddText object that carries the text to show.
 */
using System;
using System.Xml.Serialization;
namespace LaJiFenLei.LED
{
	[Serializable]
	public class Led_objInfo
	{
		/// <summary>
		/// AddText is created together with the item, so it is not null unless assigned null. No
		/// code here copies this item's Obj_id into AddText.Obj_id; callers keep the two equal.
		/// </summary>
		public LaJiFenLei.LED.Led_obj_addtextInfo AddText = new Led_obj_addtextInfo();
		private string m_leaf_id = "";
		/// <summary>
		/// 根元素：Leaf_id【参考节点ID,外键为：led_leaf.Leaf_id】
		/// </summary>
		[XmlElement(ElementName = "Leaf_id")]
		public virtual System.String Leaf_id
		{
			get { return m_leaf_id; }
			set { m_leaf_id = value; }
		}
		private string m_obj_id = "";
		/// <summary>
		/// 根元素：Obj_id【项目ID,为主键】
		/// </summary>
		[XmlElement(ElementName = "Obj_id")]
		public virtual System.String Obj_id
		{
			get { return m_obj_id; }
			set { m_obj_id = value; }
		}
		private string m_obj_name = "";
		/// <summary>
		/// 根元素：Obj_name【项目名称】
		/// </summary>
		[XmlElement(ElementName = "Obj_name")]
		public virtual System.String Obj_name
		{
			get { return m_obj_name; }
			set { m_obj_name = value; }
		}

		public override string ToString()
		{
			return StringUtil.ToString(this);
		}
	}
}
