/*
 * Four value types, 0 to 3. eBool alone has no alias.
 */
namespace SeldeNor.Entity.Template
{
    public enum enmFieldValueType
    {
        eInt,
        eString,
        eDate,
        eBool,
        Int = eInt, strField = eString, DateTimeField = eDate
    }
}
