/*
 * Holds one record mixing text, int and double values: three prices, two counts, the int ID,
 * TEXTUREID and PROVIDERID, and strings such as COLOR, PATH, ABBRPATH, ENABLE and LAYERSTATUS.
 * Each public property is a plain pass-through to one private field, so reads and writes never
 * validate, convert or raise events, and a value written is the value read back. Nothing ties the
 * fields to one another, so callers may fill them in any order and leave any of them unset.
 */
namespace LaJiFenLei
{
    /// <summary>
    /// Being a class with public setters, an instance is shared by reference, so a change made
    /// through one holder is seen by every other holder of the same object.
    /// </summary>
    public class ModelMATS
    {
        private string ABBRPATH;
        private string COLOR;
        private double Count1;
        private double Count2;
        /// <summary>
        /// CREATEDATE is a string, so no date parsing or format check takes place; an empty or null
        /// value is stored unchanged.
        /// </summary>
        private string CREATEDATE;
        private string DESCRIPTION;
        /// <summary>
        /// ENABLE is kept as a string rather than a bool, so whatever text the caller supplies is
        /// stored as is, and no parsing to true or false happens here.
        /// </summary>
        private string ENABLE;
        private int ID;
        private string LAYERSTATUS;
        /// <summary>
        /// The prices are doubles with no range check, so negative, zero or NaN amounts are kept as
        /// given, and a value such as 0.1 is held as the nearest binary double rather than exactly.
        /// </summary>
        private double MARKETPRICE;
        private string NAME;
        private string NUMBER1;
        private string PATH;
        private double PREFERENTIALPRICE;
        private int PROVIDERID;
        /// <summary>
        /// TEXTUREID and PROVIDERID are ints that start at 0, so an instance that was never filled
        /// holds 0 rather than a marker for "unset".
        /// </summary>
        private int TEXTUREID;
        private string VERSION;
        private double WHOLESALEPRICE;
        public string COLOR1
        {
            get
            {
                return this.COLOR;
            }
            set
            {
                this.COLOR = value;
            }
        }
        public double Count11
        {
            get
            {
                return this.Count1;
            }
            set
            {
                this.Count1 = value;
            }
        }
        public double Count21
        {
            get
            {
                return this.Count2;
            }
            set
            {
                this.Count2 = value;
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
        public string ENABLE1
        {
            get
            {
                return this.ENABLE;
            }
            set
            {
                this.ENABLE = value;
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
        public int TEXTUREID1
        {
            get
            {
                return this.TEXTUREID;
            }
            set
            {
                this.TEXTUREID = value;
            }
        }
        public int PROVIDERID1
        {
            get
            {
                return this.PROVIDERID;
            }
            set
            {
                this.PROVIDERID = value;
            }
        }
        public string LAYERSTATUS1
        {
            get
            {
                return this.LAYERSTATUS;
            }
            set
            {
                this.LAYERSTATUS = value;
            }
        }
        public double MARKETPRICE1
        {
            get
            {
                return this.MARKETPRICE;
            }
            set
            {
                this.MARKETPRICE = value;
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
        /// <summary>
        /// The property adds a trailing 1 to the field name, so NUMBER1 is exposed as NUMBER11;
        /// code that finds members by name, such as reflection or data binding, must use NUMBER11.
        /// </summary>
        public string NUMBER11
        {
            get
            {
                return this.NUMBER1;
            }
            set
            {
                this.NUMBER1 = value;
            }
        }
        public string PATH1
        {
            get
            {
                return this.PATH;
            }
            set
            {
                this.PATH = value;
            }
        }
        public double PREFERENTIALPRICE1
        {
            get
            {
                return this.PREFERENTIALPRICE;
            }
            set
            {
                this.PREFERENTIALPRICE = value;
            }
        }
        /// <summary>
        /// ABBRPATH and PATH are separate fields, so setting one leaves the other untouched.
        /// </summary>
        public string ABBRPATH1
        {
            get
            {
                return this.ABBRPATH;
            }
            set
            {
                this.ABBRPATH = value;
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
        public double WHOLESALEPRICE1
        {
            get
            {
                return this.WHOLESALEPRICE;
            }
            set
            {
                this.WHOLESALEPRICE = value;
            }
        }
    };

}
