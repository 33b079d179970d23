/*
 * Thin ADO.NET helper over the SqlClient provider factory: it opens connections, builds
 * parameterized commands and runs SQL Server administration statements such as existence checks,
 * default folder lookups, file resizing, creation or attach, and option setup. Each server-level
 * method overwrites the instance's connectionString with a MASTER connection string for the given
 * server, opens a connection through CreateConnection and disposes it before returning. The
 * constructor's value therefore lasts only until the first such call. Multi-batch scripts are
 * split on GO lines and sent one batch at a time over one connection.
 */
using EEVersioning;
using Logger;
using Microsoft.Win32;
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using Utility;

namespace DatabaseCommon
{
    public class Db
    {
        /// <summary>
        /// Created once for the type and shared by all instances; only the SqlClient provider is
        /// used.
        /// </summary>
        private static DbProviderFactory factory = DbProviderFactories.GetFactory("System.Data.SqlClient");

        /// <summary>
        /// Most methods below replace this before connecting, so callers sharing one instance get
        /// the server set by the latest call.
        /// </summary>
        public string connectionString { get; set; }

        /// <summary>
        /// With no argument, falls back to the first connection string in the application
        /// configuration.
        /// </summary>
        public Db(string conn = null)
        {
            connectionString = conn;
            if (conn == null)
            {
                connectionString = System.Configuration.ConfigurationManager.ConnectionStrings[0].ConnectionString;
            }
        }


        /// <summary>
        /// Returns a connection that is already open. The caller owns it and must dispose it; a
        /// failure to open throws.
        /// </summary>
        public DbConnection CreateConnection()
        {
            DbConnection conn = factory.CreateConnection();
            conn.ConnectionString = connectionString;
            conn.Open();
            return conn;
        }

        /// <summary>
        /// parameters is a flat list of name/value pairs that AddParameters reads.
        /// </summary>
        public DbCommand CreateCommand(string sql, DbConnection conn, params string[] parameters)
        {
            DbCommand cmd = factory.CreateCommand();
            cmd.Connection = conn;
            cmd.CommandText = sql;
            AddParameters(cmd, parameters);
            return cmd;
        }

        public void AddParameters(DbCommand command, string[] parameters)
        {
            if (parameters.Length != 0)
            {
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    string key = parameters[i];
                    if (parameters[i + 1] == string.Empty)
                    {
                        parameters[i + 1] = null;
                    }
                    string value = parameters[i + 1] ?? null;
                    DbParameter param = command.CreateParameter();
                    param.ParameterName = key;
                    param.Value = value;
                    command.Parameters.Add(param);
                }
            }
        }

        /// <summary>
        /// Same existence probe as in DBCommon: an unknown name makes db_id NULL, no row matches,
        /// and ExecuteScalar returns null, so the result is false. Connection errors propagate.
        /// </summary>
        internal bool CheckDatabaseExists(string server, string databaseName)
        {
            connectionString = string.Format("Data Source={0};Initial Catalog=MASTER;MultipleActiveResultSets=true;Integrated Security=True;Connection Timeout=60", server);

            using (DbConnection connection = CreateConnection())
            {
                string commandText = "SELECT PHYSICAL_NAME AS FileName FROM SYS.MASTER_FILES WHERE file_id=1 AND database_id = (SELECT db_id(@databaseName));";
                string[] parameters = { "@databaseName", databaseName };

                using (DbCommand command = CreateCommand(commandText, connection, parameters))
                {
                    return command.ExecuteScalar() != null;
                }
            }
        }

        /// <summary>
        /// Returns the instance's default data folder as text. A NULL property value comes back as
        /// DBNull, whose ToString gives an empty string.
        /// </summary>
        internal string GetDataFileDir(string dbServer)
        {
            connectionString = string.Format("Data Source={0};Initial Catalog=MASTER;MultipleActiveResultSets=true;Integrated Security=True;Connection Timeout=60", dbServer);

            using (DbConnection connection = CreateConnection())
            {
                string commandText = "SELECT SERVERPROPERTY('InstanceDefaultDataPath') AS 'Data Files';";

                using (DbCommand command = CreateCommand(commandText, connection))
                {
                    return command.ExecuteScalar().ToString();
                }
            }
        }

