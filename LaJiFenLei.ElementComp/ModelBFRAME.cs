/*
 * Holds one record with ids, a number, a name, a description, four path strings, three prices, two
 * counts and a creation date. Each field sits behind a get/set property that stores and returns
 * the value unchanged. Several properties do not share their field's name. NAME1 maps to
 * _framename, NUMBER11 to _framenumber and DESCRIPTION1 to _framedescription. MATERIALSID1 maps to
 * _framematerialsid and TYPEID1 to _frametypeid.
 */
namespace LaJiFenLei
{
    /// <summary>
    /// ModelBFRAME 的摘要说明。
    /// </summary>
    public class ModelBFRAME
    {
        #region Model
        private int _id;
        /// <summary>
        /// MATERIALSID1 and TYPEID1 only hold these ints; any record they point at is not loaded or
        /// checked here.
        /// </summary>
        private int _framematerialsid;
        private int _frametypeid;
        private string _framenumber;
        private string _framename;
        private string _framedescription;
        private string _path;
        private string _cpath;
        private string _tpath;
        private string _spath;
        /// <summary>
        /// The prices and counts are doubles with no check, so negative or zero values are stored
        /// as given. Nothing here relates the three prices to each other.
        /// </summary>
        private double _marketprice;
        private double _wholesaleprice;
        private double _preferentialprice;
        /// <summary>
        /// The creation date is a string, so no date format is enforced.
        /// </summary>
        private string _createdate;
        private double _count1;
        private double _count2;
        private int _providerid;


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
        public string CPATH1
        {
            set { _cpath = value; }
            get { return _cpath; }
        }

        public string DESCRIPTION1
        {
            set { _framedescription = value; }
            get { return _framedescription; }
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
        public int MATERIALSID1
        {
            set { _framematerialsid = value; }
            get { return _framematerialsid; }
        }

        public string NAME1
        {
            set { _framename = value; }
            get { return _framename; }
        }

        public string NUMBER11
        {
            set { _framenumber = value; }
            get { return _framenumber; }
        }

        public string PATH1
        {
            set { _path = value; }
            get { return _path; }
        }
        public double PREFERENTIALPRICE1
        {
            set { _preferentialprice = value; }
            get { return _preferentialprice; }
        }
        public string SPATH1
        {
            set { _spath = value; }
            get { return _spath; }
        }

        public string CREATEDATE1
        {
            set { _createdate = value; }
            get { return _createdate; }

        }
        public string TPATH1
        {
            set { _tpath = value; }
            get { return _tpath; }
        }

        public int TYPEID1
        {
            set { _frametypeid = value; }
            get { return _frametypeid; }
        }

        public double WHOLESALEPRICE1
        {
            set { _wholesaleprice = value; }
            get { return _wholesaleprice; }
        }
        #endregion
    }
}
