/*
 * Holds one record as an int id and three strings. DESCRIPTION1, NAME1 and CREATEDATE1 follow the
 * trailing-1 naming of the sibling models. The id, however, is exposed as Id over a lower-case
 * field, so code that expects ID1 will not find it.
 */
namespace LaJiFenLei
{
    /// <summary>
    /// ModelCMatTEXTURES 的摘要说明。
    /// </summary>
    public class ModelCMatTEXTURES
    {
        /// <summary>
        /// The date stays plain text with no format check.
        /// </summary>
        private string CREATEDATE;
        private string DESCRIPTION;
        private int id;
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
