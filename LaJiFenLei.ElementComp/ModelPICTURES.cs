/*
 * Holds one record with two pairs of sizes, WIDTH/HEIGHT and PRINTWIDTH/PRINTHEIGHT, three prices,
 * counts including SALEDCOUNT, the double values ARTISTID, CATEGORYID, CRAFTID and PROVIDERID, and
 * text such as PATH, SPATH, MAKEMETHOD and ENABLE. Each property reads or writes exactly its own
 * private field, so no value is derived from another: changing WIDTH does not touch PRINTWIDTH,
 * and SALEDCOUNT changes only through its setter. Only ID is an int. A fresh instance has null
 * strings and zero numbers.
 */
namespace LaJiFenLei
{
    /// <summary>
    /// Instances are mutable reference objects, so a write through one reference is visible through
    /// every other reference to the same object.
    /// </summary>
    public class ModelPICTURES
    {
        /// <summary>
        /// A double rather than an int; whole numbers up to 2^53 fit exactly, so 42 is stored as
        /// 42.0 with no loss.
        /// </summary>
        private double ARTISTID;
        private double CATEGORYID;
        private double Count1;
        private double Count2;
        private double CRAFTID;
        private string CREATEDATE;
        private string DESCRIPTION;
        /// <summary>
        /// Text rather than a bool, so any string, including null or empty, is stored unchanged.
        /// </summary>
        private string ENABLE;
        private double HEIGHT;
        private int ID;
        private string MAKEMETHOD;
        private double MARKETPRICE;
        private string NAME;
        private string NUMBER1;
        private string PATH;
        private double PREFERENTIALPRICE;
        /// <summary>
        /// Separate from HEIGHT, and the two pairs of sizes are never kept in proportion, so an 800
        /// by 600 image size and a 40 by 90 print size may sit side by side.
        /// </summary>
        private double PRINTHEIGHT;
        private double PRINTWIDTH;
        private double PROVIDERID;
        /// <summary>
        /// A double counter with no increment logic here; it holds whatever value was last set, 0
        /// if none.
        /// </summary>
        private double SALEDCOUNT;
        private string SPATH;
        private string VERSION;
        private double WHOLESALEPRICE;
        private double WIDTH;
        /// <summary>
        /// Count1 and Count2 are doubles, so fractional values such as 0.5 are kept rather than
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
        public double CRAFTID1
        {
            get
            {
                return this.CRAFTID;
            }
            set
            {
                this.CRAFTID = value;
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
        /// <summary>
        /// Pairs with PRINTHEIGHT1 only by convention; setting one leaves the other at its old
        /// value, or 0 if it was never set.
        /// </summary>
        public double PRINTWIDTH1
        {
            get
            {
                return this.PRINTWIDTH;
            }
            set
            {
                this.PRINTWIDTH = value;
            }
        }
        public double ARTISTID1
        {
            get
            {
                return this.ARTISTID;
            }
            set
            {
                this.ARTISTID = value;
            }
        }
        public double PROVIDERID1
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
        /// <summary>
        /// CATEGORYID is a double, so comparing it with an int id relies on the int being widened
        /// to double.
        /// </summary>
        public double CATEGORYID1
        {
            get
            {
                return this.CATEGORYID;
            }
            set
            {
                this.CATEGORYID = value;
            }
        }
        public double SALEDCOUNT1
        {
            get
            {
                return this.SALEDCOUNT;
            }
            set
            {
                this.SALEDCOUNT = value;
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
        public double HEIGHT1
        {
            get
            {
                return this.HEIGHT;
            }
            set
            {
                this.HEIGHT = value;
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
        /// <summary>
        /// No check keeps prices non-negative or ordered against WHOLESALEPRICE and
        /// PREFERENTIALPRICE; any double, including NaN, is stored.
        /// </summary>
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
        /// The property adds a trailing 1, so the field NUMBER1 is exposed as NUMBER11 to
        /// reflection and data binding.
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
        public double PRINTHEIGHT1
        {
            get
            {
                return this.PRINTHEIGHT;
            }
            set
            {
                this.PRINTHEIGHT = value;
            }
        }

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
        /// <summary>
        /// Free text with no allowed set of values enforced here.
        /// </summary>
        public string MAKEMETHOD1
        {
            get
            {
                return this.MAKEMETHOD;
            }
            set
            {
                this.MAKEMETHOD = value;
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
        /// <summary>
        /// WIDTH is independent of PRINTWIDTH; changing the displayed size here does not rescale
        /// the print size.
        /// </summary>
        public double WIDTH1
        {
            get
            {
                return this.WIDTH;
            }
            set
            {
                this.WIDTH = value;
            }
        }
    };

}
