/*
 * Base for a permission section: keeps a yes/no flag and an overridable ToXML, which returns an
 * empty string here.
 */
namespace SeldeNor.Entity.UserAndGroup
{
    public class RightType
    {
        protected int mHasRigth = 0;

        protected const string strXmlBegin = "<Right>";

        protected const string strXmlEnd = "</Right>";
    
        public virtual string ToXML()
        {
            return "";
        }
    
        public bool HasRigth
        {
            get
            {
                // Only 1 reads as true, and the setter stores just 0 or 1.
                return mHasRigth == 1;
            }
            set
            {
                mHasRigth = value ? 1 : 0;
            }
        }
    }
}
