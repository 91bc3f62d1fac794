/*
 * Groups the text used by the document-bag list view into nested static classes for registry keys,
 * log labels, error prompts and titles. Each property looks up its text in StringTable on every
 * read, using a dotted key that mirrors its own nesting path. The class path and the key therefore
 * have to be renamed together.
 */
namespace SeldeNor.Utility
{
    /// <summary>
    /// 档案袋列表（CO_DocumentBagList2View）的文字：注册表键、日志、出错提示与标题
    /// </summary>
    public static class Coordinator
    {
        /// <summary>
        /// 注册表键
        /// </summary>
        public static class RJReg
        {
            public static class CO_DocumentBagList2View
            {
                /// <summary>
                /// Each read calls StringTable.Get again; nothing is cached in this class.
                /// </summary>
                public static string ViewType { get { return StringTable.Get("Coordinator.RJReg.CO_DocumentBagList2View.ViewType"); } }

                public static string IndexTemplateName { get { return StringTable.Get("Coordinator.RJReg.CO_DocumentBagList2View.IndexTemplateName"); } }

                public static string ViewHeadName { get { return StringTable.Get("Coordinator.RJReg.CO_DocumentBagList2View.ViewHeadName"); } }
            }
        }

        /// <summary>
        /// 日志的模块、类别与位置
        /// </summary>
        public static class RJLog
        {
            /// <summary>
            /// A nested class named System could not declare a member also named System, because
            /// members may not share their enclosing type's name. This instance field keeps the
            /// RJLog.System.System and RJLog.System.Control access paths instead.
            /// </summary>
            public static readonly LogSystem System = new LogSystem();

            public sealed class LogSystem
            {
                public string System { get { return StringTable.Get("Coordinator.RJLog.System.System"); } }

                public string Control { get { return StringTable.Get("Coordinator.RJLog.System.Control"); } }
            }

            /// <summary>
            /// This class is separate from the Control property on RJLog.System: it holds per-view
            /// log labels under keys beginning with Coordinator.RJLog.Control.
            /// </summary>
            public static class Control
            {
                public static class CO_DocumentBagList2View
                {
                    public static string WListView { get { return StringTable.Get("Coordinator.RJLog.Control.CO_DocumentBagList2View.WListView"); } }

                    public static string WLargeIcon { get { return StringTable.Get("Coordinator.RJLog.Control.CO_DocumentBagList2View.WLargeIcon"); } }
                }
            }
        }

        /// <summary>
        /// 出错提示
        /// </summary>
        public static class RJError
        {
            /// <summary>
            /// Each key here is Coordinator.RJError.Content followed by the property name; for
            /// example, Show reads "Coordinator.RJError.Content.Show".
            /// </summary>
            public static class Content
            {
                public static string SetIndexView { get { return StringTable.Get("Coordinator.RJError.Content.SetIndexView"); } }

                public static string Show { get { return StringTable.Get("Coordinator.RJError.Content.Show"); } }

                public static string ShowLargeIcon { get { return StringTable.Get("Coordinator.RJError.Content.ShowLargeIcon"); } }
            }
        }

        /// <summary>
        /// 列表标题与显示文字
        /// </summary>
        public static class RJResult
        {
            public static class Document
            {
                public static class List
                {
                    public static string Title { get { return StringTable.Get("Coordinator.RJResult.Document.List.Title"); } }

                    public static string LargeIconTitle { get { return StringTable.Get("Coordinator.RJResult.Document.List.LargeIconTitle"); } }

                    public static string IndexTitle { get { return StringTable.Get("Coordinator.RJResult.Document.List.IndexTitle"); } }

                    public static string IndexTitleEnd { get { return StringTable.Get("Coordinator.RJResult.Document.List.IndexTitleEnd"); } }

                    public static string AuditOutDoc { get { return StringTable.Get("Coordinator.RJResult.Document.List.AuditOutDoc"); } }
                }
            }
        }
    }
}
