/*
 * Holds one record with type and provider ids, a number, a name, a description, a width, a height,
 * three prices, two counts and a creation date. Each field sits behind a property that stores and
 * returns it unchanged. Its shape is that of ModelBFRAME, without the path strings but with width
 * and height added.
 */
namespace LaJiFenLei
{
    /// <summary>
    /// ModelBreakBoard 的摘要说明。
    /// </summary>
    public class ModelBreakBoard
    {
        #region Model
        private int _id;
        private int _breakboardtypeid;
        private string _breakboardnumber;
        private string _breakboardname;
        private string _breakboarddescription;
        /// <summary>
        /// Width and height are doubles with no unit or range check, and nothing here ties them to
        /// the prices.
        /// </summary>
        private double _width;
        private double _height;
        private double _marketprice;
        private double _wholesaleprice;
        private double _preferentialprice;
        /// <summary>
        /// Stored as text, not as a DateTime.
        /// </summary>
        private string _createdate;
        private double _count1;
        private double _count2;
        /// <summary>
        /// The provider id is an int that reports 0 when it was never set. The provider record is
        /// not looked up here.
        /// </summary>
        private int _providerid;

        /// <summary>
        /// This property is spelled BREAKBOARDTPYEID1 and is the only way to reach
        /// _breakboardtypeid.
        /// </summary>
        public int BREAKBOARDTPYEID1
        {
            set { _breakboardtypeid = value; }
            get { return _breakboardtypeid; }
        }
        public double Count11
        {
            set { _count1 = value; }
            get { return _count1; }
        }
        public double Count21
        {
            set { _count2 = value; }
            get { return _count2; }
        }

        public string DESCRIPTION1
        {
            set { _breakboarddescription = value; }
            get { return _breakboarddescription; }
        }
        public double HEIGHT1
        {
            set { _height = value; }
            get { return _height; }
        }

        public int ID1
        {
            set { _id = value; }
            get { return _id; }
        }

        public int PROVIDERID1
        {
            set { _providerid = value; }
            get { return _providerid; }
        }
        public double MARKETPRICE1
        {
            set { _marketprice = value; }
            get { return _marketprice; }
        }

        public string NAME1
        {
            set { _breakboardname = value; }
            get { return _breakboardname; }
        }

        public string NUMBER11
        {
            set { _breakboardnumber = value; }
            get { return _breakboardnumber; }
        }
        
        public double PREFERENTIALPRICE1
        {
            set { _preferentialprice = value; }
            get { return _preferentialprice; }
        }

        public string CREATEDATE1
        {
            set { _createdate = value; }
            get { return _createdate; }

        }
        
        public double WHOLESALEPRICE1
        {
            set { _wholesaleprice = value; }
            get { return _wholesaleprice; }
        }
        public double WIDTH1
        {
            set { _width = value; }
            get { return _width; }
        }
        #endregion
    }
}
