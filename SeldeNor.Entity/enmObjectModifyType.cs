/*
 * Four change kinds, 0 to 3. eInsert equals eAdd, and ttUpdate and EditDetail equal eModify.
 */
namespace SeldeNor.Entity
{
    public enum enmObjectModifyType
    {
        eAdd,
        eModify,
        eDelete,
        eNone,
        Add = eAdd, Modify = eModify, Delete = eDelete, None = eNone,
        eInsert = eAdd, ttUpdate = eModify, EditDetail = eModify
    }
}
