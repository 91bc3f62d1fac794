/*
 * Holds one record of system settings as plain data: an integer ID, code, name and path strings,
 * bank details, a set of C-prefixed contact fields, a set of kc-prefixed strings and three
 * watermark settings. Every private field is reached only through a matching public property. Each
 * getter and setter passes the value straight through with no checks or conversions, so any string
 * may be null or empty. No member depends on another, and the properties may be set in any order.
 */
using System.Windows.Forms;

namespace LaJiFenLei
{
    public class ModelSys
    {
        /// <summary>
        /// The backing fields carry the short names, so most public properties add a trailing 1 to
        /// avoid clashing with them. ID starts at 0 and every string starts as null until assigned.
        /// </summary>
        private int ID;
        private string code;
        private string Name;
        private string Path;
        private string kcR;
        private string BankAddress;
        private string BankUser;
        private string BankNum;
        private string BankName;
        private string CName;
        private string CSite;
        private string CMail;
        private string CFax;
        private string CTel;
        private string CAddress;
        private string kcFrame;
        private string kcGlass;
        private string kcPrint;
        private string kcMat;
        private string kcCmat;
        private string kcBB;
        private string watermarkPath;
        private string watermarkEnable;
        private int watermarkLocation;

        public int ID1
        {
            get { return ID; }
            set { ID = value; }
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        public string Name1
        {
            get { return Name; }
            set { Name = value; }
        }

        public string Path1
        {
            get { return Path; }
            set { Path = value; }
        }

        public string KcR
        {
            get { return kcR; }
            set { kcR = value; }
        }

        public string BankAddress1
        {
            get { return BankAddress; }
            set { BankAddress = value; }
        }

        public string BankUser1
        {
            get { return BankUser; }
            set { BankUser = value; }
        }

        public string BankNum1
        {
            get { return BankNum; }
            set { BankNum = value; }
        }

        public string BankName1
        {
            get { return BankName; }
            set { BankName = value; }
        }

        public string CName1
        {
            get { return CName; }
            set { CName = value; }
        }

        public string CSite1
        {
            get { return CSite; }
            set { CSite = value; }
        }

        public string CMail1
        {
            get { return CMail; }
            set { CMail = value; }
        }

        public string CFax1
        {
            get { return CFax; }
            set { CFax = value; }
        }

        public string CTel1
        {
            get { return CTel; }
            set { CTel = value; }
        }

        /// <summary>
        /// Despite its name, String_0 reads and writes the CAddress field.
        /// </summary>
        public string String_0
        {
            get { return CAddress; }
            set { CAddress = value; }
        }

        /// <summary>
        /// Like KcR, each kc-prefixed property holds a string with no format enforced here.
        /// </summary>
        public string KcFrame
        {
            get { return kcFrame; }
            set { kcFrame = value; }
        }

        public string KcGlass
        {
            get { return kcGlass; }
            set { kcGlass = value; }
        }

        public string KcPrint
        {
            get { return kcPrint; }
            set { kcPrint = value; }
        }

        public string KcMat
        {
            get { return kcMat; }
            set { kcMat = value; }
        }

        public string KcCmat
        {
            get { return kcCmat; }
            set { kcCmat = value; }
        }


        public string KcBB
        {
            get { return kcBB; }
            set { kcBB = value; }
        }

        public string WatermarkPath
        {
            get { return watermarkPath; }
            set { watermarkPath = value; }
        }

        /// <summary>
        /// WatermarkEnable is a string rather than a bool, so the value is stored exactly as given;
        /// nothing in this class parses it.
        /// </summary>
        public string WatermarkEnable
        {
            get { return watermarkEnable; }
            set { watermarkEnable = value; }
        }

        /// <summary>
        /// WatermarkLocation is a plain int with no range check; it starts at 0.
        /// </summary>
        public int WatermarkLocation
        {
            get { return watermarkLocation; }
            set { watermarkLocation = value; }
        }
    }
}
