/*
 * Holds one record with material and provider ids, a number, a name, a description and an enable
 * flag. It also holds a width, an inner width, a height, three prices, two counts, three path
 * strings and a creation date. Each field is reached through a property named after it with a
 * trailing 1; for example Count1 is reached through Count11 and NUMBER1 through NUMBER11. Every
 * property stores and returns its value with no check. The class computes nothing from its values,
 * so no relation among the widths, the height and the prices is kept.
 */
namespace LaJiFenLei
{
    /// <summary>
    /// ModelCMAT 的摘要说明。
    /// </summary>
    public class ModelCMAT
    {
        /// <summary>
        /// The material id is kept as an int only. The material record is neither loaded nor
        /// verified, and an unset object reports 0.
        /// </summary>
        private int CMATERIALID;
        /// <summary>
        /// Count1 and Count2 are doubles, so fractional counts such as 2.5 are stored as given.
        /// </summary>
        private double Count1;
        private double Count2;
        private string CREATEDATE;
        private string DESCRIPTION;
        /// <summary>
        /// The enable flag is a string rather than a bool, so any text, null included, is accepted
        /// and no particular spelling is required.
        /// </summary>
        private string ENABLE;
        private double HEIGHT;
        /// <summary>
        /// HPATH, PATH and SPATH are three independent strings. None is derived from another, and
        /// none is checked against the file system.
        /// </summary>
        private string HPATH;
        private int ID;
        /// <summary>
        /// Nothing checks INNERWIDTH against WIDTH, so an inner width larger than the width is
        /// stored as given.
        /// </summary>
        private double INNERWIDTH;
        private double MARKETPRICE;
        private string NAME;
        private string NUMBER1;
        private string PATH;
        /// <summary>
        /// The prices are doubles with no range check, so negative values are accepted.
        /// </summary>
        private double PREFERENTIALPRICE;
        private int PROVIDERID;
        private string SPATH;
        private double WHOLESALEPRICE;
        private double WIDTH;

        public int CMATERIALID1
        {
            get
            {
                return this.CMATERIALID;
            }
            set
            {
                this.CMATERIALID = value;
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

        /// <summary>
        /// Returns exactly the stored string, so a null ENABLE stays null rather than reading as
        /// false.
        /// </summary>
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
