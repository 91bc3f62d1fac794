/*
 * Tests that derive from this start from a database file with no open connection. The constructor
 * and Dispose both call Reset, so the file is cleared before and after each test instance.
 */
using System;
using System.IO;
using System.Reflection;

namespace SeldeNor.OperateImp.Tests
{
    /// <summary>
    /// 每个测试都用按发布的结构脚本新建的数据库（程序目录下的 Data\DataConfig.mdb）
    /// </summary>
    public abstract class DataBaseTest : IDisposable
    {
        protected readonly ImpDataBase Db = new ImpDataBase();

        protected DataBaseTest() { Reset(); }

        public void Dispose() { Reset(); }

        private static void Reset()
        {
            // The connection is held in a private static field of ImpDataBase, so it is reached
            // through reflection; the `as` cast gives null before any connection has been opened.
            IDisposable con = typeof(ImpDataBase).GetField("con", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) as IDisposable;
            if (con != null) con.Dispose();
            // Disposing the connection first means no open connection is left on the file when it
            // is deleted.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "DataConfig.mdb"));
        }

        /// <summary>
        /// Runs an aggregate query through the same shared connection and converts its scalar
        /// result, for checks no operation class offers, such as counting version rows.
        /// </summary>
        protected int Count(string sql)
        {
            return Convert.ToInt32(Db.ExecuteScalar(sql));
        }
    }
}
