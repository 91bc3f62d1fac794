namespace SeldeNor.Entity
{
    public enum enmObjectModifyType
    {
        eAdd,
        eModify,
        eDelete,
        eNone
    }
}
