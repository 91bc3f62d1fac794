/*
 * Holds one saved item as eleven values in private fields behind public properties that store and
 * return values unchanged, with no constructor or checks. The integer ids (CID, ID, PrintID) and
 * the string name, number and path fields are independent, so a caller setting PrintID must also
 * set PrintName and PrintNum if they are meant to match.
 */
namespace LaJiFenLei
{
    public class ModelFavorites
    {
        /// <summary>
        /// CID, ID and PrintID all default to 0, so a new instance cannot be told apart from one
        /// whose ids were set to 0.
        /// </summary>
        private int CID;
        private string FrameNum;
        private int ID;
        private string Path;
        private int PrintID;
        private string PrintName;
        private string PrintNum;
        /// <summary>
        /// Path and SPATH are two separate path strings, exposed as Path1 and SPATH1, and neither
        /// is ever copied into the other.
        /// </summary>
        private string SPATH;
        /// <summary>
        /// THeight, TWidth and TPrice are stored doubles; TPrice is not computed from THeight and
        /// TWidth, so changing a size leaves the price as it was.
        /// </summary>
        private double THeight;
        private double TPrice;
        private double TWidth;

        public int CID1
        {
            get
            {
                return this.CID;
            }
            set
            {
                this.CID = value;
            }
        }

        public string FrameNum1
        {
            get
            {
                return this.FrameNum;
            }
            set
            {
                this.FrameNum = value;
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

        public string Path1
        {
            get
            {
                return this.Path;
            }
            set
            {
                this.Path = value;
            }
        }

        public int PrintID1
        {
            get
            {
                return this.PrintID;
            }
            set
            {
                this.PrintID = value;
            }
        }

        public string PrintName1
        {
            get
            {
                return this.PrintName;
            }
            set
            {
                this.PrintName = value;
            }
        }

        public string PrintNum1
        {
            get
            {
                return this.PrintNum;
            }
            set
            {
                this.PrintNum = value;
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

        public double THeight1
        {
            get
            {
                return this.THeight;
            }
            set
            {
                this.THeight = value;
            }
        }

        public double TPrice1
        {
            get
            {
                return this.TPrice;
            }
            set
            {
                this.TPrice = value;
            }
        }

        public double TWidth1
        {
            get
            {
                return this.TWidth;
            }
            set
            {
                this.TWidth = value;
            }
        }
    }
}
