namespace SeldeNor.Entity.Query
{
    /// <summary>
    /// 文档列表的列名：列表各列（ColumnHeader.Name）按这些名称填入文档的对应属性
    /// </summary>
    public static class TableField
    {
        /// <summary>
        /// These values must match the column names exactly. Renaming one breaks the match for
        /// columns already named this way.
        /// </summary>
        public const string TITLE = "Title";

        public const string DOCUMENTTYPE = "DocumentType";

        public const string FILETYPE = "FileType";

        public const string CREATEDATE = "CreateDate";

        public const string SIZE = "Size";
    }
}
