/*
 * Represents the root of a display tree: an id, a name and the list of leaves, each of which
 * points back to the root through its own Root_id.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace LaJiFenLei.LED
{
	[Serializable]
	public class Led_rootInfo
	{
		/// <summary>
		/// LeafList starts empty. Adding a leaf does not set its Root_id, so callers keep the two
		/// in step.
		/// </summary>
		public List<LaJiFenLei.LED.Led_leafInfo> LeafList = new List<Led_leafInfo>();

		private string m_root_id = "";
		/// <summary>
		/// 根元素：Root_id【根节点ID,为主键】
		/// </summary>
		[XmlElement(ElementName = "Root_id")]
		public virtual System.String Root_id
		{
			get { return m_root_id; }
			set { m_root_id = value; }
		}
		private string m_root_name = "";
		/// <summary>
		/// 根元素：Root_name【根节点名称】
		/// </summary>
		[XmlElement(ElementName = "Root_name")]
		public virtual System.String Root_name
		{
			get { return m_root_name; }
			set { m_root_name = value; }
		}

		public override string ToString()
		{
			return StringUtil.ToString(this);
		}
	}
}
