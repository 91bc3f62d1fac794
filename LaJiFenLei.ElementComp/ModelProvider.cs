/*
 * Holds one record of text details, such as company name, contacts, bank fields, messaging handles
 * and dates, along with the ints gradeid, id, owersid and typeid. Each property hands its value
 * straight to or from one private field, so no format, length or presence check is made, and null,
 * empty and duplicate values are all stored. cptdate and createdate are separate strings, so
 * setting one leaves the other alone. Fields may be filled in any order.
 */
namespace LaJiFenLei
{
    public class ModelProvider
    {
        private string address;
        private string bankname;
        private string bankusername;
        /// <summary>
        /// Text, so leading zeros and digit runs longer than a long can hold are kept exactly.
        /// </summary>
        private string bankusernumber;
        private string cmpname;
        private string code;
        private string contrat;
        private string cptdate;
        private string createdate;
        private string email;
        private string fax;
        /// <summary>
        /// The ints gradeid, owersid and typeid default to 0 when never set, so 0 cannot be told
        /// apart from unset by value alone.
        /// </summary>
        private int gradeid;
        private int id;
        private string mobile;
        private string msn;
        private int owersid;
        private string qq;
        private string site;
        private string skype;
        private string tel;
        private int typeid;
        private string wangwang;
        /// <summary>
        /// Instances are mutable reference objects; every holder of the same instance sees each
        /// setter call.
        /// </summary>
        public string Address
        {
            get
            {
                return this.address;
            }
            set
            {
                this.address = value;
            }
        }
        public string Bankname
        {
            get
            {
                return this.bankname;
            }
            set
            {
                this.bankname = value;
            }
        }
        public string Bankusername
        {
            get
            {
                return this.bankusername;
            }
            set
            {
                this.bankusername = value;
            }
        }
        public string Bankusernumber
        {
            get
            {
                return this.bankusernumber;
            }
            set
            {
                this.bankusernumber = value;
            }
        }
        public string Cmpname
        {
            get
            {
                return this.cmpname;
            }
            set
            {
                this.cmpname = value;
            }
        }
        public string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }
        public string Contrat
        {
            get
            {
                return this.contrat;
            }
            set
            {
                this.contrat = value;
            }
        }
        /// <summary>
        /// Independent of Createdate; no ordering between the two date strings is checked.
        /// </summary>
        public string Cptdate
        {
            get
            {
                return this.cptdate;
            }
            set
            {
                this.cptdate = value;
            }
        }
        public string Createdate
        {
            get
            {
                return this.createdate;
            }
            set
            {
                this.createdate = value;
            }
        }
        public string Email
        {
            get
            {
                return this.email;
            }
            set
            {
                this.email = value;
            }
        }
        public string Fax
        {
            get
            {
                return this.fax;
            }
            set
            {
                this.fax = value;
            }
        }
        /// <summary>
        /// Any int is accepted here, and no lookup confirms that the number exists elsewhere.
        /// </summary>
        public int Gradeid
        {
            get
            {
                return this.gradeid;
            }
            set
            {
                this.gradeid = value;
            }
        }
        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
        public string Mobile
        {
            get
            {
                return this.mobile;
            }
            set
            {
                this.mobile = value;
            }
        }
        public string Msn
        {
            get
            {
                return this.msn;
            }
            set
            {
                this.msn = value;
            }
        }
        public int Owersid
        {
            get
            {
                return this.owersid;
            }
            set
            {
                this.owersid = value;
            }
        }
        public string Qq
        {
            get
            {
                return this.qq;
            }
            set
            {
                this.qq = value;
            }
        }
        public string Site
        {
            get
            {
                return this.site;
            }
            set
            {
                this.site = value;
            }
        }
        public string Skype
        {
            get
            {
                return this.skype;
            }
            set
            {
                this.skype = value;
            }
        }
        /// <summary>
        /// Tel and Mobile are separate strings, so setting one does not fill the other.
        /// </summary>
        public string Tel
        {
            get
            {
                return this.tel;
            }
            set
            {
                this.tel = value;
            }
        }
        public int Typeid
        {
            get
            {
                return this.typeid;
            }
            set
            {
                this.typeid = value;
            }
        }
        public string Wangwang
        {
            get
            {
                return this.wangwang;
            }
            set
            {
                this.wangwang = value;
            }
        }
    };

}
