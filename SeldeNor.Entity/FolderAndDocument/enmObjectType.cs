/*
 * Five object kinds, 0 to 4. The remaining members are aliases of eDocument, eDocumentFolder,
 * eFolder or eDocumentBag. eHTMLDocument has none.
 */
namespace SeldeNor.Entity.FolderAndDocument
{
    public enum enmObjectType
    {
        eDocument,
        eDocumentFolder,
        eFolder,
        eDocumentBag,
        eHTMLDocument,
        /// <summary>
        /// Document and File equal eDocumentFolder (1), not eDocument (0). Code comparing against
        /// these names gets 1.
        /// </summary>
        Folder = eFolder, enmFolder = eFolder, wDirFil = eFolder, Document = eDocumentFolder,
        Documents = eDocumentFolder, File = eDocumentFolder, wFile = eDocumentFolder,
        Account = eFolder, Patient = eDocumentFolder, Disk = eDocumentFolder, Source = eDocumentFolder, DocFolder = eDocumentFolder, 文档 = eDocumentFolder,
        otDocument = eDocument, FileDocument = eDocument, SignDocument = eDocument, DocBag = eDocumentBag
    }
}
