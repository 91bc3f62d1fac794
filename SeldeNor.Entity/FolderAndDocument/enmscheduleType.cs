/*
 * Two schedule kinds, 0 and 1, each with one alias.
 */
namespace SeldeNor.Entity.FolderAndDocument
{
    public enum enmScheduleType
    {
        eScheduleEvent,
        eScheduleDocument,
        Document = eScheduleDocument, 提醒 = eScheduleEvent
    }
}
