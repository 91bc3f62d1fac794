namespace SeldeNor.Entity.UserAndGroup
{
    public class RightType
    {
        protected int mHasRigth = 0;
    
        public virtual string ToXML()
        {
            return "";
        }
    
        public bool HasRigth
        {
            get
            {
                return mHasRigth == 1;
            }
            set
            {
                mHasRigth = value ? 1 : 0;
            }
        }
    }
}
