/*
 * Holds one area record as a mutable, serializable set of values: identifiers and name, two spare
 * text slots, audit times, a state string and two timer settings, each with its own enable flag.
 * Every property is a virtual pass-through to a private field, with no validation or side effects.
 * Each XmlElement name matches its property name, so XML output uses the property names as element
 * names.
 */
using System;
using System.Xml.Serialization;

namespace LaJiFenLei{
    /// <summary>
    /// [Serializable] lets a binary formatter copy the private fields directly, while XmlSerializer
    /// works through the public virtual properties and the public parameterless constructor.
    /// </summary>
    [Serializable]
    public class AreaModel {
        /// <summary>
        /// String fields start as empty strings rather than null, so a fresh instance serializes to
        /// empty elements instead of leaving them out.
        /// </summary>
        private string m_area_code = "";
        private string m_area_id = "";
        private string m_area_name = "";
        private string m_bak1 = "";
        private string m_bak2 = "";
        /// <summary>
        /// Both timestamps are set here by the initializer and again in the constructor, and the
        /// constructor's values are the ones that remain.
        /// </summary>
        private DateTime m_create_time = DateTime.Now;
        private DateTime m_modify_time = DateTime.Now;
        private string m_remark = "";
        /// <summary>
        /// State, the two enable flags and the timer time are held as strings, not bool or
        /// TimeSpan, so callers compare and parse text. The defaults are state "0" and both flags
        /// "1".
        /// </summary>
        private string m_state = "0";
        /// <summary>
        /// Default period of 8; this class does not define its unit.
        /// </summary>
        private int m_timerPeriod = 8;
        private string m_timerPeriod_enabled = "1";
        /// <summary>
        /// A time of day held as text, "23:23:23" by default; nothing here checks its format.
        /// </summary>
        private string m_timerTime = "23:23:23";
        private string m_timerTime_enabled = "1";
        private string m_zone_id = "";

        /// <summary>
        /// XmlSerializer calls this constructor before it assigns elements, so any element missing
        /// from the XML keeps the defaults above.
        /// </summary>
        public AreaModel() {
            m_create_time = DateTime.Now;
            m_modify_time = DateTime.Now;

        }

        [XmlElement(ElementName = "Area_code")]
        public virtual  string Area_code {
            get {
            return m_area_code;
            }
            set {
            m_area_code = value;
            }
        }

        [XmlElement(ElementName = "Area_id")]
        public virtual  string Area_id {
            get {
            return m_area_id;
            }
            set {
            m_area_id = value;
            }
        }

        [XmlElement(ElementName = "Area_name")]
        public virtual  string Area_name {
            get {
            return m_area_name;
            }
            set {
            m_area_name = value;
            }
        }

        [XmlElement(ElementName = "Bak1")]
        public virtual  string Bak1 {
            get {
            return m_bak1;
            }
            set {
            m_bak1 = value;
            }
        }

        [XmlElement(ElementName = "Bak2")]
        public virtual  string Bak2 {
            get {
            return m_bak2;
            }
            set {
            m_bak2 = value;
            }
        }

        [XmlElement(ElementName = "Create_time")]
        public virtual  DateTime Create_time {
            get {
            return m_create_time;
            }
            set {
            m_create_time = value;
            }
        }

        [XmlElement(ElementName = "Modify_time")]
        public virtual  DateTime Modify_time {
            get {
            return m_modify_time;
            }
            set {
            m_modify_time = value;
            }
        }

        [XmlElement(ElementName = "Remark")]
        public virtual  string Remark {
            get {
            return m_remark;
            }
            set {
            m_remark = value;
            }
        }

        [XmlElement(ElementName = "State")]
        public virtual  string State {
            get {
            return m_state;
            }
            set {
            m_state = value;
            }
        }

        [XmlElement(ElementName = "TimerPeriod")]
        public virtual  int TimerPeriod {
            get {
            return m_timerPeriod;
            }
            set {
            m_timerPeriod = value;
            }
        }

        [XmlElement(ElementName = "TimerPeriod_enabled")]
        public virtual  string TimerPeriod_enabled {
            get {
            return m_timerPeriod_enabled;
            }
            set {
            m_timerPeriod_enabled = value;
            }
        }

        [XmlElement(ElementName = "TimerTime")]
        public virtual  string TimerTime {
            get {
            return m_timerTime;
            }
            set {
            m_timerTime = value;
            }
        }

        [XmlElement(ElementName = "TimerTime_enabled")]
        public virtual  string TimerTime_enabled {
            get {
            return m_timerTime_enabled;
            }
            set {
            m_timerTime_enabled = value;
            }
        }

        [XmlElement(ElementName = "Zone_id")]
        public virtual  string Zone_id {
            get {
            return m_zone_id;
            }
            set {
            m_zone_id = value;
            }
        }
    }

}
