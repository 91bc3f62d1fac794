/*
 * Runs a SQL string on the supplied connection and returns an int.
 */
using System.Data.Common;

namespace LaJiFenLei
{
    public interface ITrainDAO
    {
        int ExecuteSql(string sql, DbConnection conn);
    }
}
