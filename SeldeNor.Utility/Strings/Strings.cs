/*
 * Three read-only properties, each looking up a fixed dotted key in StringTable on every read, so
 * a missing entry yields an empty string rather than an error.
 */
namespace SeldeNor.Utility
{
    /// <summary>
    /// 文件夹属性窗体（FRM_FolderProperty）的文字
    /// </summary>
    public static class Strings
    {
        public static string FolderPropertyText { get { return StringTable.Get("Strings.FolderPropertyText"); } }

        public static string OperateFailedText { get { return StringTable.Get("Strings.OperateFailedText"); } }

        public static string OperateObjectIndexTemplateFailedText { get { return StringTable.Get("Strings.OperateObjectIndexTemplateFailedText"); } }
    }
}
