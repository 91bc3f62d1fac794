/*
 * Holds one record with an int id, a typename, a description and a create-date string. Each
 * property reads or writes its private field directly, so null or empty names are accepted, and id
 * starts at 0 until set.
 */
namespace LaJiFenLei
{
    public class ModelProviderType
    {
        private string CREATEDATE;
        private string DESCRIPTION;
        private int id;
        private string typename;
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
        public string Typename
        {
            get
            {
                return this.typename;
            }
            set
            {
                this.typename = value;
            }
        }
    };

}
