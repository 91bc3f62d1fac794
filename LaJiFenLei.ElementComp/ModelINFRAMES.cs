/*
 * Holds one record of sixteen values in private fields behind public read-write properties that
 * store values as given. Sizes, counts and three prices are doubles, ids are ints, and the name,
 * number, two paths, description and creation date are strings; none is derived from another.
 */
namespace LaJiFenLei
{
    public class ModelINFRAMES
    {
        /// <summary>
        /// count1 and count2 are lower-case fields, so their properties are named Count1 and
        /// Count2, not Count11 and Count21 as the upper-case naming pattern of the other fields
        /// would give.
        /// </summary>
        private double count1;
        private double count2;
        private string CREATEDATE;
        private string DESCRIPTION;
        /// <summary>
        /// HEIGHT and WIDTH are doubles with no unit or range check; a negative or zero size is
        /// stored as given.
        /// </summary>
        private double HEIGHT;
        private int ID;
        /// <summary>
        /// The three prices are independent doubles; none is computed from the size or the counts.
        /// </summary>
        private double MARKETPRICE;
        /// <summary>
        /// MATERIALID and PROVIDERID are ints that read 0 until set, with no check that they refer
        /// to anything.
        /// </summary>
        private int MATERIALID;
        private string NAME;
        private string NUMBER1;
        /// <summary>
        /// PATH and SPATH are plain strings; no file access happens on get or set.
        /// </summary>
        private string PATH;
        private double PREFERENTIALPRICE;
        private int PROVIDERID;
        private string SPATH;
        private double WHOLESALEPRICE;
        private double WIDTH;

        public double Count1
        {
            get
            {
                return this.count1;
            }
            set
            {
                this.count1 = value;
            }
        }

        public double Count2
        {
            get
            {
                return this.count2;
            }
            set
            {
                this.count2 = value;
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
