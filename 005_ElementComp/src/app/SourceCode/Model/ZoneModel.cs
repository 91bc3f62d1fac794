using System;
using System.Xml.Serialization;

namespace LaJiFenLei{
    /// <summary>
    /// 分区实体（屏幕 AreaModel 通过 Zone_id 引用分区）
    /// </summary>
    [Serializable]
    public class ZoneModel {
        private string m_zone_id = "";
        private string m_zone_name = "";

        [XmlElement(ElementName = "Zone_id")]
        public virtual  string Zone_id {
            get {
            return m_zone_id;
            }
            set {
            m_zone_id = value;
            }
        }

        [XmlElement(ElementName = "Zone_name")]
        public virtual  string Zone_name {
            get {
            return m_zone_name;
            }
            set {
            m_zone_name = value;
            }
        }
    }
}
