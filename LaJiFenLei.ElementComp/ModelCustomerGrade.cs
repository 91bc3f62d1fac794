/*
 * Holds one record of five values, a grade name, a description, a creation date string, an integer
 * id and a double discount, in private fields behind public properties that store and return
 * values unchanged.
 */
namespace LaJiFenLei
{
    public class ModelCustomerGrade
    {
        private string CREATEDATE;
        private string DESCRIPTION;
        /// <summary>
        /// discount is a double with no range check, so values such as 0.9, 90 or a negative number
        /// are all stored as given; how it is applied is left to callers.
        /// </summary>
        private double discount;
        private string gradename;
        private int id;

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

        public double Discount
        {
            get
            {
                return this.discount;
            }
            set
            {
                this.discount = value;
            }
        }

        public string Gradename
        {
            get
            {
                return this.gradename;
            }
            set
            {
                this.gradename = value;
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
