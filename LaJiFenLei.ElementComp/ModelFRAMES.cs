/*
 * Holds one record of thirty-four values, nineteen strings, ten doubles and five ints, in private
 * fields behind public read-write properties that return and store values unchanged. Flags such as
 * ASDEFAULT, ENABLE and SHADOWENABLE are strings, not bools, so the meaning of each text value
 * rests with whatever writes and reads it. Seven path strings, four shadow strings, three prices
 * and five size values are each stored on their own, and nothing here derives one from another or
 * keeps related values in step.
 */
namespace LaJiFenLei
{
    public class ModelFRAMES
    {
        /// <summary>
        /// ASDEFAULT, ENABLE and SHADOWENABLE accept any text, including null or empty; a reader
        /// that compares them with a fixed value will treat every other text as not matching.
        /// </summary>
        private string ASDEFAULT;
        /// <summary>
        /// The four shadow fields (BOTTOMSHADOW, LEFTSHADOW, RIGHTSHADOW, TOPSHADOW) are separate
        /// strings; setting SHADOWENABLE1 neither clears nor fills them.
        /// </summary>
        private string BOTTOMSHADOW;
        /// <summary>
        /// The seven path strings (CCPATH, CCSPATH, CPATH, HPATH, PATH, SPATH, VPATH) are stored as
        /// given; no file is opened and no existence or format check is made when they are set.
        /// </summary>
        private string CCPATH;
        private string CCSPATH;
        /// <summary>
        /// Count1 and Count2 are doubles, so fractional or negative counts are accepted; their
        /// properties are Count11 and Count21 because a 1 is appended to each field name.
        /// </summary>
        private double Count1;
        private double Count2;
        private string CPATH;
        private string CREATEDATE;
        private string DESCRIPTION;
        private string ENABLE;
        /// <summary>
        /// ftype, MATERIALID, PROVIDERID and STYLEID are ints that default to 0; nothing here
        /// checks them against other records.
        /// </summary>
        private int ftype;
        private double HEIGHT;
        private string HPATH;
        private int ID;
        /// <summary>
        /// There are five size values, HEIGHT, WIDTH, inheight, inwidth and INNERWIDTH, all doubles
        /// with no unit or relation enforced, so inwidth may be set larger than WIDTH without
        /// complaint.
        /// </summary>
        private double inheight;
        private double INNERWIDTH;
        private double inwidth;
        private string LEFTSHADOW;
        /// <summary>
        /// MARKETPRICE, PREFERENTIALPRICE and WHOLESALEPRICE are independent doubles; no order
        /// among them is enforced, and none is computed from another.
        /// </summary>
        private double MARKETPRICE;
        private int MATERIALID;
        private string NAME;
        private string NUMBER1;
        private string PATH;
        private double PREFERENTIALPRICE;
        private int PROVIDERID;
        private string RIGHTSHADOW;
        private string SHADOWENABLE;
        private string SPATH;
        private int STYLEID;
        private string TOPSHADOW;
        private string VERSION;
        private string VPATH;
        private double WHOLESALEPRICE;
        private double WIDTH;

        public string BOTTOMSHADOW1
        {
            get
            {
                return this.BOTTOMSHADOW;
            }
            set
            {
                this.BOTTOMSHADOW = value;
            }
        }

        public string CCPATH1
        {
            get
            {
                return this.CCPATH;
            }
            set
            {
                this.CCPATH = value;
            }
        }

        public string CCSPATH1
        {
            get
            {
                return this.CCSPATH;
            }
            set
            {
                this.CCSPATH = value;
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

        public string CPATH1
        {
            get
            {
                return this.CPATH;
            }
            set
            {
                this.CPATH = value;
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
        /// INNERWIDTH1 and Inwidth are two different properties over two different fields,
        /// INNERWIDTH and inwidth; setting one leaves the other unchanged.
        /// </summary>
        public double INNERWIDTH1
        {
            get
            {
                return this.INNERWIDTH;
            }
            set
            {
                this.INNERWIDTH = value;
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

        /// <summary>
        /// Ftype capitalizes its lower-case field name instead of appending 1, the same rule used
        /// for Inheight and Inwidth.
        /// </summary>
        public int Ftype
        {
            get
            {
                return this.ftype;
            }
            set
            {
                this.ftype = value;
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

        public string HPATH1
        {
            get
            {
                return this.HPATH;
            }
            set
            {
                this.HPATH = value;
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

        public double Inheight
        {
            get
            {
                return this.inheight;
            }
            set
            {
                this.inheight = value;
            }
        }

        public int MATERIALID1
        {
            get
            {
                return this.MATERIALID;
            }
            set
            {
                this.MATERIALID = value;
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

        public double Inwidth
        {
            get
            {
                return this.inwidth;
            }
            set
            {
                this.inwidth = value;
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

        public string RIGHTSHADOW1
        {
            get
            {
                return this.RIGHTSHADOW;
            }
            set
            {
                this.RIGHTSHADOW = value;
            }
        }

        public string SHADOWENABLE1
        {
            get
            {
                return this.SHADOWENABLE;
            }
            set
            {
                this.SHADOWENABLE = value;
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

        public string ASDEFAULT1
        {
            get
            {
                return this.ASDEFAULT;
            }
            set
            {
                this.ASDEFAULT = value;
            }
        }

        public string LEFTSHADOW1
        {
            get
            {
                return this.LEFTSHADOW;
            }
            set
            {
                this.LEFTSHADOW = value;
            }
        }

        public string TOPSHADOW1
        {
            get
            {
                return this.TOPSHADOW;
            }
            set
            {
                this.TOPSHADOW = value;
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

        public int STYLEID1
        {
            get
            {
                return this.STYLEID;
            }
            set
            {
                this.STYLEID = value;
            }
        }

        /// <summary>
        /// VERSION is a string, so comparing versions numerically needs parsing by the caller.
        /// </summary>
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

        public string VPATH1
        {
            get
            {
                return this.VPATH;
            }
            set
            {
                this.VPATH = value;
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
    }
}
