/*
 * Declares a single operation that runs a SQL string on the given connection and returns an int.
 */
namespace LaJiFenLei
{
    public interface IAirDAO
    {
        int ExecuteSql(string sql, System.Data.Common.DbConnection conn);
    }
}
