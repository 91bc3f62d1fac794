/*
 * Stores one exchange-rate record as fourteen string values and two DateTime stamps. Each value
 * sits in a private field behind a virtual property whose XmlElement attribute fixes its
 * XmlSerializer tag. The class is also marked Serializable for runtime formatters.
 * ExchangerateInfoList collects these records so they can be serialized as a group.
 */
using System;

namespace LaJiFenLei.ElementComp
{
    [Serializable]
    public class ExchangerateInfo
    {
        #region 原始字段
        /// <summary>
        /// String fields start empty rather than null, so unset values serialize as empty elements
        /// and properties never return null unless null is assigned.
        /// </summary>
        private string m_buyPrice = "";
		private string m_changeColor = "";
		private string m_closePrice = "";
		private string m_code = "";
		/// <summary>
		/// Both DateTime fields take the local clock time at construction, each read separately, so
		/// the two can differ slightly. XmlSerializer runs the constructor before reading elements,
		/// so a document without CreateTime or Modify_time leaves the time of deserialization in
		/// place.
		/// </summary>
		private DateTime m_createTime = DateTime.Now;
		private string m_currency = "";
		private string m_dataTime = "";
		private string m_diffAmount = "";
		private string m_diffPercent = "";
		private string m_exchangeRate_id = "";
		private string m_highPrice = "";
		private string m_lowPrice = "";
		private DateTime m_modify_time = DateTime.Now;
		private string m_openPrice = "";
		private string m_range = "";
		private string m_sellPrice = "";
        #endregion

        /// <summary>
        /// A public parameterless constructor, which XmlSerializer needs in order to create
        /// instances.
        /// </summary>
        public ExchangerateInfo()
		{
		}

        #region 原始属性
		[System.Xml.Serialization.XmlElement(ElementName="BuyPrice")]
		public virtual string BuyPrice
		{
		    get { return m_buyPrice; }
		    set { m_buyPrice = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="ChangeColor")]
		public virtual string ChangeColor
		{
		    get { return m_changeColor; }
		    set { m_changeColor = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="ClosePrice")]
		public virtual string ClosePrice
		{
		    get { return m_closePrice; }
		    set { m_closePrice = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="Code")]
		public virtual string Code
		{
		    get { return m_code; }
		    set { m_code = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="CreateTime")]
		public virtual DateTime CreateTime
		{
		    get { return m_createTime; }
		    set { m_createTime = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="Currency")]
		public virtual string Currency
		{
		    get { return m_currency; }
		    set { m_currency = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="DataTime")]
		public virtual string DataTime
		{
		    get { return m_dataTime; }
		    set { m_dataTime = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="DiffAmount")]
		public virtual string DiffAmount
		{
		    get { return m_diffAmount; }
		    set { m_diffAmount = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="DiffPercent")]
		public virtual string DiffPercent
		{
		    get { return m_diffPercent; }
		    set { m_diffPercent = value; }
		}

		/// <summary>
		/// Tag names mirror the property names exactly, including underscores as in
		/// ExchangeRate_id. Changing an ElementName breaks reading of XML written earlier; renaming
		/// the property alone does not.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="ExchangeRate_id")]
		public virtual string ExchangeRate_id
		{
		    get { return m_exchangeRate_id; }
		    set { m_exchangeRate_id = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="HighPrice")]
		public virtual string HighPrice
		{
		    get { return m_highPrice; }
		    set { m_highPrice = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="LowPrice")]
		public virtual string LowPrice
		{
		    get { return m_lowPrice; }
		    set { m_lowPrice = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="Modify_time")]
		public virtual DateTime Modify_time
		{
		    get { return m_modify_time; }
		    set { m_modify_time = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="OpenPrice")]
		public virtual string OpenPrice
		{
		    get { return m_openPrice; }
		    set { m_openPrice = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="Range")]
		public virtual string Range
		{
		    get { return m_range; }
		    set { m_range = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="SellPrice")]
		public virtual string SellPrice
		{
		    get { return m_sellPrice; }
		    set { m_sellPrice = value; }
		}
        #endregion
    }
}
