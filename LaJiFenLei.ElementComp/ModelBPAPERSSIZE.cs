/*
 * Holds one size record: an int id, a number, a name, a description, a width, a height and a
 * creation date. Each is reached through a property named after its field with a trailing 1.
 */
namespace LaJiFenLei
{
    /// <summary>
    /// ModelBPAPERSSIZE 的摘要说明。
    /// </summary>
    public class ModelBPAPERSSIZE
    {
        private string CREATEDATE;
        /// <summary>
        /// Unlike the sibling models, the description is reached through DESDESCRIPTION1, not
        /// DESCRIPTION1.
        /// </summary>
        private string DESDESCRIPTION;
        /// <summary>
        /// Width and height are doubles with no unit and no check, so zero or negative sizes are
        /// kept as given. Nothing here derives an area or a ratio from them.
        /// </summary>
        private double HEIGHT;
        private int ID;
        private string NAME;
        private string NUMBER1;
        private double WIDTH;
        public string DESDESCRIPTION1
        {
            get
            {
                return this.DESDESCRIPTION;
            }
            set
            {
                this.DESDESCRIPTION = value;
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


    }
}
