/*
 * Runs SQL text against the database named by the "Cube" connection string entry, using whichever
 * ADO.NET provider that entry names, and opens a new connection for each call that is disposed
 * when the call ends.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Cube.DAL
{
    /// <summary>
    /// 数据库访问类，连接字符串和数据提供程序由Web.config的Cube指定
    /// </summary>
    public static class DBHelper
    {
        private static readonly ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["Cube"];
        /// <summary>
        /// Both fields are set once, when the class is first used; if the "Cube" entry is missing,
        /// this line throws and type initialization fails.
        /// </summary>
        private static readonly DbProviderFactory factory = DbProviderFactories.GetFactory(setting.ProviderName);

        // 创建命令，连接未打开
        private static DbCommand CreateCommand(string sql)
        {
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = setting.ConnectionString;
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            return command;
        }

        /// <summary>
        /// 查询，返回结果表
        /// </summary>
        public static DataTable GetTable(string sql)
        {
            DbCommand command = CreateCommand(sql);
            using (command.Connection)
            {
                DbDataAdapter adapter = factory.CreateDataAdapter();
                adapter.SelectCommand = command;
                DataTable table = new DataTable();
                // Fill opens the closed connection itself and closes it afterwards, so no Open
                // call is needed here.
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// 增删改，影响了至少一行时返回true
        /// </summary>
        public static bool InsertOrDeleteOrUpdate(string sql)
        {
            DbCommand command = CreateCommand(sql);
            using (command.Connection)
            {
                // ExecuteNonQuery needs a connection that is already open, unlike Fill above.
                command.Connection.Open();
                return command.ExecuteNonQuery() > 0;
            }
        }
    }
}
