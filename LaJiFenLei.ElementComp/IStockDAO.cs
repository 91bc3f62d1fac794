/*
 * Runs a SQL string on the given connection and returns an int.
 */
using System.Data.Common;

namespace LaJiFenLei
{
    public interface IStockDAO
    {
        int ExecuteSql(string sql, DbConnection conn);
    }
}
