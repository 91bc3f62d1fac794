namespace SeldeNor.Entity.FolderAndDocument
{
    public enum enmDocumentType
    {
        eTXT,
        eDOC,
        eXLS,
        ePDF,
        eTIF,
        eJPG,
        eBMP,
        eGIF,
        eRAR,
        eDefault = 9
    }
}
