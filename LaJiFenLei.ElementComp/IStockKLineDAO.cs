/*
 * Has the same single SQL-running member as the stock interface, returning an int.
 */
using System.Data.Common;

namespace LaJiFenLei
{
    public interface IStockKLineDAO
    {
        int ExecuteSql(string sql, DbConnection conn);
    }
}
