namespace SeldeNor.Control
{
    /// <summary>
    /// 错误日志的类别
    /// </summary>
    public static class LogType
    {
        /// <summary>
        /// The category name written to the error log for schedule operations.
        /// </summary>
        public const string Schedule = "日程安排";
    }

    /// <summary>
    /// 日程操作的错误编号
    /// </summary>
    public enum __ERRID
    {
        ERR20003 = 20003,
        ERR20005 = 20005
    }
}
