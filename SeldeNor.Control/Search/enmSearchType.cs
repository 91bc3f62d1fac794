namespace SeldeNor.Control.Search
{
    /// <summary>
    /// 检索结果的对象类型：None 为一般的文档检索（即 Document），GSI 为文件夹的常规索引检索
    /// </summary>
    public enum enmSearchType
    {
        None = 0,
        /// <summary>
        /// An alias with value 0, so Document and None compare equal.
        /// </summary>
        Document = None,
        GSI = 1
    }
}
