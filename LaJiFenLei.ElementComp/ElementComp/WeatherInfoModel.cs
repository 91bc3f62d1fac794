/*
 * Stores one city's weather as an XML-serializable record. It covers place data (province, city,
 * code, picture, introduction), forecasts for three days, a fetch state, a remark, an id and three
 * timestamps. Today, tomorrow and the third day each have a morning picture, an afternoon picture,
 * a survey, a temperature and a wind field. Today also has a description and an index. Every
 * value, temperatures included, is held as a string, so no parsing or unit check happens here.
 * String fields start empty, and WeatherInfoList carries collections of these records.
 */
using System;
using System.Xml.Serialization;

namespace LaJiFenLei.ElementComp
{
    /// <summary>
    /// 天气模块
    /// </summary>
   [Serializable()]
    public class WeatherInfo
    {
    	/// <summary>
    	/// Field initializers run before this body, so Create_time and Modify_time each read the
    	/// clock twice and keep this later reading. Last_time keeps the value from its initializer.
    	/// </summary>
    	public WeatherInfo()
    	{
    		m_Create_time = System.DateTime.Now;
    		m_Modify_time = System.DateTime.Now;
    	}

        /// <summary>
        /// Formatting is handed to StringUtil with the whole record.
        /// </summary>
        public override string ToString()
        {
            return StringUtil.ToString(this);
        }

