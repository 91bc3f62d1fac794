/*
 * Holds one record of thirteen values in private fields behind public properties that pass values
 * through unchanged. It stores a quantity, three preferentialprice doubles and two FavoritesMoney
 * doubles side by side, and nothing here computes any of them from the others, so callers must
 * keep them consistent.
 */
namespace LaJiFenLei
{
    public class ModelInventory
    {
        private string CREATEDATE;
        /// <summary>
        /// CustomerOrderID is a string, and it is null on a new instance because no constructor
        /// sets it.
        /// </summary>
        private string CustomerOrderID;
        private double FavoritesMoney1;
        private double FavoritesMoney2;
        /// <summary>
        /// hdluser is an int with no range check; 0 is both its default and a storable value.
        /// </summary>
        private int hdluser;
        private int id;
        /// <summary>
        /// inventorydate and CREATEDATE are two separate date strings; no parsing or order is
        /// enforced between them.
        /// </summary>
        private string inventorydate;
        private int inventoryid;
        /// <summary>
        /// inventorynum is a double, so fractional or negative quantities are stored as given; no
        /// stock level is adjusted here.
        /// </summary>
        private double inventorynum;
        /// <summary>
        /// inventorytype is an int whose values are not limited by any enum or check in this class.
        /// </summary>
        private int inventorytype;
        /// <summary>
        /// preferentialprice, preferentialprice1 and preferentialprice2 are three independent
        /// doubles, exposed as Preferentialprice, Preferentialprice1 and Preferentialprice2.
        /// </summary>
        private double preferentialprice;
        private double preferentialprice1;
        private double preferentialprice2;

        public string CustomerOrderID1
        {
            get
            {
                return this.CustomerOrderID;
            }
            set
            {
                this.CustomerOrderID = value;
            }
        }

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

        public int Hdluser
        {
            get
            {
                return this.hdluser;
            }
            set
            {
                this.hdluser = value;
            }
        }

        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public string Inventorydate
        {
            get
            {
                return this.inventorydate;
            }
            set
            {
                this.inventorydate = value;
            }
        }

        public int Inventoryid
        {
            get
            {
                return this.inventoryid;
            }
            set
            {
                this.inventoryid = value;
            }
        }

        public double Inventorynum
        {
            get
            {
                return this.inventorynum;
            }
            set
            {
                this.inventorynum = value;
            }
        }

        public int Inventorytype
        {
            get
            {
                return this.inventorytype;
            }
            set
            {
                this.inventorytype = value;
            }
        }

        public double Preferentialprice
        {
            get
            {
                return this.preferentialprice;
            }
            set
            {
                this.preferentialprice = value;
            }
        }

        public double Preferentialprice1
        {
            get
            {
                return this.preferentialprice1;
            }
            set
            {
                this.preferentialprice1 = value;
            }
        }

        public double Preferentialprice2
        {
            get
            {
                return this.preferentialprice2;
            }
            set
            {
                this.preferentialprice2 = value;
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
    }
}
