/*
 * Wraps ImpDataBase to run update statements, queries and report data, and backs up or restores
 * the database by copying its file. Each call builds a fresh ImpDataBase, so no connection or
 * state is held between calls. The single-statement and field-rename overloads funnel into the
 * array overload. Both file operations resolve the live database path through DataBaseFile and
 * report the outcome in a ReturnMessage.
 */
using System;
using System.Data;
using System.IO;
using SeldeNor.OperateImp;

namespace SeldeNor.OperateProxy.DataBase
{
    /// <summary>
    /// 数据库：执行语句、查询、报表，备份与还原数据库文件
    /// </summary>
    public class DataBaseProxy
    {
        /// <summary>
        /// 备份文件夹中数据库文件的名称
        /// </summary>
        private const string BackupFileName = "SeldeNor.mdb";

        public static bool ExecuteUpdateSql(string sql)
        {
            return ExecuteUpdateSql(new string[] { sql });
        }

        /// <summary>
        /// 在一个事务中执行多条语句
        /// </summary>
        public static bool ExecuteUpdateSql(string[] sqls)
        {
            return new ImpDataBase().ExecuteUpdateSql(sqls);
        }

        /// <summary>
        /// 修改索引字段（字段信息表中ID为 fieldId 的字段）的显示名称
        /// </summary>
        public static bool ExecuteUpdateSql(string fieldId, string fieldName)
        {
            // Single quotes in both values are doubled so they stay inside the SQL literals; for
            // example a name a'b is written as 'a''b'.
            return ExecuteUpdateSql("UPDATE 字段信息表 SET 字段名='" + fieldName.Replace("'", "''") + "' WHERE ID='" + fieldId.Replace("'", "''") + "'");
        }

        /// <summary>
        /// 查询，出错时返回 null
        /// </summary>
        public static DataTable SelectTable(string sql)
        {
            return new ImpDataBase().RunSelectDataTable(sql);
        }

        /// <summary>
        /// 报表数据
        /// </summary>
        public static DataTable Report(string sql)
        {
            return SelectTable(sql);
        }

        /// <summary>
        /// 多个查询的报表数据，每个查询一张表
        /// </summary>
        public static DataSet Report(string[] sqls, string[] tableNames)
        {
            return new ImpDataBase().RunSelectDataSet(sqls, tableNames);
        }

        /// <summary>
        /// 把数据库文件复制到备份文件夹中（SeldeNor.mdb）
        /// </summary>
        public static ReturnMessage BackupDataBase(string backupPath)
        {
            ReturnMessage returnMessage = new ReturnMessage();
            try
            {
                Directory.CreateDirectory(backupPath);
                // The copy always uses the fixed name BackupFileName and overwrites any earlier
                // backup in the same folder; CreateDirectory does nothing when the folder already
                // exists.
                File.Copy(DataBaseFile, Path.Combine(backupPath, BackupFileName), true);
                returnMessage.ReturnResult = true;
            }
            catch (Exception ex)
            {
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.OperateProxy", "DataBaseProxy", "BackupDataBase", ex.Message);
                // ReturnResult is not set to true on this path, and the message carries the
                // exception text for display.
                returnMessage.Message = "备份数据库出错：" + ex.Message;
            }
            return returnMessage;
        }

        /// <summary>
        /// 用备份的数据库文件替换现有的数据库
        /// </summary>
        public static ReturnMessage RevertDataBase(string backupFile)
        {
            ReturnMessage returnMessage = new ReturnMessage();
            try
            {
                // Checking first gives a readable message instead of a copy exception, and the
                // live database file is left untouched.
                if (!File.Exists(backupFile))
                {
                    returnMessage.Message = "找不到备份的数据库文件：" + backupFile;
                    return returnMessage;
                }
                File.Copy(backupFile, DataBaseFile, true);
                returnMessage.ReturnResult = true;
            }
            catch (Exception ex)
            {
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.OperateProxy", "DataBaseProxy", "RevertDataBase", ex.Message);
                returnMessage.Message = "还原数据库出错：" + ex.Message;
            }
            return returnMessage;
        }

        /// <summary>
        /// 数据库文件（程序目录下 Data\DataConfig.mdb）
        /// </summary>
        private static string DataBaseFile
        {
            // The path comes from ImpDataBase.BackupDataBase; backslashes are replaced with the
            // platform separator, which changes nothing on Windows.
            get { return new ImpDataBase().BackupDataBase().Replace('\\', Path.DirectorySeparatorChar); }
        }
    }
}