        internal string GetSQLPortNumber(string dbServer)
        {
            connectionString = string.Format("Data Source={0};Initial Catalog=MASTER;MultipleActiveResultSets=true;Integrated Security=True;Connection Timeout=60", dbServer);

            using (DbConnection connection = CreateConnection())
            {
                string commandText = "SELECT local_tcp_port FROM sys.dm_exec_connections WHERE session_id = @@SPID;";

                using (DbCommand command = CreateCommand(commandText, connection))
                {
                    return command.ExecuteScalar().ToString();
                }
            }
        }

        /// <summary>
        /// The name argument goes into NAME = N'...', which MODIFY FILE reads as the logical file
        /// name. size, max and growth are inserted as written and carry their own units, such as
        /// "10240KB" or "UNLIMITED". Returns true whenever the statement runs; any error is thrown.
        /// </summary>
        internal bool ModifyLogFileSize(string dbServerInfo, string databaseName, string dbLogFilePath, string size, string max, string growth)
        {
            connectionString = string.Format("Data Source={0};Initial Catalog=MASTER;MultipleActiveResultSets=true;Integrated Security=True;Connection Timeout=60", dbServerInfo);
            using (DbConnection conn = CreateConnection())
            {
                string commandText = string.Format(@"ALTER DATABASE [{0}] MODIFY FILE ( NAME = N'{1}', SIZE={2}, MAXSIZE = {3}, FILEGROWTH = {4})", databaseName, dbLogFilePath, size, max, growth);
                using (DbCommand command = CreateCommand(commandText, conn))
                {
                    command.ExecuteNonQuery();
                }
            }
            return true;
        }

        /// <summary>
        /// Same statement as ModifyLogFileSize, applied to the data file's logical name.
        /// </summary>
        internal bool ModifyDataFileSize(string dbServerInfo, string databaseName, string dbFilePath, string size, string max, string growth)
        {
            connectionString = string.Format("Data Source={0};Initial Catalog=MASTER;MultipleActiveResultSets=true;Integrated Security=True;Connection Timeout=60", dbServerInfo);
            using (DbConnection conn = CreateConnection())
            {
                string commandText = string.Format(@"ALTER DATABASE [{0}] MODIFY FILE ( NAME = N'{1}', SIZE={2}, MAXSIZE = {3}, FILEGROWTH = {4})", databaseName, dbFilePath, size, max, growth);
                using (DbCommand command = CreateCommand(commandText, conn))
                {
                    command.ExecuteNonQuery();
                }
            }
            return true;
        }

        /// <summary>
        /// Log-folder counterpart of GetDataFileDir, with the same empty-string result for NULL.
        /// </summary>
        internal string GetLogFileDir(string dbServer)
        {
            connectionString = string.Format("Data Source={0};Initial Catalog=MASTER;MultipleActiveResultSets=true;Integrated Security=True;Connection Timeout=60", dbServer);

            using (DbConnection connection = CreateConnection())
            {
                string commandText = "SELECT SERVERPROPERTY('InstanceDefaultLogPath') AS 'Log Files';";

                using (DbCommand command = CreateCommand(commandText, connection))
                {
                    return command.ExecuteScalar().ToString();
                }
            }
        }

