namespace SeldeNor.Entity.FolderAndDocument
{
    public enum enmScheduleType
    {
        eScheduleEvent,
        eScheduleDocument
    }
}
