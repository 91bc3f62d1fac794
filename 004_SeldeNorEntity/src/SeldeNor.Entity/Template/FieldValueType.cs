namespace SeldeNor.Entity.Template
{
    public enum enmFieldValueType
    {
        eInt,
        eString,
        eDate,
        eBool
    }
}