        /// <summary>
        /// Starts as an empty string, as every string field here does, so reads return an empty
        /// string rather than null until null is assigned.
        /// </summary>
        private string m_city = "";  
        /// <summary>
        /// 城市
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="City")]
        public virtual String City { get { return m_city; } set { m_city = value; } }

        /// <summary>
        /// Stored as text, so leading zeros or letters in a code are kept exactly as assigned.
        /// </summary>
        private string m_city_code = "";  
        /// <summary>
        /// 城市代码
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="City_code")]
        public virtual String City_code { get { return m_city_code; } set { m_city_code = value; } }

        /// <summary>
        /// Holds whatever picture reference the caller assigns; nothing in this class checks or
        /// loads it.
        /// </summary>
        private string m_city_pic = "";  
        /// <summary>
        /// 城市图片
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="City_pic")]
        public virtual String City_pic { get { return m_city_pic; } set { m_city_pic = value; } }

        /// <summary>
        /// Has no XmlElement attribute, but XmlSerializer still writes this public read/write
        /// property under its own name, Create_time, which matches the naming of the attributed
        /// fields.
        /// </summary>
        private DateTime m_Create_time = DateTime.Now;  
        /// <summary>
        /// 天气信息创建时间
        /// </summary>
        public virtual DateTime Create_time  { get { return m_Create_time; } set { m_Create_time = value; } }

        /// <summary>
        /// Free text, kept as assigned.
        /// </summary>
        private string m_introduction = "";  
        /// <summary>
        /// 城市简介
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Introduction")]
        public virtual String Introduction { get { return m_introduction; } set { m_introduction = value; } }

        /// <summary>
        /// Set at construction and changed only by assignment. Until a caller records a refresh, it
        /// equals the moment the record was created.
        /// </summary>
        private DateTime m_last_time = DateTime.Now;  
        /// <summary>
        /// 最后刷新时间
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Last_time")]
        public virtual DateTime Last_time { get { return m_last_time; } set { m_last_time = value; } }

        /// <summary>
        /// Changes only when assigned, not when other fields change. Like Create_time, it is
        /// serialized under its property name because it has no attribute.
        /// </summary>
        private DateTime m_Modify_time = DateTime.Now;  
        /// <summary>
        /// 天气信息修改时间
        /// </summary>
        public virtual DateTime Modify_time  { get { return m_Modify_time; } set { m_Modify_time = value; } }

        /// <summary>
        /// Free text, like City; the two are not checked against each other.
        /// </summary>
        private string m_province = "";  
        /// <summary>
        /// 省份
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Province")]
        public virtual String Province { get { return m_province; } set { m_province = value; } }

        private string m_remark = "";  
        /// <summary>
        /// 备注
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Remark")]
        public virtual String Remark { get { return m_remark; } set { m_remark = value; } }

        /// <summary>
        /// Free text; this class defines no set of allowed values.
        /// </summary>
        private string m_state = "";  
        /// <summary>
        /// 数据抓取状态
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="State")]
        public virtual String State { get { return m_state; } set { m_state = value; } }

        /// <summary>
        /// The first of five third-day fields. They follow the same order as tomorrow's: morning
        /// picture, afternoon picture, survey, temperature and wind.
        /// </summary>
        private string m_third_begin_pic = "";  
        /// <summary>
        /// 第三天上午天气图片
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Third_begin_pic")]
        public virtual String Third_begin_pic { get { return m_third_begin_pic; } set { m_third_begin_pic = value; } }

        private string m_third_end_pic = "";  
        /// <summary>
        /// 第三天下午天气图片
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Third_end_pic")]
        public virtual String Third_end_pic { get { return m_third_end_pic; } set { m_third_end_pic = value; } }

        /// <summary>
        /// A general summary for the third day, stored as text.
        /// </summary>
        private string m_third_survey = "";  
        /// <summary>
        /// 第三天天气概况
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Third_survey")]
        public virtual String Third_survey { get { return m_third_survey; } set { m_third_survey = value; } }

        /// <summary>
        /// Temperature text is kept as assigned, so a range or a unit suffix stays unchanged.
        /// </summary>
        private string m_third_temperature = "";  
        /// <summary>
        /// 第三天气温
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Third_temperature")]
        public virtual String Third_temperature { get { return m_third_temperature; } set { m_third_temperature = value; } }

        private string m_third_wind_force = "";  
        /// <summary>
        /// 第三天风向
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Third_wind_force")]
        public virtual String Third_wind_force { get { return m_third_wind_force; } set { m_third_wind_force = value; } }

        /// <summary>
        /// Today's group has the five fields the other days have, plus Today_desc and Today_index.
        /// </summary>
        private string m_today_begin_pic = "";  
        /// <summary>
        /// 今天上午天气图片
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Today_begin_pic")]
        public virtual String Today_begin_pic { get { return m_today_begin_pic; } set { m_today_begin_pic = value; } }

        /// <summary>
        /// Only today has a description field; tomorrow and the third day have none.
        /// </summary>
        private string m_today_desc = "";  
        /// <summary>
        /// 今天天气描述
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Today_desc")]
        public virtual String Today_desc { get { return m_today_desc; } set { m_today_desc = value; } }

        private string m_today_end_pic = "";  
        /// <summary>
        /// 今天下午天气图片
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Today_end_pic")]
        public virtual String Today_end_pic { get { return m_today_end_pic; } set { m_today_end_pic = value; } }

        /// <summary>
        /// Kept as text in whatever format the caller stores, and present only for today.
        /// </summary>
        private string m_today_index = "";  
        /// <summary>
        /// 今天天气指数
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Today_index")]
        public virtual String Today_index { get { return m_today_index; } set { m_today_index = value; } }

        private string m_today_survey = "";  
        /// <summary>
        /// 今天天气概况
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Today_survey")]
        public virtual String Today_survey { get { return m_today_survey; } set { m_today_survey = value; } }

        /// <summary>
        /// Stored as a string, so a value such as a range with units is kept whole and not
        /// converted.
        /// </summary>
        private string m_today_temperature = "";  
        /// <summary>
        /// 今天气温
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Today_temperature")]
        public virtual String Today_temperature { get { return m_today_temperature; } set { m_today_temperature = value; } }

        private string m_today_wind_force = "";  
        /// <summary>
        /// 今天风向
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Today_wind_force")]
        public virtual String Today_wind_force { get { return m_today_wind_force; } set { m_today_wind_force = value; } }

        /// <summary>
        /// Tomorrow's group matches the third day's five fields one for one.
        /// </summary>
        private string m_tomorrow_begin_pic = "";  
        /// <summary>
        /// 明天上午天气图片
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Tomorrow_begin_pic")]
        public virtual String Tomorrow_begin_pic { get { return m_tomorrow_begin_pic; } set { m_tomorrow_begin_pic = value; } }

        private string m_tomorrow_end_pic = "";  
        /// <summary>
        /// 明天下午天气图片
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Tomorrow_end_pic")]
        public virtual String Tomorrow_end_pic { get { return m_tomorrow_end_pic; } set { m_tomorrow_end_pic = value; } }

        private string m_tomorrow_survey = "";  
        /// <summary>
        /// 明天天气概况
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Tomorrow_survey")]
        public virtual String Tomorrow_survey { get { return m_tomorrow_survey; } set { m_tomorrow_survey = value; } }

        /// <summary>
        /// Kept as text, like the other temperature fields.
        /// </summary>
        private string m_tomorrow_temperature = "";  
        /// <summary>
        /// 明天气温
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Tomorrow_temperature")]
        public virtual String Tomorrow_temperature { get { return m_tomorrow_temperature; } set { m_tomorrow_temperature = value; } }

        private string m_tomorrow_wind_force = "";  
        /// <summary>
        /// 明天风向
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Tomorrow_wind_force")]
        public virtual String Tomorrow_wind_force { get { return m_tomorrow_wind_force; } set { m_tomorrow_wind_force = value; } }

        /// <summary>
        /// Empty until assigned; this class does not create an id.
        /// </summary>
        private string m_weather_id = "";  
        /// <summary>
        /// 天气编号
        /// </summary>
       [System.Xml.Serialization.XmlElementAttribute(ElementName="Weather_id")]
        public virtual String Weather_id { get { return m_weather_id; } set { m_weather_id = value; } }

    }
}
