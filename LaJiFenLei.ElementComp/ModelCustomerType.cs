/*
 * Holds one record of four values, a type string, a description, a creation date string and an
 * integer id, in private fields behind public properties that pass values through unchanged.
 */
namespace LaJiFenLei
{
    public class ModelCustomerType
    {
        private string CREATEDATE;
        /// <summary>
        /// customertype differs from the class name only in case, and its property Customertype
        /// capitalizes the first letter; no check prevents empty or duplicate type strings.
        /// </summary>
        private string customertype;
        private string DESCRIPTION;
        private int id;

        public string Customertype
        {
            get
            {
                return this.customertype;
            }
            set
            {
                this.customertype = value;
            }
        }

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
