/*
 * Holds one record of text contact values, such as address, contact, email, fax, site and tel,
 * plus name, description, create date and version, with an int ID. Each property passes its value
 * straight to its private field, so no email, phone or site format is checked and null or empty
 * strings are stored as given.
 */
namespace LaJiFenLei
{
    public class ModelPROVIDERS
    {
        private string ADDRESS;
        private string CONTACT;
        private string CREATEDATE;
        private string DESCRIPTION;
        /// <summary>
        /// Stored as raw text; a value without an at sign is accepted unchanged.
        /// </summary>
        private string EMAIL;
        private string FAX;
        /// <summary>
        /// ID is the only non-string field, and it starts at 0 until set.
        /// </summary>
        private int ID;
        private string NAME;
        private string SITE;
        private string TEL;
        private string VERSION;
        public string ADDRESS1
        {
            get
            {
                return this.ADDRESS;
            }
            set
            {
                this.ADDRESS = value;
            }
        }
        public string CONTACT1
        {
            get
            {
                return this.CONTACT;
            }
            set
            {
                this.CONTACT = value;
            }
        }
        public string DESCRIPTION1
        {
            get
            {
                return this.DESCRIPTION;
            }
            set
            {
                this.DESCRIPTION = value;
            }
        }
        public string EMAIL1
        {
            get
            {
                return this.EMAIL;
            }
            set
            {
                this.EMAIL = value;
            }
        }
        public string FAX1
        {
            get
            {
                return this.FAX;
            }
            set
            {
                this.FAX = value;
            }
        }
        public int ID1
        {
            get
            {
                return this.ID;
            }
            set
            {
                this.ID = value;
            }
        }
        public string NAME1
        {
            get
            {
                return this.NAME;
            }
            set
            {
                this.NAME = value;
            }
        }
        public string SITE1
        {
            get
            {
                return this.SITE;
            }
            set
            {
                this.SITE = value;
            }
        }
        public string CREATEDATE1
        {
            get
            {
                return this.CREATEDATE;
            }
            set
            {
                this.CREATEDATE = value;
            }
        }
        /// <summary>
        /// A string, so spaces, dashes and leading zeros, as in 0123, survive where a numeric type
        /// would lose them.
        /// </summary>
        public string TEL1
        {
            get
            {
                return this.TEL;
            }
            set
            {
                this.TEL = value;
            }
        }
        public string VERSION1
        {
            get
            {
                return this.VERSION;
            }
            set
            {
                this.VERSION = value;
            }
        }
    };

}
