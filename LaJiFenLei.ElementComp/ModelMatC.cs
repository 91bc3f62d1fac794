/*
 * Holds one record with Width and Height, three prices, two counts, the ints ID, MATCTID, Mtype
 * and PROVIDERID, and text for name, number, PATH, SPATH, description, create date and version.
 * Each public property returns or stores one private field directly, so reads and writes never
 * compute, convert or validate anything. Values can be set in any order and none depends on
 * another; a fresh instance holds null strings and zeros.
 */
namespace LaJiFenLei
{
    /// <summary>
    /// Instances are mutable reference objects; two variables pointing at one instance see each
    /// other's writes.
    /// </summary>
    public class ModelMatC
    {
        private double Count1;
        private double Count2;
        private string CREATEDATE;
        private string DESCRIPTION;
        /// <summary>
        /// Width and Height are separate doubles with no range check, so a zero or negative size is
        /// stored as written.
        /// </summary>
        private double height;
        private int ID;
        private string LAYERSTATUS;
        private double MARKETPRICE;
        private int MATCTID;
        /// <summary>
        /// An int with no allowed set of values defined here; any int, including a negative one, is
        /// stored as given.
        /// </summary>
        private int mtype;
        private string NAME;
        private string NUMBER1;
        private string PATH;
        private double PREFERENTIALPRICE;
        private int PROVIDERID;
        private string SPATH;
        private string VERSION;
        private double WHOLESALEPRICE;
        private double width;
        /// <summary>
        /// Count1 and Count2 are doubles, so a fractional value such as 1.5 is kept rather than
        /// rounded.
        /// </summary>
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
        public double Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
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
        public int MATCTID1
        {
            get
            {
                return this.MATCTID;
            }
            set
            {
                this.MATCTID = value;
            }
        }
        /// <summary>
        /// Exposed as Mtype, which differs from its field mtype only by case.
        /// </summary>
        public int Mtype
        {
            get
            {
                return this.mtype;
            }
            set
            {
                this.mtype = value;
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
        /// The property adds a trailing 1, so the field NUMBER1 is exposed as NUMBER11 to any code
        /// that looks members up by name.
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
        /// SPATH is independent of PATH, so each must be set on its own.
        /// </summary>
        public string SPATH1
        {
            get
            {
                return this.SPATH;
            }
            set
            {
                this.SPATH = value;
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
        /// <summary>
        /// No ordering among WHOLESALEPRICE, PREFERENTIALPRICE and MARKETPRICE is checked; values
        /// such as 50, 80 and 30 are all accepted.
        /// </summary>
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

        public double Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }
    };

}
