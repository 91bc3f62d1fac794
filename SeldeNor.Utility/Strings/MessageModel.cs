/*
 * Holds one dialog-title text, read from StringTable under "MessageModel.QUE_CLLE_Title" on each
 * access.
 */
namespace SeldeNor.Utility
{
    /// <summary>
    /// 日程列表（CO_DateListView）的提示框标题
    /// </summary>
    public static class MessageModel
    {
        public static string QUE_CLLE_Title { get { return StringTable.Get("MessageModel.QUE_CLLE_Title"); } }
    }
}
