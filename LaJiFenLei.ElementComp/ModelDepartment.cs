/*
 * Holds one record of seven values in private fields behind public properties that store and
 * return values unchanged, with no constructor, defaults or validation beyond the language's null
 * and 0.
 */
namespace LaJiFenLei
{
    public class ModelDepartment
    {
        private string CREATEDATE;
        private string DESCRIPTION;
        private int id;
        /// <summary>
        /// level1id, level2id and level3id are three independent ints; nothing here checks them
        /// against each other or against id, and each reads 0 until set, so an unset level cannot
        /// be told apart from an explicit zero.
        /// </summary>
        private int level1id;
        private int level2id;
        private int level3id;
        /// <summary>
        /// name is the only name field; Name returns it unchanged, so null or empty text stays that
        /// way.
        /// </summary>
        private string name;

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

        public int Level1id
        {
            get
            {
                return this.level1id;
            }
            set
            {
                this.level1id = value;
            }
        }

        public int Level2id
        {
            get
            {
                return this.level2id;
            }
            set
            {
                this.level2id = value;
            }
        }

        public int Level3id
        {
            get
            {
                return this.level3id;
            }
            set
            {
                this.level3id = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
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
