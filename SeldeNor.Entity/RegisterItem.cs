namespace SeldeNor.Entity
{
    /// <summary>
    /// 注册表中保存的用户选项的项名
    /// </summary>
    public class RegisterItem
    {
        /// <summary>
        /// 文件夹的排序方式（文件夹树的排序菜单写入：CreateDate、FolderName、DoczZhiNeng 或空）
        /// </summary>
        public const string FolderSortType = "SortWay";

        /// <summary>
        /// 文档的排序方式（取值同文件夹）
        /// </summary>
        public const string DocSortType = "DocSortWay";
    }
}