        /// <summary>
        /// GO is a batch separator for client tools, not T-SQL, so the script is split on lines
        /// that hold only GO, in any case and with optional spaces, and each batch runs in order.
        /// Example: "A\nGO\nB" gives "A\n" and "\nB". Blank batches are skipped, and the first
        /// batch that fails throws, so later batches do not run.
        /// </summary>
        internal void AlterDatabase(string commandText, DbConnection connection)
        {
            string[] commands = System.Text.RegularExpressions.Regex.Split(commandText, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            foreach (string sql in commands)
            {
                if (sql.Trim() != string.Empty)
                {
                    using (DbCommand command = CreateCommand(sql, connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Splits the script the same way AlterDatabase does; the catch rethrows unchanged, so a
        /// failing batch stops the rest of the script.
        /// </summary>
        internal void CreateTableAndInsertValues(string commandText, DbConnection connection)
        {
            string[] commands = System.Text.RegularExpressions.Regex.Split(commandText, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            foreach (string sql in commands)
            {
                if (sql.Trim() != "")
                {
                    using (DbCommand command = CreateCommand(sql, connection))
                    {
                        try
                        {
                            command.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The IF DB_ID guard makes the statement do nothing when the name already exists. The data
        /// file starts at 25600KB (25 MB) and grows by 10240KB (10 MB); the log starts at 10240KB
        /// and grows by 5120KB (5 MB); neither is capped. The name is not bracketed, so it must be
        /// a plain identifier like the ones AssignDatabaseName produces.
        /// </summary>
        internal string GetCreateDatabaseCommandText(string databaseName, string dataFilePath, string logFilePath)
        {
            return string.Format(
                "IF DB_ID('{0}') IS NULL \nCREATE DATABASE {0} CONTAINMENT = NONE ON PRIMARY(NAME = N'{0}', FILENAME = '{1}', SIZE = 25600KB, MAXSIZE = UNLIMITED, FILEGROWTH = 10240KB) \nLOG ON \n(NAME = N'{0}_Log', FILENAME = '{2}', SIZE = 10240KB , MAXSIZE = UNLIMITED, FILEGROWTH = 5120KB)",
                databaseName, dataFilePath, logFilePath);
        }

        /// <summary>
        /// Registers existing data and log files under the name instead of creating new ones, with
        /// the same DB_ID guard.
        /// </summary>
        internal string GetCreateDatabaseForAttachCommandText(string databaseName, string dataFilePath, string logFilePath)
        {
            return string.Format("IF DB_ID('{0}') IS NULL CREATE DATABASE {0} ON(FILENAME = '{1}'), (FILENAME = '{2}') FOR ATTACH", databaseName, dataFilePath, logFilePath);
        }

        /// <summary>
        /// Any exception gives false, whether it came from connecting or from the attach itself.
        /// </summary>
        internal bool CreateDatabaseUsingAttachDB(string dbServer, string databaseName, string dataFilePath, string logFilePath)
        {
            connectionString = string.Format("Data Source={0};Initial Catalog=MASTER;Integrated Security=True;Connection Timeout=60", dbServer);
            try
            {
                using (DbConnection connection = CreateConnection())
                {
                    using (DbCommand command = CreateCommand(GetCreateDatabaseForAttachCommandText(databaseName, dataFilePath, logFilePath), connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates the database with new files. If SQL Server refuses with a message containing "it
        /// already exists", it retries as an attach of the same file paths and returns that result.
        /// Any other failure returns false.
        /// </summary>
        internal bool CreateDatabase(string dbServer, string databaseName, string dataFilePath, string logFilePath)
        {
            connectionString = string.Format("Data Source={0};Initial Catalog=MASTER;Integrated Security=True;Connection Timeout=60", dbServer);
            try
            {
                using (DbConnection connection = CreateConnection())
                {
                    using (DbCommand command = CreateCommand(GetCreateDatabaseCommandText(databaseName, dataFilePath, logFilePath), connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("it already exists"))
                {
                    return CreateDatabaseUsingAttachDB(dbServer, databaseName, dataFilePath, logFilePath);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the same LOCAL/REMOTE query as DBCommon.IsRemoteSQLServer, comparing the first 16
        /// characters of the server's machine name and HOST_NAME(). It also leaves connectionString
        /// pointing at this server. Any failure returns false.
        /// </summary>
        public bool IsRemoteSQLServer(string dbServer)
        {
            try
            {
                connectionString = string.Format("Data Source={0};Initial Catalog=MASTER;MultipleActiveResultSets=true;Integrated Security=SSPI;Connection Timeout=60", dbServer);

                using (DbConnection connection = CreateConnection())
                {
                    using (DbCommand command = CreateCommand(@"SELECT IIF(CAST(SERVERPROPERTY('MachineName') AS VARCHAR(16)) = CAST(HOST_NAME() AS VARCHAR(16)), 'LOCAL', 'REMOTE') AS SERVERLOCATION", connection))
                    {
                        return command.ExecuteScalar().ToString() == "REMOTE";
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Applies a fixed list of database options in order, as GO-separated batches over one
        /// MASTER connection. They include compatibility level 120, full-text enabled only when the
        /// instance has it installed, AUTO_CLOSE ON and SIMPLE recovery, with MULTI_USER and
        /// READ_WRITE near the end. A failing batch throws, and the options after it are not
        /// applied.
        /// </summary>
        internal void ConfigureDatabase(string dbServer, string databaseName)
        {
            string commandText =
                string.Format(@"ALTER DATABASE [{0}] SET COMPATIBILITY_LEVEL = 120
                            GO
                            IF(1 = FULLTEXTSERVICEPROPERTY('IsFullTextInstalled'))
                            begin
                            EXEC [{0}].[dbo].[sp_fulltext_database] @action = 'enable'
                            end
                            GO
                            ALTER DATABASE [{0}] SET ANSI_NULL_DEFAULT OFF
                            GO
                            ALTER DATABASE [{0}] SET ANSI_NULLS OFF
                            GO
                            ALTER DATABASE [{0}] SET ANSI_PADDING OFF
                            GO
                            ALTER DATABASE [{0}] SET ANSI_WARNINGS OFF
                            GO
                            ALTER DATABASE [{0}] SET ARITHABORT OFF
                            GO
                            ALTER DATABASE [{0}] SET AUTO_CLOSE ON
                            GO
                            ALTER DATABASE [{0}] SET AUTO_SHRINK OFF
                            GO
                            ALTER DATABASE [{0}] SET AUTO_UPDATE_STATISTICS ON
                            GO
                            ALTER DATABASE [{0}] SET CURSOR_CLOSE_ON_COMMIT OFF
                            GO
                            ALTER DATABASE [{0}] SET CURSOR_DEFAULT  GLOBAL
                            GO
                            ALTER DATABASE [{0}] SET CONCAT_NULL_YIELDS_NULL OFF
                            GO
                            ALTER DATABASE [{0}] SET NUMERIC_ROUNDABORT OFF
                            GO
                            ALTER DATABASE [{0}] SET QUOTED_IDENTIFIER OFF
                            GO
                            ALTER DATABASE [{0}] SET RECURSIVE_TRIGGERS OFF
                            GO
                            ALTER DATABASE [{0}] SET DISABLE_BROKER
                            GO
                            ALTER DATABASE [{0}] SET AUTO_UPDATE_STATISTICS_ASYNC OFF
                            GO
                            ALTER DATABASE [{0}] SET DATE_CORRELATION_OPTIMIZATION OFF
                            GO
                            ALTER DATABASE [{0}] SET TRUSTWORTHY OFF
                            GO
                            ALTER DATABASE [{0}] SET ALLOW_SNAPSHOT_ISOLATION OFF
                            GO
                            ALTER DATABASE [{0}] SET PARAMETERIZATION SIMPLE
                            GO
                            ALTER DATABASE [{0}] SET READ_COMMITTED_SNAPSHOT OFF
                            GO
                            ALTER DATABASE [{0}] SET HONOR_BROKER_PRIORITY OFF
                            GO
                            ALTER DATABASE [{0}] SET RECOVERY SIMPLE
                            GO
                            ALTER DATABASE [{0}] SET  MULTI_USER
                            GO
                            ALTER DATABASE [{0}] SET PAGE_VERIFY CHECKSUM
                            GO
                            ALTER DATABASE [{0}] SET DB_CHAINING OFF
                            GO
                            ALTER DATABASE [{0}] SET FILESTREAM(NON_TRANSACTED_ACCESS = OFF)
                            GO
                            ALTER DATABASE [{0}] SET TARGET_RECOVERY_TIME = 0 SECONDS
                            GO
                            ALTER DATABASE [{0}] SET DELAYED_DURABILITY = DISABLED
                            GO
                            ALTER DATABASE [{0}] SET  READ_WRITE", databaseName);

            // Set after the script is built and before connecting; AlterDatabase then runs every
            // batch on this one opened connection.
            connectionString = string.Format("Data Source={0};Initial Catalog=MASTER;Integrated Security=True;Connection Timeout=60", dbServer);

            using (DbConnection connection = CreateConnection())
            {
                AlterDatabase(commandText, connection);
            }
        }

        /// <summary>
        /// Runs on the caller's connection and leaves it open. Returns true when at least one row
        /// with that name was updated. An empty sqlStringValue is passed on by AddParameters as a
        /// null parameter value.
        /// </summary>
        internal bool UpdateStoredQueryString(string storedQueryName, string sqlStringValue, DbConnection connection)
        {
            bool result = false;
            string sqlString = "UPDATE DBO.[STORED QUERIES] SET SQLStr = @sqlStringValue WHERE NAME = @storedQueryName";
            string[] parameters = { "@sqlStringValue", sqlStringValue, "@storedQueryName", storedQueryName };

            using (DbCommand command = CreateCommand(sqlString, connection, parameters))
            {
                result = command.ExecuteNonQuery() > 0;
            }
            return result;
        }
    }
}
