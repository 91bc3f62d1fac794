/*
 * Holds one record of fourteen values in private fields behind public read-write properties with
 * no logic. It keeps a size (HEIGHT, WIDTH), two counts, three prices and two integer ids
 * (GLASSTYPEID, PROVIDERID) alongside ID, name, number, description and a creation date string,
 * all set and read independently.
 */
namespace LaJiFenLei
{
    public class ModelGLASS
    {
        /// <summary>
        /// Count1 and Count2 are doubles exposed as Count11 and Count21; they take any value,
        /// including negatives or fractions.
        /// </summary>
        private double Count1;
        private double Count2;
        private string CREATEDATE;
        private string DESCRIPTION;
        /// <summary>
        /// GLASSTYPEID and PROVIDERID are ints defaulting to 0; no lookup or check against another
        /// record is done when they are set.
        /// </summary>
        private int GLASSTYPEID;
        /// <summary>
        /// HEIGHT and WIDTH are independent doubles; no area or price is computed from them here.
        /// </summary>
        private double HEIGHT;
        private int ID;
        /// <summary>
        /// MARKETPRICE, PREFERENTIALPRICE and WHOLESALEPRICE are separate doubles; nothing enforces
        /// an order between them, so any of the three may be the largest.
        /// </summary>
        private double MARKETPRICE;
        private string NAME;
        /// <summary>
        /// NUMBER1 is a string, so leading zeros or letters are kept as typed; its property
        /// NUMBER11 appends another 1 to the field name.
        /// </summary>
        private string NUMBER1;
        private double PREFERENTIALPRICE;
        private int PROVIDERID;
        private double WHOLESALEPRICE;
        private double WIDTH;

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

        public int GLASSTYPEID1
        {
            get
            {
                return this.GLASSTYPEID;
            }
            set
            {
                this.GLASSTYPEID = value;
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
