/*
 * Four sort keys, 0 to 3. Aliases match by value, not name: ByUpdate and SortByDate equal
 * eCreateDate (1), while ByCreate and SortByState equal eFolderNameZhiNeng (3).
 */
namespace SeldeNor.Entity.FolderAndDocument
{
    public enum enmFolderSort
    {
        eNone,
        eCreateDate,
        eFolderName,
        eFolderNameZhiNeng,
        Default = eNone, ByName = eFolderName, ByUpdate = eCreateDate, ByCreate = eFolderNameZhiNeng,
        SortByType = eNone, SortByName = eFolderName, SortByDate = eCreateDate, SortByState = eFolderNameZhiNeng
    }
}
