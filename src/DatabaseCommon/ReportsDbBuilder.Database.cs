/*
 * Manages the SQL Server side of the reports database. It creates the database through the shared
 * `db` helper against the server's master catalog, then applies database options and builds the
 * tables. It also checks whether a database exists and drops it, renames a database by backing it
 * up under new logical file names and recording the change in the project's XML settings, and
 * restores a database from a `.DB` backup file. Most methods open their own integrated-security
 * connections built from `_dbServerInfo`. `CreateDatabase` and `CreateReportsDbTables`, however,
 * overwrite `db.connectionString`, so the helper's target depends on which of them ran last.
 * Restores and some cleanup run as background tasks after a synchronous drop.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        /// <summary>
        /// Returns true only when creation, configuration and table building all succeed. Failures
        /// are sorted by exception message text: "it already exists" switches to attaching the
        /// existing files, a 128-character name error shows a dialog and returns false, and any
        /// other message shows the server-connection dialog and returns false.
        /// </summary>
        public bool CreateDatabase()
        {
            // The new database does not exist yet, so the helper is pointed at master; this
            // replaces whatever connection string `db` held before.
            db.connectionString = string.Format("Data Source={0};Initial Catalog=MASTER;Integrated Security=True;Connection Timeout=60", _dbServerInfo);

            try
            {
                using (DbConnection conn = db.CreateConnection())
                {
                    using (DbCommand command = db.CreateCommand(db.GetCreateDatabaseCommandText(_databaseName, _dbFilePath, _dbLogFilePath), conn))
                    {
                        command.ExecuteNonQuery();
                    }

                    // Runs on the master connection; each `ALTER DATABASE` statement names the
                    // database explicitly, so it need not be the current catalog.
                    ConfigureDatabase(conn);
                    // Sets `db.connectionString` from `CreateConnectionString()` and opens a
                    // separate connection for the table scripts.
                    CreateReportsDbTables();
                }
            }
            catch (Exception e)
            {
                // A message containing neither phrase falls through to the generic
                // connection-failure dialog below.
                if (e.Message.Contains("it already exists"))
                {
                    // The attach result is returned as is, so options and tables are not applied
                    // on this path.
                    return db.CreateDatabaseUsingAttachDB(_dbServerInfo, _databaseName, _dbFilePath, _dbLogFilePath);
                }
                if (e.Message.Contains("Maximum length is 128"))
                {
                    MessageBox.Show("Unable to create database. Database name is too long. \nMaximum database name length is 128.", "Economics Reporter",
                                     MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                string.Format("Unable to connect to the database server: {0}\n\n Please check if server exists.", _dbServerInfo);
                MessageBox.Show("Unable to connect to database server: " + _dbServerInfo,
                                    "Economics Reporter", MessageBoxButton.OK, MessageBoxImage.Error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares the server's machine name with the client host name, both cut to 16 characters,
        /// and reports remote only when they differ. Any exception, such as an unreachable server,
        /// returns false, so a failure reads the same as a local server.
        /// </summary>
        public static Boolean IsRemoteSQLServer(string dbServer)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(string.Format("Data Source={0};Initial Catalog=MASTER;MultipleActiveResultSets=true;Integrated Security=SSPI;Connection Timeout=60", dbServer)))
                {
                    conn.Open();
                    using (SqlCommand command = new SqlCommand("SELECT IIF(CAST(SERVERPROPERTY('MachineName') AS VARCHAR(16)) = CAST(HOST_NAME() AS VARCHAR(16)), 'LOCAL', 'REMOTE') AS SERVERLOCATION", conn))
                    {
                        // For example, if both names truncate to the same 16 characters the query
                        // yields 'LOCAL' and this returns false.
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
        /// Looks up the primary data file (`file_id` 1) of the named database; a null result means
        /// no such database and nothing is done. Otherwise it clears the backup history, forces
        /// single-user mode while rolling back open transactions, and drops the database.
        /// Exceptions reach the caller.
        /// </summary>
        public void DropDatabase(string server, string databaseName)
        {
            string conString = string.Format("Data Source={0};Initial Catalog=MASTER;MultipleActiveResultSets=true;Integrated Security=SSPI;Connection Timeout=60", server);
            try
            {
                using (SqlConnection conn = new SqlConnection(conString))
                {
                    conn.Open();
                    using (SqlCommand command = new SqlCommand("SELECT PHYSICAL_NAME AS FileName FROM SYS.MASTER_FILES WHERE file_id=1 AND database_id = (SELECT db_id(@databaseName));", conn))
                    {
                        command.Parameters.Add(new SqlParameter("@databaseName", databaseName));
                        if (command.ExecuteScalar() != null)
                        {
                            // The same command is reused, so the `@databaseName` parameter added
                            // above stays bound for this statement.
                            command.CommandText = "EXEC msdb.dbo.sp_delete_database_backuphistory @database_name = @databaseName";
                            command.ExecuteNonQuery();

                            // A database name cannot be passed as a parameter here, so it is
                            // spliced in as a double-quoted identifier with embedded quotes
                            // doubled; for example, a"b becomes "a""b".
                            command.CommandText = string.Format("ALTER DATABASE \"{0}\" SET SINGLE_USER WITH ROLLBACK IMMEDIATE; DROP DATABASE \"{0}\";", databaseName.Replace("\"", "\"\""));
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception)
            { throw; }
        }

        /// <summary>
        /// Temporarily renames the logical data and log file names to `newDatabaseName`, writes a
        /// full backup, then renames them back. Restoring that backup therefore yields files whose
        /// logical names match the new name. Returns null if any SQL step throws, leaving the XML
        /// settings untouched. Otherwise it records the new name and file names in the project's
        /// `DbInfo` and returns `fileName`.
        /// </summary>
        public virtual string BackupDatabase(string databaseName, string newDatabaseName, string fileName)
        {
            using (SqlConnection connection = new SqlConnection(String.Format("Data Source={0};Initial Catalog={1};Integrated Security=True;Connection Timeout=60", _dbServerInfo, databaseName)))
            {
                try
                {
                    connection.Open();

                    //Rename logical names
                    SqlCommand command = connection.CreateCommand();
                    // Expects the logical data file to carry the database name and the log file
                    // that name plus _LOG; `RestoreDatabase` uses the same convention in its
                    // `MOVE` clauses. Doubling "]" keeps names valid inside square brackets.
                    command.CommandText = String.Format("USE MASTER ALTER DATABASE [{0}] MODIFY FILE(NAME = [{0}], NEWNAME = [{1}])", databaseName.Replace("]", "]]"), newDatabaseName.Replace("]", "]]"));
                    command.ExecuteNonQuery();
                    command.CommandText = String.Format("ALTER DATABASE [{0}] MODIFY FILE(NAME = [{0}_LOG], NEWNAME = [{1}_LOG])", databaseName.Replace("]", "]]"), newDatabaseName.Replace("]", "]]"));
                    command.ExecuteNonQuery();

                    // The backup file is named after `newDatabaseName`, not `fileName`, so a later
                    // `RestoreDatabase` must be given the new name to find '<data dir>\<new
                    // name>.DB'. `WITH FORMAT` overwrites any existing media at that path.
                    command.CommandText = String.Format("BACKUP DATABASE [{0}] TO DISK = '{1}\\{2}.DB' WITH FORMAT,MEDIANAME = '{2}',NAME = '{2}';", databaseName.Replace("]", "]]"), GetDataFileDir().Replace("'", "''"), newDatabaseName.Replace("'", "''"));
                    command.ExecuteNonQuery();

                    //Rename logical names back
                    command.CommandText = String.Format("USE MASTER ALTER DATABASE [{0}] MODIFY FILE(NAME = [{1}], NEWNAME = [{0}])", databaseName.Replace("]", "]]"), newDatabaseName.Replace("]", "]]"));
                    command.ExecuteNonQuery();
                    command.CommandText = String.Format("ALTER DATABASE [{0}] MODIFY FILE(NAME = [{1}_LOG], NEWNAME = [{0}_LOG])", databaseName.Replace("]", "]]"), newDatabaseName.Replace("]", "]]"));
                    command.ExecuteNonQuery();
                    connection.Close();
                }
                catch (Exception)
                {
                    // A failure partway leaves any renames that already ran in place; the null
                    // return makes `RenameDatabase` stop before dropping anything.
                    if (connection != null)
                        connection.Dispose();
                    return null;
                }
            }

            // Only reached after a successful backup. The log entry is `fileName` plus _LOG; for
            // example, a GUID name "ABC" is stored as "ABC_LOG".
            DbInfo newDbInfo = new DbInfo(ProjectPath);
            newDbInfo.ReplaceValueInXML("Name", newDatabaseName, "Database");
            newDbInfo.ReplaceValueInXML("DataFileName", fileName, "Database");
            newDbInfo.ReplaceValueInXML("LogFileName", fileName + "_LOG", "Database");

            return fileName;
        }

        /// <summary>
        /// A missing file is a no-op, so calling this twice is harmless.
        /// </summary>
        protected virtual void DeleteBackup(string filePath)
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }

        /// <summary>
        /// Any existing database of that name is dropped synchronously on the calling thread;
        /// `CheckDatabaseExists` may itself drop an invalid one first. The restore then runs on a
        /// task, and its exceptions surface through the returned `Task`.
        /// </summary>
        public virtual Task RestoreDatabase(string databaseName, string fileName)
        {
            if (CheckDatabaseExists(_dbServerInfo, databaseName))
            {
                this.DropDatabase(_dbServerInfo, databaseName);
            }
            return Task.Factory.StartNew(() =>
            {
                using (SqlConnection connection = new SqlConnection(String.Format("Data Source={0};Initial Catalog=MASTER;Integrated Security=True;Connection Timeout=60", _dbServerInfo)))
                {
                    try
                    {
                        connection.Open();
                        SqlCommand command = connection.CreateCommand();
                        // {2} is the backup path without extension, built from `databaseName`; {1}
                        // and {4} are the target data and log paths built from `fileName`; {0} is
                        // the logical name expected inside the backup. For example, `databaseName`
                        // "Sales" and `fileName` "F1" read <data dir>\Sales.DB, move "Sales" to
                        // <data dir>\F1.MDF and "Sales_LOG" to <log dir>\F1_LOG.LDF. `REPLACE`
                        // overwrites existing files, and `STATS = 10` reports progress every ten
                        // percent.
                        command.CommandText = String.Format(@"RESTORE DATABASE [{3}] FROM DISK = '{2}.DB'
                            WITH MOVE '{0}' TO '{1}.MDF', MOVE '{0}_LOG' TO '{4}_LOG.LDF', RECOVERY, REPLACE, STATS = 10;",
                                                            databaseName.Replace("'", "''"), Path.Combine(GetDataFileDir(), fileName).Replace("'", "''"),
                                                            Path.Combine(GetDataFileDir(), databaseName).Replace("'", "''"),
                                                            databaseName.Replace("]", "]]"), Path.Combine(GetLogFileDir(), fileName).Replace("'", "''"));
                        command.ExecuteNonQuery();
                        connection.Close();
                    }
                    catch (Exception)
                    {
                        if (connection != null)
                            connection.Dispose();
                        throw;
                    }
                }
            });
        }

        /// <summary>
        /// Returns true only if the database has a primary file and `CheckIfDatabaseValid` accepts
        /// that file's physical path. When the path is rejected, the database is dropped and false
        /// returned. Any exception, including one from that drop, also yields false.
        /// </summary>
        public virtual bool CheckDatabaseExists(string server, string databaseName)
        {
            string conString = string.Format("Data Source={0};Initial Catalog=MASTER;MultipleActiveResultSets=true;Integrated Security=SSPI;Connection Timeout=60", server);
            try
            {
                using (SqlConnection conn = new SqlConnection(conString))
                {
                    conn.Open();
                    using (SqlCommand command = new SqlCommand("SELECT PHYSICAL_NAME AS FileName FROM SYS.MASTER_FILES WHERE file_id=1 AND database_id = (SELECT db_id(@databaseName));", conn))
                    {
                        command.Parameters.Add(new SqlParameter("@databaseName", databaseName));
                        object physicalFilename = command.ExecuteScalar();

                        if (physicalFilename != null)
                        {
                            if (!CheckIfDatabaseValid(physicalFilename.ToString()))
                            {
                                DropDatabase(server, databaseName);
                                return false;
                            }
                            else
                                return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception)
            { }
            return false;
        }

        /// <summary>
        /// Reads `BuildNumber` from the `Xref_Version` row matching the filter. When there is no
        /// row, `ExecuteScalar` returns null and `ToString` throws; that exception, like connection
        /// failures or a missing table, is caught and the method returns null.
        /// </summary>
        public string CheckDbBuildNumber(string server, string databaseName)
        {
            string conString = string.Format("Data Source={0};Initial Catalog={1};MultipleActiveResultSets=true;Integrated Security=SSPI;Connection Timeout=60", server, databaseName);
            try
            {
                using (SqlConnection conn = new SqlConnection(conString))
                {
                    conn.Open();
                    using (SqlCommand command = new SqlCommand("SELECT BuildNumber FROM  Xref_Version WHERE Allowed=49", conn))
                    {
                        return command.ExecuteScalar().ToString();
                    }
                }
            }
            catch (Exception)
            { }

            return null;
        }

        /// <summary>
        /// Log files of restored databases are placed here; the default is the project folder.
        /// </summary>
        protected virtual string GetLogFileDir()
        {
            return ProjectPath;
        }

        /// <summary>
        /// Backups are written to and read from this folder, and restored data files are placed
        /// here.
        /// </summary>
        protected virtual string GetDataFileDir()
        {
            return ProjectPath;
        }

        /// <summary>
        /// Repoints the shared helper at `CreateConnectionString()` and builds every table group
        /// over one connection, in the order shown.
        /// </summary>
        public void CreateReportsDbTables()
        {
            db.connectionString = CreateConnectionString();
            using (DbConnection connection = db.CreateConnection())
            {
                CreateXRefTables(connection);
                CreateProjTables(connection);
                CreateStoredQueriesTable(connection);
                CreateStoredReportTable(connection);
                CreateDashboardTables(connection);
            }
        }

        /// <summary>
        /// Builds one script of `ALTER DATABASE` statements separated by GO lines, with the name
        /// bracket-escaped, and passes it whole to `db.AlterDatabase`. Among other settings it sets
        /// compatibility level 120, simple recovery and `AUTO_CLOSE` on, and it enables full-text
        /// only when the service reports it installed.
        /// </summary>
        public void ConfigureDatabase(DbConnection connection)
        {
            string commandText = string.Format(@"ALTER DATABASE [{0}] SET COMPATIBILITY_LEVEL = 120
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
                            ALTER DATABASE [{0}] SET  READ_WRITE", _databaseName.Replace("]", "]]"));

            db.AlterDatabase(commandText, connection);
        }

        /// <summary>
        /// Produces an upper-case 36-character GUID string with hyphens; `RenameDatabase` uses it
        /// as the backup file name recorded in the settings.
        /// </summary>
        public static string GetNewNameFromGUID()
        {
            return Guid.NewGuid().ToString().Trim().ToUpper();
        }

        /// <summary>
        /// Static, so it reads the `Server` value from the shared `_dbInfo` settings rather than
        /// from an instance.
        /// </summary>
        public static string GetServerInfo()
        {
            return _dbInfo.GetValueFromXML("Server", "Database");
        }

        /// <summary>
        /// Drops the current database only if `CheckDatabaseExists` finds it valid. For a remote
        /// server, the drop and the deletion of its `.DB` file run on a task that is not awaited,
        /// so the caller continues at once and errors there are not reported to it. For a local
        /// server the drop is synchronous and the `.DB` file is kept.
        /// </summary>
        public virtual void CleanLastDatabaseConnectionIfExists(bool bIsNewServerRemote)
        {
            if (CheckDatabaseExists(_dbServerInfo, _databaseName))
            {
                if (bIsNewServerRemote)
                {
                    Task.Factory.StartNew(() =>
                    {
                        DropDatabase(_dbServerInfo, _databaseName);
                        string dbFilePath = Path.Combine(GetDataFileDir(), _databaseName + ".DB");
                        if (File.Exists(dbFilePath))
                            File.Delete(dbFilePath);
                    });
                }
                else
                {
                    this.DropDatabase(_dbServerInfo, _databaseName);
                }
            }
        }

        /// <summary>
        /// Writes the backup as &lt;new name&gt;.DB and records the GUID file name in the settings,
        /// then drops the old database. No database under the new name exists until that backup is
        /// restored.
        /// </summary>
        public virtual void RenameDatabase(string NewDatabaseName)
        {
            //Back up the database using the new database name along with a GUID as a file name
            //this step help to change the logical names of the data and log files to the new database name
            if (BackupDatabase(_databaseName, NewDatabaseName, GetNewNameFromGUID()) == null)
                return;

            //delete the old database we started with
            this.DropDatabase(_dbServerInfo, _databaseName);

            Task.Factory.StartNew(() =>
            {
                // Removes a backup file left under the old name, if one exists; this runs in the
                // background without being awaited.
                string dbFilePath = Path.Combine(GetDataFileDir(), _databaseName + ".DB");
                if (File.Exists(dbFilePath))
                {
                    File.Delete(dbFilePath);
                }
            });
        }

        /// <summary>
        /// Delegates to the shared `db` helper; this class adds nothing to the lookup.
        /// </summary>
        internal string GetSQLPortNumber(string dbServer)
        {
            return db.GetSQLPortNumber(dbServer);
        }

        /// <summary>
        /// Routes to `CreateTable_StoredQueries` on the connection opened by
        /// `CreateReportsDbTables`.
        /// </summary>
        private void CreateStoredQueriesTable(DbConnection connection)
        {
            CreateTable_StoredQueries(connection);
        }
    }
}
