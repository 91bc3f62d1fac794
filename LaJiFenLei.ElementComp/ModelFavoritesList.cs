/*
 * Holds one row of thirteen values in private fields behind pass-through properties. Money is held
 * three times, as the string FavoritesMoney and the doubles FavoritesMoney1 and FavoritesMoney2,
 * with no conversion or syncing. Height, width, FavoritesID, name and number are strings, so
 * numeric use needs parsing by the caller.
 */
namespace LaJiFenLei
{
    public class ModelFavoritesList
    {
        /// <summary>
        /// FavoritesHeight and FavoritesWidth are text; a value like "30" must be parsed before
        /// arithmetic, and null is returned if never set.
        /// </summary>
        private string FavoritesHeight;
        /// <summary>
        /// FavoritesID is a string while ID is an int; they are separate fields that nothing here
        /// compares.
        /// </summary>
        private string FavoritesID;
        private string FavoritesMoney;
        private double FavoritesMoney1;
        private double FavoritesMoney2;
        private string FavoritesName;
        private string FavoritesNumber;
        private string FavoritesWidth;
        private string FrameNum;
        private int ID;
        private string Path;
        private string SPath;
        private int Type1;

        public string FavoritesHeight1
        {
            get
            {
                return this.FavoritesHeight;
            }
            set
            {
                this.FavoritesHeight = value;
            }
        }

        public string FavoritesID1
        {
            get
            {
                return this.FavoritesID;
            }
            set
            {
                this.FavoritesID = value;
            }
        }

        /// <summary>
        /// FavoritesMoney11 exposes field FavoritesMoney1 and FavoritesMoney21 exposes
        /// FavoritesMoney2, each naming its field with a 1 appended.
        /// </summary>
        public double FavoritesMoney11
        {
            get
            {
                return this.FavoritesMoney1;
            }
            set
            {
                this.FavoritesMoney1 = value;
            }
        }

        public double FavoritesMoney21
        {
            get
            {
                return this.FavoritesMoney2;
            }
            set
            {
                this.FavoritesMoney2 = value;
            }
        }

        /// <summary>
        /// FavoritesMoney3 exposes the string field FavoritesMoney, so setting it to "12.50" leaves
        /// both double money fields at their previous values.
        /// </summary>
        public string FavoritesMoney3
        {
            get
            {
                return this.FavoritesMoney;
            }
            set
            {
                this.FavoritesMoney = value;
            }
        }

        public string FavoritesName1
        {
            get
            {
                return this.FavoritesName;
            }
            set
            {
                this.FavoritesName = value;
            }
        }

        public string FavoritesNumber1
        {
            get
            {
                return this.FavoritesNumber;
            }
            set
            {
                this.FavoritesNumber = value;
            }
        }

        public string FavoritesWidth1
        {
            get
            {
                return this.FavoritesWidth;
            }
            set
            {
                this.FavoritesWidth = value;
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

        /// <summary>
        /// Type11 exposes the int field Type1, which reads 0 until set.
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
