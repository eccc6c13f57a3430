// 替身：本机没有 SQL Server，这个 ADO.NET 提供程序代替 SqlClient，
// 把处理程序写的 T-SQL 交给 SQLite (Mono.Data.Sqlite) 执行，结果全部来自 SQLite。
// 只改写 SQLite 不支持的几处写法：Article_Good+=1、不带 from 的 delete、
// 不带列名的 insert（跳过自增列），以及建库脚本中的 identity(1,1)。
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// 提供程序工厂，在Web.config的DbProviderFactories中注册
    /// </summary>
    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new StandInDataAdapter();
        }
    }

    /// <summary>
    /// 数据适配器，用基类的Fill
    /// </summary>
    public sealed class StandInDataAdapter : DbDataAdapter
    {
    }

    /// <summary>
    /// 连接：Data Source 是数据库文件，Schema 是建库脚本，文件不存在时按脚本创建
    /// </summary>
    public sealed class StandInConnection : DbConnection
    {
        private static readonly object creating = new object();
        internal readonly SqliteConnection Sqlite = new SqliteConnection();
        private string connectionString, file, schema;

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = value };
                file = Expand((string)builder["Data Source"]);
                schema = Expand((string)builder["Schema"]);
                builder.Remove("Schema");
                builder["Data Source"] = file;
                Sqlite.ConnectionString = builder.ConnectionString;
            }
        }

        // 展开 |DataDirectory|（网站的 App_Data）
        private static string Expand(string path)
        {
            return path.Replace("|DataDirectory|", AppDomain.CurrentDomain.GetData("DataDirectory") + "/");
        }

        public override void Open()
        {
            lock (creating)
            {
                bool isNew = !File.Exists(file);
                Sqlite.Open();
                if (isNew)
                {
                    // identity(1,1) 改为 SQLite 的自增主键，编号不重复使用，与 SQL Server 相同
                    string sql = Regex.Replace(File.ReadAllText(schema), @"\bint\s+identity\s*\(\s*1\s*,\s*1\s*\)\s*primary\s+key", "integer primary key autoincrement", RegexOptions.IgnoreCase);
                    using (SqliteCommand command = new SqliteCommand(sql, Sqlite))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        public override void Close()
        {
            Sqlite.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Sqlite.Dispose();
            }
            base.Dispose(disposing);
        }

        public override ConnectionState State
        {
            get { return Sqlite.State; }
        }

        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand { Connection = this };
        }

        public override string Database
        {
            get { return Sqlite.Database; }
        }

        public override string DataSource
        {
            get { return Sqlite.DataSource; }
        }

        public override string ServerVersion
        {
            get { return Sqlite.ServerVersion; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            // This always throws in this stub, unlike SqlConnection.ChangeDatabase, which switches
            // the open connection to the named database.
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // Transactions are not available here: this always throws, while SqlClient returns a
            // SqlTransaction.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// 命令：执行前把 T-SQL 改写成 SQLite 能执行的语句，引号中的文本不改
    /// </summary>
    public sealed class StandInCommand : DbCommand
    {
        private readonly SqliteCommand sqlite = new SqliteCommand();
        private StandInConnection connection;

        public override string CommandText { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (StandInConnection)value; }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Prepared().ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            return Prepared().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Prepared().ExecuteScalar();
        }

        private SqliteCommand Prepared()
        {
            sqlite.Connection = connection.Sqlite;
            // SqlClient sends CommandText unchanged, but this stub rewrites the text every time it
            // runs, passing only the parts outside single-quoted literals to Translate.
            sqlite.CommandText = Regex.Replace(CommandText, "'[^']*'|[^']+", m => m.Value[0] == '\'' ? m.Value : Translate(m.Value));
            return sqlite;
        }

        private string Translate(string sql)
        {
            // Article_Good+=1 改为 Article_Good=Article_Good+1
            sql = Regex.Replace(sql, @"(\w+)\s*\+=", "$1=$1+");
            // delete T where 改为 delete from T where
            sql = Regex.Replace(sql, @"\bdelete(?!\s+from\b)\s+", "delete from ", RegexOptions.IgnoreCase);
            // insert into T values( 在有自增列的表上补出其余列的列名
            return Regex.Replace(sql, @"\binsert\s+into\s+(\w+)\s+values\s*\(", m => InsertColumns(m.Groups[1].Value) ?? m.Value, RegexOptions.IgnoreCase);
        }

        // 表有自增列时返回带其余列名的 insert 开头，否则返回 null
        private string InsertColumns(string table)
        {
            string columns = null;
            bool identity = false;
            using (SqliteCommand command = new SqliteCommand("pragma table_info(" + table + ")", connection.Sqlite))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (Convert.ToInt32(reader["pk"]) > 0 && string.Equals((string)reader["type"], "integer", StringComparison.OrdinalIgnoreCase))
                    {
                        identity = true;
                    }
                    else
                    {
                        columns = columns == null ? (string)reader["name"] : columns + "," + reader["name"];
                    }
                }
            }
            return identity ? "insert into " + table + "(" + columns + ") values(" : null;
        }

        /// <summary>
        /// The timeout is stored but never passed to the SQLite command, whereas SqlCommand raises
        /// a timeout error when a command runs longer than this value, which is 30 seconds by
        /// default.
        /// </summary>
        public override int CommandTimeout { get; set; }

        /// <summary>
        /// CommandType is kept but ignored, so StoredProcedure is not honoured as it is by
        /// SqlCommand, and all text goes through the rewrite above.
        /// </summary>
        public override CommandType CommandType { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return sqlite.Parameters; }
        }

        protected override DbTransaction DbTransaction { get; set; }

        protected override DbParameter CreateDbParameter()
        {
            return sqlite.CreateParameter();
        }

        public override void Cancel()
        {
            sqlite.Cancel();
        }

        /// <summary>
        /// This does nothing here, whereas SqlCommand.Prepare creates a prepared version of the
        /// command on the server.
        /// </summary>
        public override void Prepare()
        {
        }
    }
}
