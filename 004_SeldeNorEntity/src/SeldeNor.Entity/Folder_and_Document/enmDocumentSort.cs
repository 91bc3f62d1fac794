namespace SeldeNor.Entity.FolderAndDocument
{
    public enum enmFolderSort
    {
        eNone,
        eCreateDate,
        eFolderName,
        eFolderNameZhiNeng
    }
}
