using System.Data;
using SeldeNor.OperateImp;

namespace SeldeNor.OperateProxy.Search
{
    /// <summary>
    /// 检索
    /// </summary>
    public partial class SearchProxy
    {
        /// <summary>
        /// 查询语句 LIKE 中的任意字符串通配符
        /// </summary>
        public static string SearchWildcard
        {
            get { return "%"; }
        }

        /// <summary>
        /// 执行检索语句
        /// </summary>
        public static DataTable Search(string sql)
        {
            return new ImpSearch().Search(sql);
        }

        /// <summary>
        /// 把用户输入的通配符（* 与 ?）换成查询语句的通配符
        /// </summary>
        public static string ReplaceSearchWildcard(string text)
        {
            return text.Replace("*", SearchWildcard).Replace("?", "_");
        }

        /// <summary>
        /// 目录路径作为其下级目录的路径前缀（按原样比较，名称中的 _、% 不作通配符）
        /// </summary>
        public static string SearchWildcard_folder(string folderPath)
        {
            return folderPath.Replace("'", "''") + "\\";
        }
    }
}
