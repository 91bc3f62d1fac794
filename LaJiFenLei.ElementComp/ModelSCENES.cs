/*
 * Holds one record with an int ID, double WIDTH, HEIGHT and SCENETYPEID, and text fields for name,
 * number, PATH, SPATH, ASDEFAULT, description, create date and version. Each property hands its
 * value straight to or from one private field with no checks, so sizes of 0 or below and empty
 * paths are kept as given. Values may be set in any order; a fresh instance holds null strings and
 * zeros.
 */
namespace LaJiFenLei
{
    public class ModelSCENES
    {
        /// <summary>
        /// Kept as text rather than a bool, so no parsing of the value happens here and any string
        /// is accepted.
        /// </summary>
        private string ASDEFAULT;
        private string CREATEDATE;
        private string DESCRIPTION;
        private double HEIGHT;
        private int ID;
        private string NAME;
        private string NUMBER1;
        private string PATH;
        /// <summary>
        /// A double while ID is an int; whole numbers are held exactly up to 2^53, so 3 reads back
        /// as 3.0.
        /// </summary>
        private double SCENETYPEID;
        private string SPATH;
        private string VERSION;
        private double WIDTH;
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
        /// HEIGHT and WIDTH are independent, so no aspect ratio is kept between them.
        /// </summary>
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
        /// <summary>
        /// Comparing this with an int works through widening, so 3 == 3.0 is true in C#, but a
        /// fractional value such as 3.5 is also accepted.
        /// </summary>
        public double SCENETYPEID1
        {
            get
            {
                return this.SCENETYPEID;
            }
            set
            {
                this.SCENETYPEID = value;
            }
        }
        /// <summary>
        /// SPATH is stored apart from PATH, so updating one does not change the other.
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
