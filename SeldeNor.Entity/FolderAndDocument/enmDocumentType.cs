/*
 * eTXT through eRAR take 0 to 8.
 */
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
        /// <summary>
        /// Pinned to 9, the same value it would get implicitly. eOfficePowerpoint follows as 10 and
        /// eHTML as 11, and eError shares 9.
        /// </summary>
        eDefault = 9,
        eOfficePowerpoint,
        eHTML,
        eOfficeWord = eDOC, eOfficeExcel = eXLS, eText = eTXT, eTIFF = eTIF, eError = eDefault
    }
}
