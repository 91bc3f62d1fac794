/*
 * Runs text SQL through OLE DB against the database file Data\DataConfig.mdb under the application
 * base directory, for readers, scalars, tables, data sets and updates. Each query or update method
 * first calls OpenConnection, which lazily creates one static connection shared by all instances
 * and opens it only when it is closed. The method then builds a command, runs it and disposes the
 * command in finally. The connection is never closed and is reused by the next call. Failures are
 * logged through Log.AddLog instead of thrown, and the method returns null, false or the table as
 * far as it was filled, so callers must check results; multi-statement updates share one
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using SeldeNor.Utility;

namespace SeldeNor.OperateImp
{
    /// <summary>
    /// 数据库操作类
    /// Oledb
    /// </summary>
    public class ImpDataBase
    {
        /// <summary>
        /// 数据库连接
        /// </summary>
        private static OleDbConnection con;
        /// <summary>
        /// Built from the application base directory for each instance, but it is only applied when
        /// OpenConnection finds the shared static connection closed, so in practice the instance
        /// whose call first opens that connection decides its connection string.
        /// </summary>
        private string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory , "Data\\DataConfig.mdb")+";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        /// <summary>
        /// 超时时间
        /// </summary>
        private int commandTimeout;

        public string BackupDataBase()
        {
            // Returns only the full path of the database file that connectionString points at;
            // nothing is copied or opened here.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data\\DataConfig.mdb");
        }

        /// <summary>
        /// 执行读取
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public OleDbDataReader ExecuteReader(string sql, OleDbParameter[] parameters)
        {
            OleDbDataReader reader;
            OleDbCommand oleDbCommand = null;          

            try
            {
                // OpenConnection does nothing when the shared connection is already open, so
                // calling it here and again inside CreateCommand simply reuses the same open
                // connection.
                this.OpenConnection();
                oleDbCommand = this.CreateCommand();
                oleDbCommand.CommandText = sql;
                // A null or empty array runs the SQL with no parameters; OLE DB binds parameters
                // by position, so the array order must match the order of the placeholders in the
                // SQL.
                if (parameters != null && parameters.Length > 0)
                {
                    oleDbCommand.Parameters.AddRange(parameters);
                }
                // The reader is returned still attached to the shared connection, and the caller
                // reads from it and closes it.
                reader = oleDbCommand.ExecuteReader();
            }
            catch (Exception ex)
            {
                // On any failure the SQL text and exception message are logged and null is
                // returned, so a caller must null-check before calling Read.
                Log.AddLog("数据库连接", "ExecuteReader错误：" + sql + "-----》" + ex.Message);
                reader = null;
            }
            finally
            {
                if (oleDbCommand != null)
                {
                    oleDbCommand.Dispose();
                }
            }
            return reader;
        }

        /// <summary>
        /// 执行读取
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns></returns>
        public object ExecuteScalar(string sql)
        {
            object result;
            OleDbCommand oleDbCommand = null;

            try
            {
                this.OpenConnection();
                oleDbCommand = this.CreateCommand();
                oleDbCommand.CommandText = sql;                
                // ExecuteScalar yields the first column of the first row; it gives null when there
                // are no rows and DBNull.Value for a NULL column, and this method also returns
                // null on error, so an empty result and a failure look the same to the caller.
                result = oleDbCommand.ExecuteScalar();
            }
            catch (Exception ex)
            {
                Log.AddLog("数据库连接", "ExecuteScalar错误：" + sql + "-----》" + ex.Message);
                result = null;
            }
            finally
            {
                if (oleDbCommand != null)
                {
                    oleDbCommand.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// 执行读取
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public object ExecuteScalar(string sql, OleDbParameter[] parameters)
        {
            object result;
            OleDbCommand oleDbCommand = null;            

            try
            {
                this.OpenConnection();
                oleDbCommand = this.CreateCommand();
                oleDbCommand.CommandText = sql;
                // Same rule as ExecuteReader: parameters are optional and bound by position in
                // array order.
                if (parameters != null && parameters.Length > 0)
                {
                    oleDbCommand.Parameters.AddRange(parameters);
                }
                result = oleDbCommand.ExecuteScalar();
            }
            catch (Exception ex)
            {
                Log.AddLog("数据库连接", "ExecuteScalar错误：" + sql + "-----》" + ex.Message);
                result = null;
            }
            finally
            {
                if (oleDbCommand != null)
                {
                    oleDbCommand.Dispose();
                }
            }
            return result;
        }   

        /// <summary>
        /// 批量执行修改
        /// </summary>
        /// <param name="sqls">SQL语句</param>
        /// <returns>true or false</returns>
        public bool ExecuteUpdateSql(string[] sqls)
        {
            bool result;
            OleDbCommand oleDbCommand = null;
            string currentSql = "";            

            try
            {
                this.OpenConnection();
                oleDbCommand = this.CreateCommand();
                // The transaction is begun on the shared static connection and attached to this
                // one command, which is reused for every statement in the batch.
                oleDbCommand.Transaction = con.BeginTransaction();
                // Statements run strictly in array order; if sqls has three entries and the second
                // throws, the first is rolled back, the third never runs and the method returns
                // false.
                for (int i = 0; i < sqls.Length; i++)
                {
                    currentSql = sqls[i];
                    oleDbCommand.CommandText = currentSql;
                    oleDbCommand.ExecuteNonQuery();                    
                }
                oleDbCommand.Transaction.Commit();
                result = true;
            }
            catch (Exception ex)
            {
                // Transaction is still null when CreateCommand or BeginTransaction failed, so the
                // rollback is only tried when a transaction actually began.
                if (oleDbCommand != null && oleDbCommand.Transaction != null) oleDbCommand.Transaction.Rollback();
                result = false;
                Log.AddLog("SQLHELPER", "-----》" + ex.Message);
            }
            finally
            {
                if (oleDbCommand != null)
                {
                    oleDbCommand.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// 批量执行修改
        /// </summary>
        /// <param name="sqls">SQL语句</param>                
        /// <param name="parameters">参数</param>                
        /// <returns>true or false</returns>
        public bool ExecuteUpdateSql(string[] sqls, OleDbParameter[][] parameters)
        {
            bool result = false;
            OleDbCommand oleDbCommand = null;
            string currentSql = "";            

            try
            {
                this.OpenConnection();
                oleDbCommand = this.CreateCommand();
                // One transaction covers every statement, so the whole batch commits or none of it
                // does.
                oleDbCommand.Transaction = con.BeginTransaction();
                for (int i = 0; i < sqls.Length; i++)
                {
                    currentSql = sqls[i];
                    oleDbCommand.CommandText = currentSql;
                    // Cleared before each statement so the previous statement's parameters are not
                    // sent with the next one.
                    oleDbCommand.Parameters.Clear();                    
                    if (parameters != null && parameters.Length > 0)
                    {
                        // parameters[i] belongs to sqls[i], so a non-null parameters array needs
                        // at least as many entries as sqls; a shorter one throws at the missing
                        // index, which rolls back the batch and returns false.
                        oleDbCommand.Parameters.AddRange(parameters[i]);
                    }
                    oleDbCommand.ExecuteNonQuery();
                }
                oleDbCommand.Transaction.Commit();
                result = true;
            }
            catch (Exception ex)
            {
                if (oleDbCommand != null && oleDbCommand.Transaction != null) oleDbCommand.Transaction.Rollback();
                result = false;
                Log.AddLog("数据库连接", "-----》" + ex.Message);
            }
            finally
            {
                if (oleDbCommand != null)
                {
                    oleDbCommand.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// 执行修改
        /// </summary>
        /// <param name="sql">SQL语句</param>                
        /// <param name="parameters">参数</param>                
        /// <returns>true or false</returns>
        public bool ExecuteUpdateSql(string sql, DbParameter[] parameters)
        {
            bool result = false;
            OleDbCommand oleDbCommand = null;            

            try
            {
                this.OpenConnection();
                oleDbCommand = this.CreateCommand();
                oleDbCommand.CommandText = sql;
                oleDbCommand.Parameters.Clear(); 
                if (parameters != null && parameters.Length > 0)
                {
                    // AddRange on an OLE DB parameter collection accepts only OleDbParameter
                    // objects, so other DbParameter types make it throw and the method returns
                    // false.
                    oleDbCommand.Parameters.AddRange(parameters);
                }
                // The affected-row count is discarded, so true means only that the statement ran
                // without an exception; an UPDATE that matches zero rows still returns true.
                oleDbCommand.ExecuteNonQuery();
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                Log.AddLog("SQLHELPER", "RunSelectDataTable错误" + sql + "-----》" + ex.Message);
            }
            finally
            {
                if (oleDbCommand != null)
                {
                    oleDbCommand.Dispose();
                }
            }
            return result;
        }
      
        /// <summary>
        /// 执行修改
        /// </summary>
        /// <param name="sql">SQL语句</param>                
        /// <param name="parameters">参数</param>
        /// <param name="writeLog">是否记录日志</param>  
        /// <returns>true or false</returns>
        public bool ExecuteUpdateSql(string sql, DbParameter[] parameters,bool writeLog)
        {
            bool result = false;
            OleDbCommand oleDbCommand = null;            

            try
            {
                this.OpenConnection();
                oleDbCommand = this.CreateCommand();
                oleDbCommand.CommandText = sql;
                oleDbCommand.Parameters.Clear();
                if (parameters != null && parameters.Length > 0)
                {
                    oleDbCommand.Parameters.AddRange(parameters);
                }
                oleDbCommand.ExecuteNonQuery();    
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                // With writeLog false a failure is silent but still returns false, so the caller
                // gets the same result either way.
                if (writeLog)
                {
                    Log.AddLog("SQLHELPER", "ExecuteUpdateSql错误：" + sql + "-----》" + ex.Message);
                }
            }
            finally
            {
                if (oleDbCommand != null)
                {
                    oleDbCommand.Dispose();
                }
            }
            return result;
        }
        
        /// <summary>
        /// 打开数据库
        /// </summary>
        private void OpenConnection()
        {
            // The connection is static, so it is created once and then shared by every instance
            // and every method of this class.
            if (con == null)
            {
                con = new OleDbConnection();
            }
            // Only a Closed connection receives the connection string and is opened; an already
            // open connection is reused unchanged.
            if (con.State == ConnectionState.Closed)
            {
                con.ConnectionString = connectionString;
                con.Open();
            }
        }

        /// <summary>
        /// 关闭数据库
        /// </summary>
        private void CloseConnection()
        {
            // Closes the shared connection only when it is open, which affects every instance
            // because the connection is static.
            if (con.State == ConnectionState.Open)
            {
                con.Close();
            }
        }

        /// <summary>
        /// 创建执行SQL语句体
        /// </summary>
        /// <returns></returns>
        private OleDbCommand CreateCommand()
        {
            OleDbCommand oleDbCommand;
            try
            {
                // OpenConnection is called here as well, so CreateCommand always hands out
                // commands bound to an opened shared connection.
                this.OpenConnection();
                oleDbCommand = new OleDbCommand();
                oleDbCommand.Connection = con;
                // commandTimeout is never assigned in this class, so it stays 0, which ADO.NET
                // treats as no time limit.
                oleDbCommand.CommandTimeout = commandTimeout;
                oleDbCommand.CommandType = CommandType.Text;                
            }
            catch (Exception ex)
            {
                Log.AddLog("数据库连接", "-----》" + ex.Message);
                // A null return makes the caller's next assignment to CommandText throw, which the
                // caller's own catch then logs and turns into its null or false result.
                oleDbCommand = null;
            }
            return oleDbCommand;
        }

        /// <summary>
        /// 查询SQL返回Dataset对象
        /// </summary>
        /// <param name="sqls">SQL语句</param>
        /// <param name="tableNames">表名</param>
        /// <returns>DataSet对象</returns>
        public DataSet RunSelectDataSet(string[] sqls, string[] tableNames)
        {
            DataSet dataSet;
            OleDbCommand oleDbCommand = null;
            OleDbDataAdapter oleDbDataAdapter = null;
            string currentSql = "";            
            try
            {
                this.OpenConnection();
                // One adapter and one command are reused for every query; only CommandText changes
                // between iterations.
                oleDbDataAdapter = new OleDbDataAdapter();
                oleDbCommand = new OleDbCommand();
                dataSet = new DataSet();
                for (int i = 0; i < sqls.Length; i++)
                {
                    currentSql = sqls[i];
                    // This command is not made by CreateCommand, so it keeps the default command
                    // timeout rather than commandTimeout.
                    oleDbCommand.Connection = con;
                    oleDbCommand.CommandText = currentSql;
                    oleDbDataAdapter.SelectCommand = oleDbCommand;
                    // Each result is loaded into tableNames[i], so tableNames needs at least as
                    // many entries as sqls; for example sqls of two queries with tableNames
                    // {"A","B"} gives a DataSet with tables A and B, and Fill adds rows to a table
                    // of that name if one already exists.
                    oleDbDataAdapter.Fill(dataSet, tableNames[i]);
                }
            }
            catch (Exception ex)
            {
                // currentSql holds the statement that failed, so the log names the exact query
                // that threw.
                Log.AddLog("数据库连接", "ExecuteDataSet错误：" + currentSql + "-----》" + ex.Message);
                // A failure on any query discards the whole DataSet, including tables that earlier
                // queries had already filled.
                dataSet = null;
            }
            finally
            {
                bool flag = oleDbDataAdapter != null;
                if (flag)
                {
                    oleDbDataAdapter.Dispose();
                }
                flag = (oleDbCommand != null);
                if (flag)
                {
                    oleDbCommand.Dispose();
                }          
            }
            return dataSet;
        }

        /// <summary>
        /// 查询SQL返回DataTable对象
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>DataTable对象</returns>
        public DataTable RunSelectDataTable(string sql)
        {
            DataTable dataTable;
            OleDbCommand oleDbCommand = null;
            OleDbDataAdapter oleDbDataAdapter = null;

            try
            {
                this.OpenConnection();                
                oleDbCommand = this.CreateCommand();
                oleDbCommand.CommandText = sql;
                oleDbDataAdapter = new OleDbDataAdapter();
                oleDbDataAdapter.SelectCommand = oleDbCommand;
                DataTable table = new DataTable();
                // Fill finds the connection already open and leaves it open, so the shared
                // connection stays usable after the adapter is disposed.
                oleDbDataAdapter.Fill(table);                
                dataTable = table;
            }
            catch (Exception ex)
            {
                Log.AddLog("SQLHELPER", "RunSelectDataTable错误" + sql + "-----》" + ex.Message);
                dataTable = null;
            }
            finally
            {
                bool flag = oleDbDataAdapter != null;
                if (flag)
                {
                    oleDbDataAdapter.Dispose();
                }
                flag = (oleDbCommand != null);
                if (flag)
                {
                    oleDbCommand.Dispose();
                }             
            }
            return dataTable;
        }

        /// <summary>
        /// 查询SQL返回DataTable对象
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>DataTable对象</returns>
        public DataTable RunSelectDataTable(string sql, OleDbParameter[] parameters)
        {
            OleDbCommand oleDbCommand = null;
            // The table is created before the try, so unlike the overload without parameters this
            // method never returns null; after a failure the caller gets an empty or partly filled
            // table.
            DataTable table = new DataTable();
            OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter();
            try
            {
                this.OpenConnection();                
                oleDbCommand = new OleDbCommand();
                oleDbCommand.Connection = con;
                oleDbCommand.CommandText = sql;
                if (parameters != null && parameters.Length > 0)
                {
                    // Parameters are optional here too and are bound by position in array order.
                    oleDbCommand.Parameters.Clear(); 
                    oleDbCommand.Parameters.AddRange(parameters);
                }
                oleDbDataAdapter.SelectCommand = oleDbCommand;                
                oleDbDataAdapter.Fill(table);
                
            }
            catch (Exception ex)
            {
                Log.AddLog("SQLHELPER", "RunSelectDataTable错误" + sql + "-----》" + ex.Message);                
            }
            finally
            {
                bool flag = oleDbDataAdapter != null;
                if (flag)
                {
                    oleDbDataAdapter.Dispose();
                    oleDbDataAdapter = null;
                }
                flag = (oleDbCommand != null);
                if (flag)
                {
                    oleDbCommand.Dispose();
                    oleDbCommand = null;
                }
            }
            return table;

        }

        /// <summary>
        /// 执行查询返回DataRead对象
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>DataRead对象</returns>
        public OleDbDataReader RunSelectTable(string sql)
        {
            OleDbDataReader oleDbDataReader;
            OleDbCommand oleDbCommand = null;
            try
            {
                this.OpenConnection();
                oleDbCommand = this.CreateCommand();
                oleDbCommand.CommandText = sql;
                // Works like ExecuteReader without parameters: the open reader is returned on the
                // shared connection, or null after logging if anything fails.
                oleDbDataReader = oleDbCommand.ExecuteReader();
            }
            catch (Exception ex)
            {
                Log.AddLog("SQLHELPER", "RunSelectTable错误" + sql + "-----》" + ex.Message);
                oleDbDataReader = null;
            }
            finally
            {
                bool flag = oleDbCommand != null;
                if (flag)
                {
                    oleDbCommand.Dispose();
                }            
            }
            return oleDbDataReader;
        }
    }

}
