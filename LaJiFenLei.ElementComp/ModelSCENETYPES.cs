/*
 * Holds one record with an int ID, an int Level1id, a name, a description, and create date and
 * version as text. Each property passes its value straight to its private field, with no check
 * that Level1id refers to an existing record or differs from ID. New instances start at 0 for both
 * ints and null for the strings.
 */
namespace LaJiFenLei
{
    public class ModelSCENETYPES
    {
        private string CREATEDATE;
        private string DESCRIPTION;
        private int ID;
        private int level1id;
        private string NAME;
        private string VERSION;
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
        /// <summary>
        /// The property Level1id and its field level1id differ only by case, which C# treats as
        /// distinct identifiers.
        /// </summary>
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
        public string VERSION1
        {
            get
            {
                return this.VERSION;
            }
            set
            {
                this.VERSION = value;
            }
        }
    };

}
