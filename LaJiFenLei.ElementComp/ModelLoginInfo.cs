/*
 * Holds six string values, EvvenoName, EvvenoPwd, EvvenoEncryptPwd, FirstLoginTimer, IsBuy and
 * Mac, in private fields behind public properties that return and store them unchanged.
 */
namespace LaJiFenLei
{
    public class ModelLoginInfo
    {
        /// <summary>
        /// evvenoEncryptPwd and evvenoPwd are set independently; this class performs no encryption
        /// or comparison, so whatever text each setter receives is what its getter returns.
        /// </summary>
        private string evvenoEncryptPwd;
        private string evvenoName;
        private string evvenoPwd;
        /// <summary>
        /// firstLoginTimer is a string, so no time parsing or format check is done here.
        /// </summary>
        private string firstLoginTimer;
        /// <summary>
        /// isBuy is a string rather than a bool, so any text, including null or empty, is accepted.
        /// </summary>
        private string isBuy;
        private string mac;

        public string EvvenoEncryptPwd
        {
            get
            {
                return this.evvenoEncryptPwd;
            }
            set
            {
                this.evvenoEncryptPwd = value;
            }
        }

        public string EvvenoName
        {
            get
            {
                return this.evvenoName;
            }
            set
            {
                this.evvenoName = value;
            }
        }

        public string EvvenoPwd
        {
            get
            {
                return this.evvenoPwd;
            }
            set
            {
                this.evvenoPwd = value;
            }
        }

        public string FirstLoginTimer
        {
            get
            {
                return this.firstLoginTimer;
            }
            set
            {
                this.firstLoginTimer = value;
            }
        }

        public string IsBuy
        {
            get
            {
                return this.isBuy;
            }
            set
            {
                this.isBuy = value;
            }
        }

        public string Mac
        {
            get
            {
                return this.mac;
            }
            set
            {
                this.mac = value;
            }
        }
    }
}
