namespace SeldeNor.Entity.FolderAndDocument
{
    public enum enmObjectType
    {
        eDocument,
        eDocumentFolder,
        eFolder,
        eDocumentBag,
        eHTMLDocument
    }
}
