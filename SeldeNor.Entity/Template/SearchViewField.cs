/*
 * Plain holder of a field name, its display position and visibility flag.
 */
namespace SeldeNor.Entity.Template
{
    public class SearchViewField
    {
        public string FieldName;
        public int FieldViewIndex;
        public bool IsView;

        public SearchViewField()
        {
            ;
        }
    }
}
