/*
 * Holds one order line as fourteen values in private fields behind pass-through properties. Height
 * and width each exist twice, once as a double and once as a string, with no conversion between
 * them, so a caller that sets one form must also set the other if both are read later.
 * CustomerOrderID is a plain string, with no link checked to any other object.
 */
namespace LaJiFenLei
{
    public class ModelCustomerOrderList
    {
        private string CREATEDATE;
        private string CustomerOrderID;
        private int ID;
        /// <summary>
        /// OrderHeight (double) and OrderHeight1 (string) are separate fields: setting OrderHeight2
        /// = 1.5 leaves OrderHeight11 null until it is set too.
        /// </summary>
        private double OrderHeight;
        private string OrderHeight1;
        /// <summary>
        /// OrderMoney holds one double per line; no total is kept here, so sums over several lines
        /// are left to callers.
        /// </summary>
        private double OrderMoney;
        private string OrderName;
        private string OrderNumber;
        /// <summary>
        /// OrderType is a string and TypeID an int; they are stored apart and not kept in step.
        /// </summary>
        private string OrderType;
        private double OrderWidth;
        private string OrderWidth1;
        private string Path;
        private string SPath;
        private int TypeID;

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
        /// OrderHeight11 maps to the string field OrderHeight1, while OrderHeight2 maps to the
        /// double field OrderHeight.
        /// </summary>
        public string OrderHeight11
        {
            get
            {
                return this.OrderHeight1;
            }
            set
            {
                this.OrderHeight1 = value;
            }
        }

        public double OrderHeight2
        {
            get
            {
                return this.OrderHeight;
            }
            set
            {
                this.OrderHeight = value;
            }
        }

        public double OrderMoney1
        {
            get
            {
                return this.OrderMoney;
            }
            set
            {
                this.OrderMoney = value;
            }
        }

        public string OrderName1
        {
            get
            {
                return this.OrderName;
            }
            set
            {
                this.OrderName = value;
            }
        }

        public string OrderNumber1
        {
            get
            {
                return this.OrderNumber;
            }
            set
            {
                this.OrderNumber = value;
            }
        }

        public string OrderType1
        {
            get
            {
                return this.OrderType;
            }
            set
            {
                this.OrderType = value;
            }
        }

        /// <summary>
        /// Width follows the same pattern: OrderWidth11 is the string field OrderWidth1 and
        /// OrderWidth2 is the double field OrderWidth.
        /// </summary>
        public string OrderWidth11
        {
            get
            {
                return this.OrderWidth1;
            }
            set
            {
                this.OrderWidth1 = value;
            }
        }

        public double OrderWidth2
        {
            get
            {
                return this.OrderWidth;
            }
            set
            {
                this.OrderWidth = value;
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

        public int TypeID1
        {
            get
            {
                return this.TypeID;
            }
            set
            {
                this.TypeID = value;
            }
        }
    }
}
