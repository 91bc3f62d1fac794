/*
 * Holds one record with an int id, a gradename, a description and a create-date string. Each
 * property reads or writes its private field directly, so null or empty names are accepted, and id
 * starts at 0 until set.
 */
namespace LaJiFenLei
{
    public class ModelProviderGrade
    {
        private string CREATEDATE;
        private string DESCRIPTION;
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
    };

}
