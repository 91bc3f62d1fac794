/*
 * Holds one record with two parallel contact sets: plain fields such as address, cname, contrat,
 * fax and tel, alongside Oem-prefixed fields of the same kind. It also carries an int ID, a
 * CustomerOrderID, notes and two create-date strings. Each property hands its value straight to
 * its own private field, so the two sets never copy into each other and setting one leaves its
 * counterpart untouched. Every value except ID is a string, so no phone, fax or date format is
 * checked.
 */
namespace LaJiFenLei
{
    public class ModelOEMORDERS
    {
        private string address;
        private string cname;
        private string contrat;
        private string createdate;
        /// <summary>
        /// createdate and createdate1 are separate fields behind Createdate and Createdate1;
        /// writing one does not change the other.
        /// </summary>
        private string createdate1;
        /// <summary>
        /// Held as a string, so an order number such as 00123 keeps its leading zeros, which an int
        /// would drop.
        /// </summary>
        private string CustomerOrderID;
        private string fax;
        private int ID;
        /// <summary>
        /// Null and empty text are both accepted here and stay distinct from each other.
        /// </summary>
        private string notes;
        private string Oemaddress;
        private string Oemcname;
        private string Oemcontrat;
        private string Oemfax;
        private string Oemtel;
        private string tel;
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
        public string Cname
        {
            get
            {
                return this.cname;
            }
            set
            {
                this.cname = value;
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
        public string Createdate1
        {
            get
            {
                return this.createdate1;
            }
            set
            {
                this.createdate1 = value;
            }
        }
        /// <summary>
        /// The property appends 1 to the field name, so name-based binders see CustomerOrderID1.
        /// </summary>
        public string CustomerOrderID1
        {
            get
            {
                return this.CustomerOrderID;
            }
            set
            {
                this.CustomerOrderID = value;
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
        /// ID is the only non-string value and reads 0 until it is set.
        /// </summary>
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
        public string Notes
        {
            get
            {
                return this.notes;
            }
            set
            {
                this.notes = value;
            }
        }
        /// <summary>
        /// Read and written separately from Address; no fallback from one to the other happens
        /// here.
        /// </summary>
        public string Oemaddress1
        {
            get
            {
                return this.Oemaddress;
            }
            set
            {
                this.Oemaddress = value;
            }
        }
        public string Oemcname1
        {
            get
            {
                return this.Oemcname;
            }
            set
            {
                this.Oemcname = value;
            }
        }
        public string Oemcontrat1
        {
            get
            {
                return this.Oemcontrat;
            }
            set
            {
                this.Oemcontrat = value;
            }
        }
        public string Oemfax1
        {
            get
            {
                return this.Oemfax;
            }
            set
            {
                this.Oemfax = value;
            }
        }
        public string Oemtel1
        {
            get
            {
                return this.Oemtel;
            }
            set
            {
                this.Oemtel = value;
            }
        }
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
    };

}
