/*
 * Stores one rate record as eleven string values and three DateTime stamps. Each value sits in a
 * private field behind a virtual property whose XmlElement attribute fixes its XmlSerializer tag.
 * The class is marked Serializable, ToString defers to StringUtil.ToString, and
 * ForexrmbrateInfoList gathers these records.
 */
using System;

namespace LaJiFenLei.ElementComp
{
    [Serializable]
    public class ForexrmbrateInfo
    {
        #region 原始字段
        /// <summary>
        /// String fields start empty, so no property returns null until null is assigned, and unset
        /// values serialize as empty elements.
        /// </summary>
        private string m_bak1 = "";
		private string m_bak2 = "";
		private string m_basePrice = "";
		/// <summary>
		/// Each DateTime field reads DateTime.Now separately at construction. XmlSerializer builds
		/// the object first, so a document without Create_time, Last_time or Modify_time leaves the
		/// construction time in place.
		/// </summary>
		private DateTime m_create_time = DateTime.Now;
		private string m_fBuyPrice = "";
		private string m_forexRmbRate_id = "";
		private DateTime m_last_time = DateTime.Now;
		private string m_mBuyPrice = "";
		private DateTime m_modify_time = DateTime.Now;
		private string m_name = "";
		private string m_remark = "";
		private string m_sellPrice = "";
		private string m_state = "";
		private string m_symbol = "";
        #endregion

        /// <summary>
        /// The text form is whatever StringUtil.ToString produces for this object.
        /// </summary>
        public override string ToString()
        {
            return SeldeNor.Utility.StringUtil.ToString(this);
        }

        #region 原始属性
		/// <summary>
		/// ElementName matches the property name exactly, underscores and case included. Changing
		/// the ElementName breaks reading of XML written earlier; renaming the property alone does
		/// not.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="Bak1")]
		public virtual string Bak1
		{
		    get { return m_bak1; }
		    set { m_bak1 = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="Bak2")]
		public virtual string Bak2
		{
		    get { return m_bak2; }
		    set { m_bak2 = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="BasePrice")]
		public virtual string BasePrice
		{
		    get { return m_basePrice; }
		    set { m_basePrice = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="Create_time")]
		public virtual DateTime Create_time
		{
		    get { return m_create_time; }
		    set { m_create_time = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="FBuyPrice")]
		public virtual string FBuyPrice
		{
		    get { return m_fBuyPrice; }
		    set { m_fBuyPrice = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="ForexRmbRate_id")]
		public virtual string ForexRmbRate_id
		{
		    get { return m_forexRmbRate_id; }
		    set { m_forexRmbRate_id = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="Last_time")]
		public virtual DateTime Last_time
		{
		    get { return m_last_time; }
		    set { m_last_time = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="MBuyPrice")]
		public virtual string MBuyPrice
		{
		    get { return m_mBuyPrice; }
		    set { m_mBuyPrice = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="Modify_time")]
		public virtual DateTime Modify_time
		{
		    get { return m_modify_time; }
		    set { m_modify_time = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="Name")]
		public virtual string Name
		{
		    get { return m_name; }
		    set { m_name = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="Remark")]
		public virtual string Remark
		{
		    get { return m_remark; }
		    set { m_remark = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="SellPrice")]
		public virtual string SellPrice
		{
		    get { return m_sellPrice; }
		    set { m_sellPrice = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="State")]
		public virtual string State
		{
		    get { return m_state; }
		    set { m_state = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="Symbol")]
		public virtual string Symbol
		{
		    get { return m_symbol; }
		    set { m_symbol = value; }
		}
        #endregion
    }
}
