/*
 * Holds the state of one FTP client as a serializable record: ids, name, IP and MAC text, server
 * and group ids, and download start, end and speed. It also holds on and off times, audit times
 * and a remark. Each virtual property passes straight to its private field. Each XmlElement name
 * repeats the property name, so the XML element names follow the properties.
 */
using System;
using System.Xml.Serialization;

namespace LaJiFenLei{
    /// <summary>
    /// [Serializable] covers binary copying of the private fields, while XmlSerializer works
    /// through the public properties.
    /// </summary>
    [Serializable]
    public class FtpClientModel {
        /// <summary>
        /// All six DateTime fields start at the moment of construction, each from its own
        /// DateTime.Now read. A fresh record therefore shows zero-length download and on-to-off
        /// intervals, give or take a few ticks.
        /// </summary>
        private DateTime m_create_time = DateTime.Now;
        private DateTime m_download_endtime = DateTime.Now;
        /// <summary>
        /// Download_speed is the only numeric field and starts at 0; this class does not define its
        /// unit.
        /// </summary>
        private int m_download_speed;
        private DateTime m_download_starttime = DateTime.Now;
        /// <summary>
        /// String fields start empty, not null; IP and MAC are held as unvalidated text.
        /// </summary>
        private string m_ftp_client_id = "";
        private string m_ftp_client_ip = "";
        private string m_ftp_client_mac = "";
        private string m_ftp_client_name = "";
        private string m_ftp_server_id = "";
        private string m_group_id = "";
        private DateTime m_modify_time = DateTime.Now;
        private DateTime m_off_time = DateTime.Now;
        private DateTime m_on_time = DateTime.Now;
        private string m_remark = "";
        /// <summary>
        /// The constructor does nothing, because the field initializers supply every default.
        /// XmlSerializer calls this parameterless form before it assigns the elements it finds, so
        /// missing elements keep those defaults.
        /// </summary>
        public FtpClientModel() {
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

        [XmlElement(ElementName = "Download_endtime")]
        public virtual  DateTime Download_endtime {
            get {
            return m_download_endtime;
            }
            set {
            m_download_endtime = value;
            }
        }

        [XmlElement(ElementName = "Download_speed")]
        public virtual  int Download_speed {
            get {
            return m_download_speed;
            }
            set {
            m_download_speed = value;
            }
        }

        [XmlElement(ElementName = "Download_starttime")]
        public virtual  DateTime Download_starttime {
            get {
            return m_download_starttime;
            }
            set {
            m_download_starttime = value;
            }
        }

        [XmlElement(ElementName = "Ftp_client_id")]
        public virtual  string Ftp_client_id {
            get {
            return m_ftp_client_id;
            }
            set {
            m_ftp_client_id = value;
            }
        }

        [XmlElement(ElementName = "Ftp_client_ip")]
        public virtual  string Ftp_client_ip {
            get {
            return m_ftp_client_ip;
            }
            set {
            m_ftp_client_ip = value;
            }
        }

        [XmlElement(ElementName = "Ftp_client_mac")]
        public virtual  string Ftp_client_mac {
            get {
            return m_ftp_client_mac;
            }
            set {
            m_ftp_client_mac = value;
            }
        }

        [XmlElement(ElementName = "Ftp_client_name")]
        public virtual  string Ftp_client_name {
            get {
            return m_ftp_client_name;
            }
            set {
            m_ftp_client_name = value;
            }
        }

        [XmlElement(ElementName = "Ftp_server_id")]
        public virtual  string Ftp_server_id {
            get {
            return m_ftp_server_id;
            }
            set {
            m_ftp_server_id = value;
            }
        }

        [XmlElement(ElementName = "Group_id")]
        public virtual  string Group_id {
            get {
            return m_group_id;
            }
            set {
            m_group_id = value;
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

        [XmlElement(ElementName = "Off_time")]
        public virtual  DateTime Off_time {
            get {
            return m_off_time;
            }
            set {
            m_off_time = value;
            }
        }

        [XmlElement(ElementName = "On_time")]
        public virtual  DateTime On_time {
            get {
            return m_on_time;
            }
            set {
            m_on_time = value;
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
    }

}
