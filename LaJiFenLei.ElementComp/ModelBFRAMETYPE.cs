/*
 * Holds one record as an int id and three strings. Each is reached through a property named after
 * its field with a trailing 1, which stores and returns the value unchanged. The date is kept as
 * text, so no format is checked, and the id reports 0 until it is assigned.
 */
namespace LaJiFenLei
{
    /// <summary>
    /// ModelBFRAMETYPE 的摘要说明。
    /// </summary>
    public class ModelBFRAMETYPE
    {
        private string CREATEDATE;
        private string DESCRIPTION;
        private int ID;
        private string NAME;

        public string DESCRIPTION1
        {
            get
            {
                return this.DESCRIPTION;
            }
            set
            {
                this.DESCRIPTION = value;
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
