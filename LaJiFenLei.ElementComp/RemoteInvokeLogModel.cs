/*
 * Serializable log record of one remote invocation: client and host addresses, host port,
 * invocation parameters, result and result parameters, protocol, remark, the related client id,
 * and visit, creation and modification times. As in RemoteClientModel, every public property is
 * virtual and bound to a fixed XML element name. All strings start empty, all times start at
 * construction, and the port starts at 0.
 */
using System;
using System.Xml.Serialization;

namespace LaJiFenLei
{
    [System.Serializable]
    public class RemoteInvokeLogModel
    {
        /// <summary>
        /// String fields start as "", so an unset value serializes as an empty element rather than
        /// a missing one.
        /// </summary>
        private string m_client_ip = "";
        private string m_client_mac = "";
        /// <summary>
        /// All three DateTime fields read DateTime.Now at construction. Their values can differ
        /// slightly, and none of them records when a call happened unless a caller sets it.
        /// </summary>
        private DateTime m_create_time = DateTime.Now;
        private string m_host_ip = "";
        private string m_host_mac = "";
        /// <summary>
        /// The only numeric field. It defaults to 0 rather than to any real port.
        /// </summary>
        private int m_host_port;
        /// <summary>
        /// The log id starts empty, and no id is generated here.
        /// </summary>
        private string m_invoke_Log_id = "";
        private string m_invoke_param = "";
        private DateTime m_modify_time = DateTime.Now;
        private string m_protocal = "";
        private string m_remark = "";
        private string m_remote_Client_id = "";
        private string m_result = "";
        private string m_result_param = "";
        private DateTime m_visit_time = DateTime.Now;

        [XmlElement(ElementName="ClientIP")]
        public virtual string ClientIP
        {
            get
            {
                return this.m_client_ip;
            }
            set
            {
                this.m_client_ip = value;
            }
        }

        [XmlElement(ElementName="ClientMac")]
        public virtual string ClientMac
        {
            get
            {
                return this.m_client_mac;
            }
            set
            {
                this.m_client_mac = value;
            }
        }

        [XmlElement(ElementName="CreateTime")]
        public virtual DateTime CreateTime
        {
            get
            {
                return this.m_create_time;
            }
            set
            {
                this.m_create_time = value;
            }
        }

        [XmlElement(ElementName="HostIP")]
        public virtual string HostIP
        {
            get
            {
                return this.m_host_ip;
            }
            set
            {
                this.m_host_ip = value;
            }
        }

        [XmlElement(ElementName="HostMac")]
        public virtual string HostMac
        {
            get
            {
                return this.m_host_mac;
            }
            set
            {
                this.m_host_mac = value;
            }
        }

        /// <summary>
        /// Any int is accepted, including values outside the valid port range.
        /// </summary>
        [XmlElement(ElementName="HostPort")]
        public virtual int HostPort
        {
            get
            {
                return this.m_host_port;
            }
            set
            {
                this.m_host_port = value;
            }
        }

        [XmlElement(ElementName="InvokeLogID")]
        public virtual string InvokeLogID
        {
            get
            {
                return this.m_invoke_Log_id;
            }
            set
            {
                this.m_invoke_Log_id = value;
            }
        }

        [XmlElement(ElementName="InvokeParam")]
        public virtual string InvokeParam
        {
            get
            {
                return this.m_invoke_param;
            }
            set
            {
                this.m_invoke_param = value;
            }
        }

        [XmlElement(ElementName="ModifyTime")]
        public virtual DateTime ModifyTime
        {
            get
            {
                return this.m_modify_time;
            }
            set
            {
                this.m_modify_time = value;
            }
        }

        [XmlElement(ElementName="Protocal")]
        public virtual string Protocal
        {
            get
            {
                return this.m_protocal;
            }
            set
            {
                this.m_protocal = value;
            }
        }

        [XmlElement(ElementName="Remark")]
        public virtual string Remark
        {
            get
            {
                return this.m_remark;
            }
            set
            {
                this.m_remark = value;
            }
        }

        [XmlElement(ElementName="RemoteClientID")]
        public virtual string RemoteClientID
        {
            get
            {
                return this.m_remote_Client_id;
            }
            set
            {
                this.m_remote_Client_id = value;
            }
        }

        [XmlElement(ElementName="Result")]
        public virtual string Result
        {
            get
            {
                return this.m_result;
            }
            set
            {
                this.m_result = value;
            }
        }

        [XmlElement(ElementName="ResultParam")]
        public virtual string ResultParam
        {
            get
            {
                return this.m_result_param;
            }
            set
            {
                this.m_result_param = value;
            }
        }

        /// <summary>
        /// Until set, VisitTime holds the moment this object was created, not the moment of a
        /// visit.
        /// </summary>
        [XmlElement(ElementName="VisitTime")]
        public virtual DateTime VisitTime
        {
            get
            {
                return this.m_visit_time;
            }
            set
            {
                this.m_visit_time = value;
            }
        }
    }
}
