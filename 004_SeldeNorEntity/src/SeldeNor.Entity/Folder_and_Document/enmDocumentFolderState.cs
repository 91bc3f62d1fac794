namespace SeldeNor.Entity.FolderAndDocument
{
    public enum enmDocumentState
    {
        eGeneral,
        eCheckOut
    }
}
