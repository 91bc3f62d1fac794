/*
 * Three states, 0 to 2. The last member is an alias of eCheckOut.
 */
namespace SeldeNor.Entity.FolderAndDocument
{
    public enum enmDocumentState
    {
        eGeneral,
        eCheckOut,
        eDeleted,
        已签出 = eCheckOut
    }
}
