/*
 * Serializable record of one remote client: address, code, key, name, company details, contact and
 * contract, license, protocol, remark, nine spare strings, and creation and modification times.
 * Every public property is virtual and carries an XmlElement attribute. Those attributes fix the
 * XML element names that XmlSerializer writes and expects. Every string field starts as an empty
 * string, and both times start at construction time.
 */
using System;
using System.Xml.Serialization;

namespace LaJiFenLei
{
    /// <summary>
    /// [Serializable] is used by field-based serializers, which rely on the private m_ field names.
    /// XmlSerializer works on the public properties instead. Renaming a field affects the first
    /// kind, and renaming an element name affects the second.
    /// </summary>
    [System.Serializable]
    public class RemoteClientModel
    {
        /// <summary>
        /// Starting every string as "" means getters return "" rather than null until set, and
        /// XmlSerializer writes an empty element instead of leaving the element out.
        /// </summary>
        private string m_address = "";
        private string m_bak1 = "";
        private string m_bak2 = "";
        private string m_bak3 = "";
        private string m_bak4 = "";
        private string m_bak5 = "";
        private string m_bak6 = "";
        private string m_bak7 = "";
        private string m_bak8 = "";
        private string m_bak9 = "";
        private string m_client_Code = "";
        private string m_client_Key = "";
        private string m_client_Name = "";
        private string m_company = "";
        private string m_contact = "";
        private string m_contract = "";
        /// <summary>
        /// Both timestamps take DateTime.Now when the object is constructed. XmlSerializer also
        /// constructs the object first, so a document that lacks these elements leaves them at the
        /// time of deserialization.
        /// </summary>
        private DateTime m_create_time = DateTime.Now;
        private string m_legal_person = "";
        private string m_license = "";
        private DateTime m_modify_time = DateTime.Now;
        private string m_protocal = "";
        private string m_remark = "";
        private string m_remote_Client_id = "";

        /// <summary>
        /// Each ElementName here matches its property name. Changing one renames the XML element,
        /// and XML written under the old name is then no longer read into this property.
        /// </summary>
        [XmlElement(ElementName="Address")]
        public virtual string Address
        {
            get
            {
                return this.m_address;
            }
            set
            {
                this.m_address = value;
            }
        }

        /// <summary>
        /// Bak1 through Bak9 are spare strings with no meaning assigned in this class.
        /// </summary>
        [XmlElement(ElementName="Bak1")]
        public virtual string Bak1
        {
            get
            {
                return this.m_bak1;
            }
            set
            {
                this.m_bak1 = value;
            }
        }

        [XmlElement(ElementName="Bak2")]
        public virtual string Bak2
        {
            get
            {
                return this.m_bak2;
            }
            set
            {
                this.m_bak2 = value;
            }
        }

        [XmlElement(ElementName="Bak3")]
        public virtual string Bak3
        {
            get
            {
                return this.m_bak3;
            }
            set
            {
                this.m_bak3 = value;
            }
        }

        [XmlElement(ElementName="Bak4")]
        public virtual string Bak4
        {
            get
            {
                return this.m_bak4;
            }
            set
            {
                this.m_bak4 = value;
            }
        }

        [XmlElement(ElementName="Bak5")]
        public virtual string Bak5
        {
            get
            {
                return this.m_bak5;
            }
            set
            {
                this.m_bak5 = value;
            }
        }

        [XmlElement(ElementName="Bak6")]
        public virtual string Bak6
        {
            get
            {
                return this.m_bak6;
            }
            set
            {
                this.m_bak6 = value;
            }
        }

        [XmlElement(ElementName="Bak7")]
        public virtual string Bak7
        {
            get
            {
                return this.m_bak7;
            }
            set
            {
                this.m_bak7 = value;
            }
        }

        [XmlElement(ElementName="Bak8")]
        public virtual string Bak8
        {
            get
            {
                return this.m_bak8;
            }
            set
            {
                this.m_bak8 = value;
            }
        }

        [XmlElement(ElementName="Bak9")]
        public virtual string Bak9
        {
            get
            {
                return this.m_bak9;
            }
            set
            {
                this.m_bak9 = value;
            }
        }

        /// <summary>
        /// Client code, key and name are plain strings with no format or uniqueness check.
        /// </summary>
        [XmlElement(ElementName="ClientCode")]
        public virtual string ClientCode
        {
            get
            {
                return this.m_client_Code;
            }
            set
            {
                this.m_client_Code = value;
            }
        }

        [XmlElement(ElementName="ClientKey")]
        public virtual string ClientKey
        {
            get
            {
                return this.m_client_Key;
            }
            set
            {
                this.m_client_Key = value;
            }
        }

        [XmlElement(ElementName="ClientName")]
        public virtual string ClientName
        {
            get
            {
                return this.m_client_Name;
            }
            set
            {
                this.m_client_Name = value;
            }
        }

        [XmlElement(ElementName="Company")]
        public virtual string Company
        {
            get
            {
                return this.m_company;
            }
            set
            {
                this.m_company = value;
            }
        }

        [XmlElement(ElementName="Contact")]
        public virtual string Contact
        {
            get
            {
                return this.m_contact;
            }
            set
            {
                this.m_contact = value;
            }
        }

        [XmlElement(ElementName="Contract")]
        public virtual string Contract
        {
            get
            {
                return this.m_contract;
            }
            set
            {
                this.m_contract = value;
            }
        }

        /// <summary>
        /// As a non-nullable DateTime, this value is always present. When XML omits it, it keeps
        /// the construction time.
        /// </summary>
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

        [XmlElement(ElementName="LegalPerson")]
        public virtual string LegalPerson
        {
            get
            {
                return this.m_legal_person;
            }
            set
            {
                this.m_legal_person = value;
            }
        }

        [XmlElement(ElementName="License")]
        public virtual string License
        {
            get
            {
                return this.m_license;
            }
            set
            {
                this.m_license = value;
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

        /// <summary>
        /// The element name keeps the same spelling as the property, so existing XML must use
        /// exactly "Protocal".
        /// </summary>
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

        /// <summary>
        /// This element name is shared with RemoteInvokeLogModel.RemoteClientID. The two records
        /// carry the client id under the same tag and type.
        /// </summary>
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
    }
}
