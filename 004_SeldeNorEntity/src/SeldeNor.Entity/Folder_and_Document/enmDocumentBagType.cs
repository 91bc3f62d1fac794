namespace SeldeNor.Entity.FolderAndDocument
{
    public enum enmDocumentBagType
    {
        eSystem,
        eUserDefine,
        InternalType = eSystem,
        UserDefine = eUserDefine
    }
}
