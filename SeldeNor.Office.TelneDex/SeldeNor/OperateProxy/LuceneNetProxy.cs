namespace SeldeNor.OperateProxy
{
    /// <summary>
    /// 服务以 SeldeNor.OperateProxy.LuceneNet 调用全文索引，交给索引服务的 LuceneNet。
    /// </summary>
    public static class LuceneNet
    {
        /// <summary>
        /// Forwards without change, so callers get the same log-only error handling.
        /// </summary>
        public static void CreateIndexDB() { SeldeNor.Office.TelneDex.LuceneNet.CreateIndexDB(); }

        public static void AutoIndexDocs() { SeldeNor.Office.TelneDex.LuceneNet.AutoIndexDocs(); }

        public static void AutoDeleteFailureIndexDocs() { SeldeNor.Office.TelneDex.LuceneNet.AutoDeleteFailureIndexDocs(); }
    }
}
