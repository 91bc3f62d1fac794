/*
 * Holds one flight record as fifteen string properties, each backed by a private field that starts
 * as an empty string. Every property carries an XmlElement attribute, so XmlSerializer reads and
 * writes it under a fixed element name. The class is also marked Serializable so runtime
 * formatters can copy its fields. ToString hands the whole object to StringUtil.ToString for its
 * text form.
 */
using System;

namespace LaJiFenLei.ElementComp
{
    /// <summary>
    /// Serializable lets runtime formatters copy the private m_ fields directly, so renaming a
    /// field changes that serialized form even when the properties stay the same.
    /// </summary>
    [Serializable]
    public class AirInfo
    {
        #region 原始字段
        /// <summary>
        /// All fields start as empty strings rather than null, so a new instance never returns null
        /// through a property unless a caller assigns null. XmlSerializer then writes an empty
        /// element for each unset value instead of leaving it out.
        /// </summary>
        private string m_airlineCode = "";
		private string m_airlines_id = "";
		private string m_airlineStop = "";
		private string m_arriveDrome = "";
		private string m_arriveTime = "";
		private string m_company = "";
		private string m_lastCity = "";
		private string m_mode = "";
		private string m_remark = "";
		private string m_startCity = "";
		private string m_startDrome = "";
		private string m_startTime = "";
		private string m_state = "";
		private string m_theDate = "";
		private string m_week = "";
        #endregion

        /// <summary>
        /// The text form comes entirely from StringUtil.ToString applied to this instance, so
        /// nothing in this class shapes the result.
        /// </summary>
        public override string ToString()
        {
            return SeldeNor.Utility.StringUtil.ToString(this);
        }

        #region 原始属性
		/// <summary>
		/// ElementName fixes the XML tag independently of the property name, so renaming the C#
		/// property keeps existing XML readable as long as this attribute stays. The same pattern
		/// holds for every property below, and all of them are virtual so a subclass can override
		/// the accessors.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName="AirlineCode")]
		public virtual string AirlineCode
		{
		    get { return m_airlineCode; }
		    set { m_airlineCode = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="Airlines_id")]
		public virtual string Airlines_id
		{
		    get { return m_airlines_id; }
		    set { m_airlines_id = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="AirlineStop")]
		public virtual string AirlineStop
		{
		    get { return m_airlineStop; }
		    set { m_airlineStop = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="ArriveDrome")]
		public virtual string ArriveDrome
		{
		    get { return m_arriveDrome; }
		    set { m_arriveDrome = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="ArriveTime")]
		public virtual string ArriveTime
		{
		    get { return m_arriveTime; }
		    set { m_arriveTime = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="Company")]
		public virtual string Company
		{
		    get { return m_company; }
		    set { m_company = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="LastCity")]
		public virtual string LastCity
		{
		    get { return m_lastCity; }
		    set { m_lastCity = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="Mode")]
		public virtual string Mode
		{
		    get { return m_mode; }
		    set { m_mode = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="Remark")]
		public virtual string Remark
		{
		    get { return m_remark; }
		    set { m_remark = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="StartCity")]
		public virtual string StartCity
		{
		    get { return m_startCity; }
		    set { m_startCity = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="StartDrome")]
		public virtual string StartDrome
		{
		    get { return m_startDrome; }
		    set { m_startDrome = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="StartTime")]
		public virtual string StartTime
		{
		    get { return m_startTime; }
		    set { m_startTime = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="State")]
		public virtual string State
		{
		    get { return m_state; }
		    set { m_state = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="TheDate")]
		public virtual string TheDate
		{
		    get { return m_theDate; }
		    set { m_theDate = value; }
		}

		[System.Xml.Serialization.XmlElement(ElementName="Week")]
		public virtual string Week
		{
		    get { return m_week; }
		    set { m_week = value; }
		}
        #endregion
    }
}
