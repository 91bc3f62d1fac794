/*
 * Holds one category record with these fields: an id, a parent category id, a craft id, four level
 * ids, a name, a description, a version and a creation date. Each sits behind a get/set property
 * that stores and returns the field unchanged. Most properties add a trailing 1 to the field name.
 * The four level properties instead use the field name with a capital L, Level1id to Level4id.
 */
namespace LaJiFenLei
{
    /// <summary>
    /// ModelCATEGORYS 的摘要说明。
    /// </summary>
    public class ModelCATEGORYS
    {
        private int CRAFTID;
        private string CREATEDATE;
        private string DESCRIPTION;
        private int ID;
        /// <summary>
        /// The four level ids are independent ints. Nothing here keeps them consistent with each
        /// other or with PARENTCATEGORYID, so a record can hold a parent of 5 while Level1id stays
        /// 0.
        /// </summary>
        private int level1id;
        private int level2id;
        private int level3id;
        private int level4id;
        private string NAME;
        /// <summary>
        /// An int rather than a reference to another ModelCATEGORYS object. Walking up a chain of
        /// categories therefore means looking up each parent id outside this class.
        /// </summary>
        private int PARENTCATEGORYID;
        /// <summary>
        /// Kept as a string, so any text is accepted and this class defines no ordering of
        /// versions.
        /// </summary>
        private string VERSION;
        
        public int CRAFTID1
        {
            get
            {
                return this.CRAFTID;
            }
            set
            {
                this.CRAFTID = value;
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

        public int Level4id
        {
            get
            {
                return this.level4id;
            }
            set
            {
                this.level4id = value;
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

        public int PARENTCATEGORYID1
        {
            get
            {
                return this.PARENTCATEGORYID;
            }
            set
            {
                this.PARENTCATEGORYID = value;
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
    }
}
