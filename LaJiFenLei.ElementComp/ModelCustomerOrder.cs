/*
 * Holds one order record of twenty-three values in private fields behind public read-write
 * properties with no logic of their own. The amounts balance, EarnedMoney, TotalMoney and zbMoney
 * are independent doubles, and nothing here derives one from another, so callers must keep them
 * consistent. Most property names add a digit to the field name, and two pairs cross over:
 * IsOrder11 reads IsOrder1 while IsOrder2 reads IsOrder, and UserId11 reads UserId1 while UserId2
 * reads UserId.
 */
namespace LaJiFenLei
{
    public class ModelCustomerOrder
    {
        private string address;
        /// <summary>
        /// Balance is stored, not computed: with TotalMoney1 = 100 and EarnedMoney1 = 30 set,
        /// Balance still reads 0 until a caller sets it.
        /// </summary>
        private double balance;
        private string CREATEDATE;
        /// <summary>
        /// CustomerID is an int while CustomerOrderID is a string; they are separate fields, and
        /// setting one has no effect on the other or on OrderNum.
        /// </summary>
        private int CustomerID;
        private string CustomerOrderID;
        private double EarnedMoney;
        /// <summary>
        /// HEIGHT and WIDTH are doubles with no unit or range check; 0 is the default and also a
        /// storable value, so unset cannot be told apart from zero.
        /// </summary>
        private double HEIGHT;
        private int ID;
        /// <summary>
        /// IsOrder and IsOrder1 are ints rather than bools, so any integer is accepted, and the two
        /// values are independent.
        /// </summary>
        private int IsOrder;
        private int IsOrder1;
        private string NAME;
        private string NUMBER1;
        /// <summary>
        /// CREATEDATE and ORDERDATE are kept as strings, so neither their format nor their order is
        /// enforced here.
        /// </summary>
        private string ORDERDATE;
        private string OrderNum;
        private string Path;
        private string SPATH;
        private string Note;
        /// <summary>
        /// subscription is an int while the other amounts are doubles, so a fractional amount must
        /// be rounded or truncated by the caller before it is set.
        /// </summary>
        private int subscription;
        private double TotalMoney;
        private int UserId;
        private int UserId1;
        private double WIDTH;
        private double zbMoney;

        public string Address
        {
            get
            {
                return this.address;
            }
            set
            {
                this.address = value;
            }
        }

        public double Balance
        {
            get
            {
                return this.balance;
            }
            set
            {
                this.balance = value;
            }
        }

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

        public double EarnedMoney1
        {
            get
            {
                return this.EarnedMoney;
            }
            set
            {
                this.EarnedMoney = value;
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

        public int CustomerID1
        {
            get
            {
                return this.CustomerID;
            }
            set
            {
                this.CustomerID = value;
            }
        }

        /// <summary>
        /// IsOrder11 exposes field IsOrder1, not IsOrder; renaming or swapping these properties
        /// would change which value callers read.
        /// </summary>
        public int IsOrder11
        {
            get
            {
                return this.IsOrder1;
            }
            set
            {
                this.IsOrder1 = value;
            }
        }

        /// <summary>
        /// IsOrder2 exposes field IsOrder, completing the crossed pair.
        /// </summary>
        public int IsOrder2
        {
            get
            {
                return this.IsOrder;
            }
            set
            {
                this.IsOrder = value;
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

        public string OrderNum1
        {
            get
            {
                return this.OrderNum;
            }
            set
            {
                this.OrderNum = value;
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

        public string ORDERDATE1
        {
            get
            {
                return this.ORDERDATE;
            }
            set
            {
                this.ORDERDATE = value;
            }
        }

        public string Note1
        {
            get
            {
                return this.Note;
            }
            set
            {
                this.Note = value;
            }
        }

        public int Subscription
        {
            get
            {
                return this.subscription;
            }
            set
            {
                this.subscription = value;
            }
        }

        public double TotalMoney1
        {
            get
            {
                return this.TotalMoney;
            }
            set
            {
                this.TotalMoney = value;
            }
        }

        /// <summary>
        /// UserId11 exposes field UserId1 and UserId2 exposes field UserId, the same crossing used
        /// for the IsOrder pair.
        /// </summary>
        public int UserId11
        {
            get
            {
                return this.UserId1;
            }
            set
            {
                this.UserId1 = value;
            }
        }

        public int UserId2
        {
            get
            {
                return this.UserId;
            }
            set
            {
                this.UserId = value;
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

        public double ZbMoney
        {
            get
            {
                return this.zbMoney;
            }
            set
            {
                this.zbMoney = value;
            }
        }
    }
}
