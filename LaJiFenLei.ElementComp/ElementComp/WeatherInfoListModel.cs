/*
 * Wraps a list of WeatherInfo records for XML serialization. The list is exposed twice.
 * WeatherList is for code and is marked XmlIgnore. _DonotUse_WeatherList forwards both get and set
 * to WeatherList, and the serializer writes it as repeated WeatherList elements with no wrapper.
 * Both properties therefore always refer to the same list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LaJiFenLei.ElementComp
{
    /// <summary>
    /// 天气信息列表
    /// </summary>
    [System.Serializable()]
    public class WeatherInfoList
    {
        public override string ToString()
        {
            return StringUtil.ToString(this);
        }

        /// <summary>
        /// Starts as an empty list, so a new instance serializes with no WeatherList elements
        /// instead of failing on null.
        /// </summary>
        private List<WeatherInfo> weatherList = new List<WeatherInfo>();

        /// <summary>
        /// 不要访问本属性。服务端序列化用
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "WeatherList")]
        public List<WeatherInfo> _DonotUse_WeatherList { get { return this.WeatherList; } set { this.WeatherList = value; } }

        /// <summary>
        /// 属性
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public List<WeatherInfo> WeatherList
        {
            // Returns the stored list itself, so changes a caller makes through it appear in the
            // next serialization.
            get { return weatherList; }
            // Accepts any list, including null; the serializer alias then reads the same value.
            set { weatherList = value; }
        }
    }
}
