// 代用件：System.Data.OleDb 与 Jet OLE DB 提供程序（Microsoft.Jet.OLEDB.4.0，Access 的 Data\DataConfig.mdb）。
// Mono 不实现 System.Data.OleDb，这里只有程序调用的类型与成员，交给 SQLite（Mono.Data.Sqlite，Debian 的 libsqlite3-0）：
// - 连接串中的 Data Source 按 Jet 的写法取（反斜杠、相对于程序目录），库文件不存在时用同名 .sql 脚本建库；
// - 参数按位置绑定（? 与 @名称 都按出现的先后取参数集合中的下一个），与 Jet 相同；
// - 只把程序实际发出的 Jet 专有 SQL 改成 SQLite 的：Delete * From、Now()、Select Top n、#日期# 常量、多表 Update；
// - 日期文本参数按 Jet 存日期的方式统一成 yyyy-MM-dd HH:mm:ss；
// - 数据库密码（Jet OLEDB:Database Password）不起作用。
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        private string connectionString = "";
        internal SqliteConnection Inner;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { this.ConnectionString = connectionString; }

        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                if (State == ConnectionState.Open)
                    throw new InvalidOperationException("连接已打开时不能更改 ConnectionString。");
                connectionString = value ?? "";
            }
        }

        public ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        /// <summary>连接串中 Data Source 所指的文件（Jet 的相对路径以程序目录为准）</summary>
        public string DataSource
        {
            get
            {
                Match m = Regex.Match(connectionString, @"(?:^|;)\s*Data Source\s*=\s*('[^']*'|""[^""]*""|[^;]*)", RegexOptions.IgnoreCase);
                string path = m.Success ? m.Groups[1].Value.Trim().Trim('\'', '"') : "";
                path = path.Replace('\\', Path.DirectorySeparatorChar);
                return path.Length == 0 || Path.IsPathRooted(path) ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            }
        }

        public void Open()
        {
            if (State == ConnectionState.Open) throw new InvalidOperationException("连接已经打开。");
            string path = DataSource;
            string script = Path.ChangeExtension(path, ".sql");
            bool create = !File.Exists(path);
            if (create && !File.Exists(script)) throw new FileNotFoundException("找不到数据库文件。", path);
            Inner = new SqliteConnection("Data Source=" + path);
            Inner.Open();
            if (create)
            {
                using (SqliteCommand command = new SqliteCommand(File.ReadAllText(script), Inner))
                    command.ExecuteNonQuery();
            }
        }

        public void Close()
        {
            if (Inner != null) Inner.Close();
            Inner = null;
        }

        public void Dispose() { Close(); }

        /// <summary>
        /// A closed connection has no SQLite connection behind it, so this fails with a
        /// NullReferenceException, whereas OleDbConnection throws InvalidOperationException.
        /// </summary>
        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Inner.BeginTransaction());
        }

        /// <summary>数据表清单（TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE）</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable table = new DataTable("Tables");
            using (SqliteDataAdapter adapter = new SqliteDataAdapter("SELECT NULL AS TABLE_CATALOG, NULL AS TABLE_SCHEMA, name AS TABLE_NAME, upper(type) AS TABLE_TYPE FROM sqlite_master WHERE type IN ('table','view') ORDER BY name", Inner))
                adapter.Fill(table);
            return table;
        }
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbTransaction : IDisposable
    {
        internal readonly SqliteTransaction Inner;
        internal OleDbTransaction(SqliteTransaction inner) { Inner = inner; }
        public void Commit() { Inner.Commit(); }
        public void Rollback() { Inner.Rollback(); }
        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }

        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.Object; }
    }

    public sealed class OleDbParameterCollection : IEnumerable
    {
        private readonly List<DbParameter> list = new List<DbParameter>();

        public int Count { get { return list.Count; } }
        public DbParameter this[int index] { get { return list[index]; } }
        public void AddRange(Array values) { foreach (DbParameter p in values) list.Add(p); }
        public void Clear() { list.Clear(); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand() { Parameters = new OleDbParameterCollection(); CommandType = CommandType.Text; }
        public OleDbCommand(string commandText, OleDbConnection connection) : this() { CommandText = commandText; Connection = connection; }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public int CommandTimeout { get; set; }
        /// <summary>
        /// CommandType and CommandTimeout are stored but never read, so the text always runs as
        /// SQL, unlike OleDbCommand, which honours StoredProcedure and TableDirect.
        /// </summary>
        public CommandType CommandType { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = CreateSqliteCommand()) return command.ExecuteNonQuery();
        }

        /// <summary>Jet 的计数与长整型是 32 位，SQLite 给的是 64 位</summary>
        public object ExecuteScalar()
        {
            object value;
            using (SqliteCommand command = CreateSqliteCommand()) value = command.ExecuteScalar();
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue) return (int)(long)value;
            return value;
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(CreateSqliteCommand().ExecuteReader());
        }

        public void Dispose() { }

        internal SqliteCommand CreateSqliteCommand()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader 需要已打开的连接。");
            SqliteCommand command = new SqliteCommand(Connection.Inner);
            if (Transaction != null) command.Transaction = Transaction.Inner;
            int used;
            command.CommandText = JetSql.ToSqlite(CommandText, out used);
            if (used > Parameters.Count) throw new InvalidOperationException("至少一个参数没有被指定值。");
            for (int i = 0; i < used; i++)
                command.Parameters.Add(new SqliteParameter { Value = JetSql.ToSqliteValue(Parameters[i].Value) });
            return command;
        }
    }

    public sealed class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader inner;
        internal OleDbDataReader(SqliteDataReader inner) { this.inner = inner; }

        public bool Read() { return inner.Read(); }
        public object this[string name] { get { return inner[name]; } }
        public void Close() { inner.Close(); }
        public void Dispose() { inner.Dispose(); }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
        {
            SelectCommand = new OleDbCommand(selectCommandText, new OleDbConnection(selectConnectionString));
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet) { return Fill(dataSet, "Table"); }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Run(adapter => adapter.Fill(dataSet, srcTable));
        }

        public int Fill(DataTable dataTable)
        {
            return Run(adapter => adapter.Fill(dataTable));
        }

        /// <summary>与 OleDbDataAdapter 一样：连接未打开时自行打开，填完再关上</summary>
        private int Run(Func<SqliteDataAdapter, int> fill)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool opened = connection.State != ConnectionState.Open;
            if (opened) connection.Open();
            try
            {
                using (SqliteCommand command = SelectCommand.CreateSqliteCommand())
                using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
                    return fill(adapter);
            }
            finally
            {
                if (opened) connection.Close();
            }
        }

        public void Dispose() { }
    }

    /// <summary>把程序发出的 Jet SQL 改成 SQLite 的</summary>
    internal static class JetSql
    {
        // 字符串常量、#日期#、Delete * From、Now()、? 与 @名称 占位符（字符串常量原样保留）
        private static readonly Regex Token = new Regex(@"'(?:[^']|'')*'|#(\d{4}-\d{1,2}-\d{1,2}(?: \d{1,2}:\d{2}(?::\d{2})?)?)#|(\bDelete\s+\*\s+From\b)|(\bNow\s*\(\s*\))|\?|@\w+", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex Top = new Regex(@"^\s*Select\s+Top\s+(\d+)\s", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        private static readonly Regex UpdateJoin = new Regex(@"^\s*Update\s+(\w+)\s+(\w+)\s*,\s*(\w+)\s+(\w+)\s+Set\s+(.+?)\s+Where\s+(.+)$", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);
        private static readonly Regex DateText = new Regex(@"^\d{4}-\d{1,2}-\d{1,2}(?: \d{1,2}:\d{2}(?::\d{2})?)?\s*$", RegexOptions.Compiled);

        /// <summary>Jet 把日期文本存成日期：这里统一成 SQLite 能比较、能读回的 yyyy-MM-dd HH:mm:ss</summary>
        public static object ToSqliteValue(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            string text = value as string;
            if (text != null && DateText.IsMatch(text))
                return DateTime.Parse(text, Globalization.CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss");
            return value;
        }

        /// <summary>
        /// Makes one regex pass that leaves quoted strings untouched, then rewrites a two-table
        /// Update and a leading Top. For example, "Select Top 5 * From T Where A=?;" becomes
        /// "Select * From T Where A=? LIMIT 5" with one parameter counted, and "Update A a, B b Set
        /// a.X=b.Y Where a.K=b.K" becomes "Update A AS a Set X=b.Y From B AS b Where a.K=b.K".
        /// </summary>
        public static string ToSqlite(string sql, out int parameterCount)
        {
            int count = 0;
            string text = Token.Replace(sql ?? "", m =>
            {
                if (m.Value[0] == '\'') return m.Value;
                // A #...# constant becomes quoted text in the same yyyy-MM-dd HH:mm:ss form used
                // for date parameters, so both compare alike against stored values.
                if (m.Groups[1].Success) return "'" + ToSqliteValue(m.Groups[1].Value) + "'";
                if (m.Groups[2].Success) return "Delete From";
                if (m.Groups[3].Success) return "datetime('now','localtime')";
                count++;
                return "?";
            });
            parameterCount = count;
            Match update = UpdateJoin.Match(text);
            if (update.Success)
            {
                // Jet 的多表 Update a, b Set a.X=b.Y Where …：SQLite 写作 Update a Set X=b.Y From b Where …
                string alias = update.Groups[2].Value + ".";
                string[] sets = update.Groups[5].Value.Split(',');
                for (int i = 0; i < sets.Length; i++)
                {
                    sets[i] = sets[i].Trim();
                    if (sets[i].StartsWith(alias, StringComparison.OrdinalIgnoreCase)) sets[i] = sets[i].Substring(alias.Length);
                }
                text = "Update " + update.Groups[1].Value + " AS " + update.Groups[2].Value + " Set " + string.Join(",", sets)
                    + " From " + update.Groups[3].Value + " AS " + update.Groups[4].Value + " Where " + update.Groups[6].Value;
            }
            Match top = Top.Match(text);
            if (top.Success)
                text = "Select " + text.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
            return text;
        }
    }
}
