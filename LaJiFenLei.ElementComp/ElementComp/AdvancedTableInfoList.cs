/*
 * Wraps a list of AdvancedTableInfo for XML, exposing one backing list through two properties.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace LaJiFenLei.ElementComp
{
	[Serializable]
	public class AdvancedTableInfoList
	{
		private List<AdvancedTableInfo> advancedTableList = new List<AdvancedTableInfo>();

		/// <summary>
		/// Only this property is serialized. XmlElement on a list writes each item as its own
		/// AdvancedTableList element with no wrapper, and this property reads and writes the same
		/// list as AdvancedTableList.
		/// </summary>
		[XmlElement(ElementName = "AdvancedTableList")]
		public System.Collections.Generic.List<LaJiFenLei.ElementComp.AdvancedTableInfo> _DonotUse_AdvancedTableList
		{
			get
			{
				return this.AdvancedTableList;
			}
			set
			{
				this.AdvancedTableList = value;
			}
		}

		[XmlIgnore()]
		public System.Collections.Generic.List<LaJiFenLei.ElementComp.AdvancedTableInfo> AdvancedTableList
		{
			get { return this.advancedTableList; }
			set { this.advancedTableList = value; }
		}

		public override string ToString()
		{
			return StringUtil.ToString(this);
		}
	}
}
