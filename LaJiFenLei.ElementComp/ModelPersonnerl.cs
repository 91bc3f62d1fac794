/*
 * Holds one record of personal and contact details as text, along with the ints departmentid,
 * positionClassid and id and a double discount. Each property reads or writes its private field
 * directly, with no parsing or validation, so birthdate and CREATEDATE are free text and nothing
 * checks email, phone or card-number formats. Values may be set in any order; unset strings are
 * null and unset numbers are 0.
 */
namespace LaJiFenLei
{
    public class ModelPersonnerl
    {
        private string address;
        /// <summary>
        /// A string, so no date parsing occurs; any date arithmetic needs the caller to parse it
        /// first.
        /// </summary>
        private string birthdate;
        /// <summary>
        /// Text rather than a number, so leading zeros and long digit runs stay exact; a 20-digit
        /// value would overflow long but fits here.
        /// </summary>
        private string cardnumber;
        private string cname;
        private string code;
        private string copypath;
        /// <summary>
        /// The only field in full upper case, exposed as CREATEDATE1, while the other properties
        /// use the field name with its first letter raised.
        /// </summary>
        private string CREATEDATE;
        private int departmentid;
        /// <summary>
        /// A double with no range check, so 0.9 and 90 are both stored as given.
        /// </summary>
        private double discount;
        private string email;
        private string ename;
        private string hometel;
        private int id;
        private string mobile;
        private string msn;
        private string note1;
        private string photopath;
        private int positionClassid;
        private string qq;
        private string sex;
        private string tel;
        private string wangwang;
        /// <summary>
        /// Instances are mutable reference objects; passing one to another method shares the same
        /// object, so setter calls made there are seen by the caller.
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
        public string Birthdate
        {
            get
            {
                return this.birthdate;
            }
            set
            {
                this.birthdate = value;
            }
        }
        public string Cardnumber
        {
            get
            {
                return this.cardnumber;
            }
            set
            {
                this.cardnumber = value;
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
        public string Copypath
        {
            get
            {
                return this.copypath;
            }
            set
            {
                this.copypath = value;
            }
        }
        public int Departmentid
        {
            get
            {
                return this.departmentid;
            }
            set
            {
                this.departmentid = value;
            }
        }
        public double Discount
        {
            get
            {
                return this.discount;
            }
            set
            {
                this.discount = value;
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
        public string Ename
        {
            get
            {
                return this.ename;
            }
            set
            {
                this.ename = value;
            }
        }
        public string Hometel
        {
            get
            {
                return this.hometel;
            }
            set
            {
                this.hometel = value;
            }
        }
        /// <summary>
        /// Id, Departmentid and PositionClassid are plain ints, and no link to other records is
        /// checked here.
        /// </summary>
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
        public string Note1
        {
            get
            {
                return this.note1;
            }
            set
            {
                this.note1 = value;
            }
        }
        public string Photopath
        {
            get
            {
                return this.photopath;
            }
            set
            {
                this.photopath = value;
            }
        }
        public int PositionClassid
        {
            get
            {
                return this.positionClassid;
            }
            set
            {
                this.positionClassid = value;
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
        /// <summary>
        /// Free text with no allowed set of values enforced.
        /// </summary>
        public string Sex
        {
            get
            {
                return this.sex;
            }
            set
            {
                this.sex = value;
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
