/*
 * Carries one row of fourteen values in private fields behind public read-write properties that
 * pass values through unchanged. Money appears three times, as one string field and two double
 * fields, and nothing here keeps them in step, so a caller that changes one must update the others
 * itself. Sizes, numbers, frame number and ComparesID are strings, while ID and Type1 are
 * integers.
 */
namespace LaJiFenLei
{
    public class ModelComparesList
    {
        /// <summary>
        /// Height and width are stored as text, so a value such as "12.5" stays a string, and any
        /// arithmetic needs a parse by the caller; both read null if never set.
        /// </summary>
        private string ComparesHeight;
        private string ComparesID;
        private string ComparesMoney;
        private double ComparesMoney1;
        private double ComparesMoney2;
        private string ComparesName;
        private string ComparesNumber;
        private string ComparesWidth;
        private string CREATEDATE;
        private string FrameNum;
        /// <summary>
        /// ID (int) and ComparesID (string) are separate fields with no link between them; setting
        /// one leaves the other at its old value, 0 or null by default.
        /// </summary>
        private int ID;
        private string Path;
        private string SPath;
        private int Type1;

        public string ComparesHeight1
        {
            get
            {
                return this.ComparesHeight;
            }
            set
            {
                this.ComparesHeight = value;
            }
        }

        /// <summary>
        /// ComparesMoney11 maps to field ComparesMoney1; the property name appends a 1 to the field
        /// name, so the property for field ComparesMoney2 is ComparesMoney21.
        /// </summary>
        public double ComparesMoney11
        {
            get
            {
                return this.ComparesMoney1;
            }
            set
            {
                this.ComparesMoney1 = value;
            }
        }

        public double ComparesMoney21
        {
            get
            {
                return this.ComparesMoney2;
            }
            set
            {
                this.ComparesMoney2 = value;
            }
        }

        /// <summary>
        /// ComparesMoney3 has no field with that number: it exposes the string field ComparesMoney,
        /// so assigning it touches neither double money field.
        /// </summary>
        public string ComparesMoney3
        {
            get
            {
                return this.ComparesMoney;
            }
            set
            {
                this.ComparesMoney = value;
            }
        }

        public string ComparesName1
        {
            get
            {
                return this.ComparesName;
            }
            set
            {
                this.ComparesName = value;
            }
        }

        public string ComparesNumber1
        {
            get
            {
                return this.ComparesNumber;
            }
            set
            {
                this.ComparesNumber = value;
            }
        }

        public string ComparesWidth1
        {
            get
            {
                return this.ComparesWidth;
            }
            set
            {
                this.ComparesWidth = value;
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

        public string SPath1
        {
            get
            {
                return this.SPath;
            }
            set
            {
                this.SPath = value;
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

        public string ComparesID1
        {
            get
            {
                return this.ComparesID;
            }
            set
            {
                this.ComparesID = value;
            }
        }

        /// <summary>
        /// Type11 exposes the integer field Type1, which reads 0 until a caller sets it.
        /// </summary>
        public int Type11
        {
            get
            {
                return this.Type1;
            }
            set
            {
                this.Type1 = value;
            }
        }
    }
}
