/*
 * Holds one record with ids, a number, a name, a description, two path strings, three prices, two
 * counts and a creation date. Each field sits behind a property that stores and returns it
 * unchanged. Its shape follows ModelBFRAME's, but it has a size id, BSIZEID1, where ModelBFRAME
 * has a type id, and it has only two paths, PATH1 and SPATH1. NAME1, NUMBER11 and DESCRIPTION1 map
 * to _name, _number and _description.
 */
namespace LaJiFenLei
{
    /// <summary>
    /// ModelBPAPERS 的摘要说明。
    /// </summary>
    public class ModelBPAPERS
    {
        #region Model
        private int _id;
        private int _materialsid;
        /// <summary>
        /// Only the int is kept; the record it names is not loaded or checked here.
        /// </summary>
        private int _bsizeid;
        private string _number;
        private string _name;
        private string _description;
        private string _path;
        private string _spath;
        /// <summary>
        /// The prices are doubles with no range or ordering check, so a wholesale price above the
        /// market price is stored as given.
        /// </summary>
        private double _marketprice;
        private double _wholesaleprice;
        private double _preferentialprice;
        /// <summary>
        /// Kept as text, so no date parsing happens here.
        /// </summary>
        private string _createdate;
        private double _count1;
        private double _count2;
        private int _providerid;

        public int BSIZEID1
        {
            set { _bsizeid = value; }
            get { return _bsizeid; }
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
            set { _description = value; }
            get { return _description; }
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
            set { _materialsid = value; }
            get { return _materialsid; }
        }

        public string NAME1
        {
            set { _name = value; }
            get { return _name; }
        }

        public string NUMBER11
        {
            set { _number = value; }
            get { return _number; }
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
        
        public double WHOLESALEPRICE1
        {
            set { _wholesaleprice = value; }
            get { return _wholesaleprice; }
        }

        #endregion
    }
}
