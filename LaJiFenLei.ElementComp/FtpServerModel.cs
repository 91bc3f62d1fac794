/*
 * Holds the settings and time stamps of one FTP server entry as a plain mutable object shaped for
 * XmlSerializer. Each XmlElement-marked property is a virtual wrapper over a private field, and
 * the element name it carries equals the property's own name. Every string starts empty, the port
 * starts at 21 and each DateTime starts at the clock reading taken when the instance is built. The
 * only logic is in Remark, whose setter also rewrites UsePassive. The two properties therefore
 * share state, and whichever of them is assigned last decides the passive flag.
 */
using System;
using System.Xml.Serialization;

namespace LaJiFenLei
{
    /// <summary>
    /// FtpServerModel
    /// </summary>
    [Serializable]
    public class FtpServerModel
    {
        #region Model
        /// <summary>
        /// Field initialisers run per instance, so each DateTime field of a new object holds that
        /// object's construction time until it is overwritten. A deserialised object keeps that
        /// value for any element that is absent from the XML.
        /// </summary>
        private DateTime m_create_time = DateTime.Now;
        /// <summary>
        /// The element name matches the property name, and changing it changes the XML read and
        /// written. Documents that still use the old name would leave this property at its default.
        /// </summary>
        [XmlElement( ElementName = "Create_time" )]
        public virtual DateTime Create_time
        {
            set { m_create_time = value; }
            get { return m_create_time; }
        }

        private DateTime m_download_endtime = DateTime.Now;
        [XmlElement( ElementName = "Download_endtime" )]
        public virtual DateTime Download_endtime
        {
            set { m_download_endtime = value; }
            get { return m_download_endtime; }
        }

        /// <summary>
        /// The speed fields start at 0 and accept any int, negatives included; no unit is enforced
        /// here.
        /// </summary>
        private int m_download_speed;
        [XmlElement( ElementName = "Download_speed" )]
        public virtual int Download_speed
        {
            set { m_download_speed = value; }
            get { return m_download_speed; }
        }

        private DateTime m_download_starttime = DateTime.Now;
        [XmlElement( ElementName = "Download_starttime" )]
        public virtual DateTime Download_starttime
        {
            set { m_download_starttime = value; }
            get { return m_download_starttime; }
        }

        private string m_ftp_server_id = "";
        [XmlElement( ElementName = "Ftp_server_id" )]
        public virtual string Ftp_server_id
        {
            set { m_ftp_server_id = value; }
            get { return m_ftp_server_id; }
        }

        private string m_ftp_server_ip = "";
        [XmlElement( ElementName = "Ftp_server_ip" )]
        public virtual string Ftp_server_ip
        {
            set { m_ftp_server_ip = value; }
            get { return m_ftp_server_ip; }
        }

        private string m_ftp_server_mac = "";
        [XmlElement( ElementName = "Ftp_server_mac" )]
        public virtual string Ftp_server_mac
        {
            set { m_ftp_server_mac = value; }
            get { return m_ftp_server_mac; }
        }

        private string m_ftp_server_name = "";
        [XmlElement( ElementName = "Ftp_server_name" )]
        public virtual string Ftp_server_name
        {
            set { m_ftp_server_name = value; }
            get { return m_ftp_server_name; }
        }

        private string m_ftp_server_password = "";
        [XmlElement( ElementName = "Ftp_server_password" )]
        public virtual string Ftp_server_password
        {
            set { m_ftp_server_password = value; }
            get { return m_ftp_server_password; }
        }

        /// <summary>
        /// 21 is the standard FTP control port. It stays the value when the XML has no
        /// Ftp_server_port element.
        /// </summary>
        private int m_ftp_server_port = 21;
        [XmlElement( ElementName = "Ftp_server_port" )]
        public virtual int Ftp_server_port
        {
            set { m_ftp_server_port = value; }
            get { return m_ftp_server_port; }
        }

        private int m_ftp_server_speed;
        [XmlElement( ElementName = "Ftp_server_speed" )]
        public virtual int Ftp_server_speed
        {
            set { m_ftp_server_speed = value; }
            get { return m_ftp_server_speed; }
        }

        private string m_ftp_server_user = "";
        [XmlElement( ElementName = "Ftp_server_user" )]
        public virtual string Ftp_server_user
        {
            set { m_ftp_server_user = value; }
            get { return m_ftp_server_user; }
        }

        private string m_group_id = "";
        [XmlElement( ElementName = "Group_id" )]
        public virtual string Group_id
        {
            set { m_group_id = value; }
            get { return m_group_id; }
        }

        private DateTime m_modify_time = DateTime.Now;
        [XmlElement( ElementName = "Modify_time" )]
        public virtual DateTime Modify_time
        {
            set { m_modify_time = value; }
            get { return m_modify_time; }
        }

        private DateTime m_off_time = DateTime.Now;
        [XmlElement( ElementName = "Off_time" )]
        public virtual DateTime Off_time
        {
            set { m_off_time = value; }
            get { return m_off_time; }
        }

        private DateTime m_on_time = DateTime.Now;
        [XmlElement( ElementName = "On_time" )]
        public virtual DateTime On_time
        {
            set { m_on_time = value; }
            get { return m_on_time; }
        }

        private string m_remark = "";

        /// <summary>
        /// 备注,也用于表示是否被动模式,true为被动,false为主动
        /// </summary>
        [XmlElement( ElementName = "Remark" )]
        public virtual string Remark
        {
            // Besides storing the text, the setter derives UsePassive by an exact, case-sensitive
            // comparison. "true" gives passive, while "True", " true", an empty string or null all
            // give false.
            set
            {
                m_remark = value;
                //使用被动监听方式
                UsePassive = "true".Equals( value );
            }
            get { return m_remark; }
        }

        /// <summary>
        /// 品库名称
        /// </summary>
        private string m_share_folder = "";

        /// <summary>
        /// Unlike the properties above, the three Share properties use the fully qualified
        /// attribute name; the effect on serialisation is the same.
        /// </summary>
        [System.Xml.Serialization.XmlElement( ElementName = "Share_folder" )]
        public virtual string Share_folder
        {
            set { m_share_folder = value; }
            get { return m_share_folder; }
        }

        /// <summary>
        /// 品库接入密码
        /// </summary>
        private string m_share_password = "";

        [System.Xml.Serialization.XmlElement( ElementName = "Share_password" )]
        public virtual string Share_password
        {
            set { m_share_password = value; }
            get { return m_share_password; }
        }

        /// <summary>
        /// 品库接入用户
        /// </summary>
        private string m_share_user = "";

        [System.Xml.Serialization.XmlElement( ElementName = "Share_user" )]
        public virtual string Share_user
        {
            set { m_share_user = value; }
            get { return m_share_user; }
        }

        /// <summary>
        /// Starts true, but assigning any Remark other than exactly "true" turns it false. A new
        /// object therefore reports passive only until its Remark is first set, even when that
        /// assignment is the empty string.
        /// </summary>
        private bool usePassive = true;

        /// <summary>
        /// 使用被动模式，true为被动,false为主动
        /// </summary>
        public bool UsePassive
        {
            get { return usePassive; }
            // Writing here does not touch Remark, so the two can disagree. A later Remark
            // assignment, for example one made during XML deserialisation, overwrites whatever was
            // set here.
            set { usePassive = value; }
        }

        #endregion Model
    }
}
