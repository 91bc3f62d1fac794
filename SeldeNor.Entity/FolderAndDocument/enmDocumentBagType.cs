/*
 * Two bag kinds, 0 and 1. Every other member is an alias of one of these values.
 */
namespace SeldeNor.Entity.FolderAndDocument
{
    public enum enmDocumentBagType
    {
        eSystem,
        eUserDefine,
        InternalType = eSystem,
        UserDefine = eUserDefine,
        消息 = eSystem, 公共 = eUserDefine, Regular = eUserDefine
    }
}
