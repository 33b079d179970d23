/*
 * Ties a project and scenario pair to a SQL Server database and runs its lifecycle: creating it,
 * checking it exists, updating its state, and backing up, detaching, dropping, renaming, restoring
 * or taking it offline and online. The constructor or ReIntFromName must run first, because
 * InitFromName sets DatabaseName and the shared static ProjectPath that most other methods read.
 * The server name lives in the registry behind DbServerInfo and is read again on each access. Work
 * that differs for local and remote servers goes to a ReportsDbBuilder or a RemoteReportsDB,
 * chosen by IsRemoteSQLServer. Several entry points first call CleanLastDatabaseConnectionIfExists
 * to deal with a server recorded earlier for the same project path.
 */
using EEVersioning;
using Logger;
using Microsoft.Win32;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using Utility;

namespace DatabaseCommon
{
    public class DBCommon
    {
        /// <summary>
        /// Log writer rooted at the project/scenario folder; it is replaced on every InitFromName
        /// so it follows the current ProjectPath.
        /// </summary>
        private Logger.WriteLog _writeLog;

        public string ProjectName { get; set; }
        public string ScenarioName { get; set; }
        public string DatabaseName { get; private set; }
        /// <summary>
        /// Static, so every instance shares it: each InitFromName overwrites it with its own
        /// project/scenario folder, and the last instance initialized decides the folder that all
        /// instances use for logs, backups and DbInfo lookups.
        /// </summary>
        public static string ProjectPath { get; private set; }
        /// <summary>
        /// Stays false when the constructor gets an empty name; ReIntFromName sets it to true or
        /// false.
        /// </summary>
        public bool IsValid { get; private set; }

        /// <summary>
        /// The getter reads the registry value on each access, with null given as the default, so a
        /// change written elsewhere is seen by the next call.
        /// </summary>
        public static string DbServerInfo
        {
            get => RegistryHelper.GetValue(EEVersionInfo.Version, "SQL Server Database Info", null);
            private set => RegistryHelper.SetValue(EEVersionInfo.Version, "SQL Server Database Info", value, RegistryValueKind.String);
        }

        /// <summary>
        /// With a null or empty name the constructor returns before InitFromName, leaving IsValid
        /// false and DatabaseName, ProjectPath and the log writer unset by this instance.
        /// </summary>
        public DBCommon(string projectName, string scenarioName)
        {
            if (string.IsNullOrEmpty(projectName) || string.IsNullOrEmpty(scenarioName))
            {
                return;
            }

            ProjectName = projectName;
            ScenarioName = scenarioName;
            InitFromName();
            IsValid = true;
        }

        /// <summary>
        /// Joins the version number without dots, the machine, the user, the project and the
        /// scenario, upper-cases the result, then turns every character other than an ASCII letter,
        /// digit or underscore into an underscore. Example: version "1.2", machine "PC-1", user
        /// "jo", project "Plant A" and scenario "Base" give "EE12_PC-1_JO_PLANT A_BASE", then
        /// "EE12_PC_1_JO_PLANT_A_BASE". Inputs such as "A-B" and "A B" therefore map to the same
        /// name. The result starts with "EE" and holds only ASCII letters, digits and underscores.
        /// </summary>
        public string AssignDatabaseName(string projectName, string scenarioName)
        {
            string db_instance_name = String.Format("EE{0}_{1}_{2}_{3}_{4}", EEVersionInfo.EE_APP_EXTERNAL_VERSION.Replace(".", string.Empty), Environment.MachineName, Environment.UserName, projectName, scenarioName).ToUpper();
            String dbName = Regex.Replace(db_instance_name, "[^a-zA-Z0-9_]", "_", RegexOptions.Compiled);
            return dbName;
        }

        /// <summary>
        /// Order matters here: ProjectPath is resolved before the log writer is created on it, and
        /// DatabaseName is computed last from the names already stored.
        /// </summary>
        private void InitFromName()
        {
            // The base folder comes from the ReportsDatabaseDir value. When that is empty, it is
            // copied from the install's ProjectsDir value and written back, so later calls skip
            // this fallback unless the copied value was empty too.
            ProjectPath = RegistryHelper.GetValue(EEVersionInfo.Version, "ReportsDatabaseDir", null);
            if (string.IsNullOrEmpty(ProjectPath))
            {
                ProjectPath = $@"{RegistryHelper.GetValue(@"HKEY_CURRENT_USER\Software\BelneLia\Aspen Icarus Products\40.0\Kbase 40.0\InstallDir", "ProjectsDir", null)}";
                RegistryHelper.SetValue(EEVersionInfo.Version, "ReportsDatabaseDir", ProjectPath, RegistryValueKind.String);
            }
            // Appends the project and scenario folders, then one Replace pass turns each doubled
            // backslash into one: "C:\Projects\" gives "C:\Projects\\P\S", which becomes
            // "C:\Projects\P\S".
            ProjectPath = $@"{ProjectPath}\{ProjectName}\{ScenarioName}".Replace(@"\\", @"\");
            _writeLog = new Logger.WriteLog(ProjectPath);
            DatabaseName = AssignDatabaseName(ProjectName, ScenarioName);
        }

        /// <summary>
        /// Unlike the constructor, this stores the new names before checking them. An empty name
        /// still replaces ProjectName and ScenarioName, but DatabaseName and ProjectPath keep their
        /// old values and IsValid becomes false.
        /// </summary>
        public bool ReIntFromName(string projectname, string scenarioname)
        {
            ProjectName = projectname;
            ScenarioName = scenarioname;

            if (string.IsNullOrEmpty(projectname) || string.IsNullOrEmpty(scenarioname))
            {
                return IsValid = false;
            }

            InitFromName();
            return IsValid = true;
        }

        private void CheckServerInfo()
        {
            if (string.IsNullOrEmpty(DbServerInfo))
            {
                RegistryHelper.SetValue(EEVersionInfo.Version, "SQL Server Database Info", DbServerInfo, RegistryValueKind.String);
            }
        }

        /// <summary>
        /// Returns false on any exception. File.Delete does not throw for a file that does not
        /// exist, so a missing file gives true.
        /// </summary>
        internal bool DeleteFile(string fileName)
        {
            try
            {
                File.Delete(fileName);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Targets this instance's database with Windows authentication; MultipleActiveResultSets
        /// lets several readers stay open on one connection.
        /// </summary>
        public string CreateConnectionString()
        {
            return $@"Data Source={DbServerInfo};database={DatabaseName};MultipleActiveResultSets=true;Integrated Security=SSPI";
        }

        /// <summary>
        /// Runs in this order: make sure the server setting is present, release the database on a
        /// previously used server, then let the builder for the current server's location build it
        /// and return the builder's result.
        /// </summary>
        public bool CreateDatabase()
        {
            CheckServerInfo();
            CleanLastDatabaseConnectionIfExists();
            return GetReportsDbBuilder(DbServerInfo, DatabaseName).BuildDatabase();
        }

        public int CheckDBExists()
        {
            return CheckConnectionAndDatabaseExists(DbServerInfo, DatabaseName);
        }

        /// <summary>
        /// IsRemoteSQLServer opens a connection to decide, so each builder costs a round trip. When
        /// the server cannot be reached it counts as local, and the base ReportsDbBuilder is used.
        /// </summary>
        private ReportsDbBuilder GetReportsDbBuilder(string dbServer, string databaseName)
        {
            ReportsDbBuilder reportsDbBuilder = null;

            if (IsRemoteSQLServer(dbServer))
            {
                reportsDbBuilder = new RemoteReportsDB(dbServer, databaseName, ProjectPath);
            }
            else
            {
                reportsDbBuilder = new ReportsDbBuilder(dbServer, databaseName, ProjectPath);
            }

            return reportsDbBuilder;
        }

        /// <summary>
        /// DbInfo supplies the server recorded for the project folder. Nothing happens unless that
        /// server is set and differs from DbServerInfo. In that case a 15-second connection checks
        /// that the old server is reachable, and a builder for it then does the cleanup, told
        /// whether the current server is remote. Any failure is swallowed, including an unreachable
        /// old server.
        /// </summary>
        public void CleanLastDatabaseConnectionIfExists()
        {
            DbInfo _dbInfo = new DbInfo(ProjectPath);
            string dbServer = _dbInfo.GetServerInfo();

            if (!string.IsNullOrEmpty(dbServer) && dbServer != DbServerInfo)
            {
                string connString = string.Format("Data Source={0};Initial Catalog=MASTER;MultipleActiveResultSets=true;Integrated Security=SSPI;Connection Timeout=15", dbServer);

                using (SqlConnection connection = new SqlConnection(connString))
                {
                    try
                    {
                        // The connection is opened and closed only to prove the old server is
                        // reachable; the builder does its own work afterwards.
                        connection.Open();

                        if (connection.State == System.Data.ConnectionState.Open)
                        {
                            connection.Close();
                        }

                        var reportsDb = GetReportsDbBuilder(dbServer, DatabaseName);
                        reportsDb.CleanLastDatabaseConnectionIfExists(IsRemoteSQLServer(DbServerInfo));
                    }
                    catch (Exception)
                    {
                        if (connection != null)
                        {
                            connection.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The server answers REMOTE when its machine name differs from HOST_NAME(), the client
        /// workstation, with both cut to 16 characters. Any exception returns false, including a
        /// failed connection after the 60-second timeout, so an unreachable server is treated as
        /// local.
        /// </summary>
        public static bool IsRemoteSQLServer(string dbServer)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(string.Format("Data Source={0};Initial Catalog=MASTER;MultipleActiveResultSets=true;Integrated Security=SSPI;Connection Timeout=60", dbServer)))
                {
                    conn.Open();

                    using (SqlCommand cmd = new SqlCommand("SELECT IIF(CAST(SERVERPROPERTY('MachineName') AS VARCHAR(16)) = CAST(HOST_NAME() AS VARCHAR(16)), 'LOCAL', 'REMOTE') AS SERVERLOCATION", conn))
                    {
                        return cmd.ExecuteScalar().ToString() == "REMOTE";
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns 0 when asked for state "E" while REPSTATE is "R", and leaves EVALSTATE as it
        /// was. Returns 1 after EVALSTATE is set on every row of DatabaseState, with a null state
        /// sent as an empty string. Returns -1 after any error, which is shown in a message box. An
        /// empty DatabaseState makes ExecuteScalar return null, so ToString throws and the result
        /// is -1.
        /// </summary>
        public int CheckChangeDBState(string state)
        {
            SqlConnection conn = null;
            try
            {
                conn = new SqlConnection(CreateConnectionString());
                conn.Open();
                SqlCommand cmd = new SqlCommand("", conn);

                if (state == "E")
                {
                    cmd.CommandText = "SELECT REPSTATE FROM DatabaseState";
                    string repVal = cmd.ExecuteScalar().ToString();
                    if (repVal == "R")
                    {
                        return 0;
                    }
                }

                cmd.CommandText = "UPDATE DatabaseState SET EVALSTATE = @state";
                cmd.Parameters.AddWithValue("@state", state ?? string.Empty);
                cmd.ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Aspen Economics Reporter", MessageBoxButton.OK, MessageBoxImage.Error);
                return -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs the cleanup of a previously recorded server before checking. Returns 1 when the
        /// database is registered. Otherwise it returns 1 if the builder can create the database by
        /// attaching its files, or 0 if it cannot. Any exception gives -1.
        /// </summary>
        public int CheckConnectionAndDatabaseExists(string server, string databaseName)
        {
            string connString = string.Format("Data Source={0};Initial Catalog=MASTER;MultipleActiveResultSets=true;Integrated Security=SSPI;Connection Timeout=60", server);
            var reportsDb = GetReportsDbBuilder(DbServerInfo, DatabaseName);
            CleanLastDatabaseConnectionIfExists();
            SqlConnection conn = null;

            try
            {
                conn = new SqlConnection(connString);
                conn.Open();

                SqlCommand cmd = new SqlCommand("SELECT PHYSICAL_NAME AS FileName FROM SYS.MASTER_FILES WHERE file_id=1 AND database_id = (SELECT db_id(@databaseName));", conn)
                {
                    Parameters = { new SqlParameter("@databaseName", databaseName) }
                };
                // sys.master_files has a row with file_id 1, the primary data file, only for an
                // existing database. For an unknown name db_id gives NULL, no row matches, and
                // ExecuteScalar returns null.
                if (cmd.ExecuteScalar() != null)
                {
                    return 1;
                }

                if (reportsDb.CheckValidAndCreateFromAttachDB())
                {
                    return 1;
                }

                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// These instance forms pass this instance's server and name to the static overloads of the
        /// same name.
        /// </summary>
        public void DetachDatabase()
        {
            DetachDatabase(DbServerInfo, DatabaseName);
        }

        public void DropDatabase()
        {
            DropDatabase(DbServerInfo, DatabaseName);
        }

        /// <summary>
        /// Renames only on the server. DatabaseName keeps the old name, so the instance addresses
        /// the new database only after ReIntFromName is called with the new names.
        /// </summary>
        public void RenameDatabase(string projectName, string scenarioName)
        {
            string newDatabaseName = AssignDatabaseName(projectName, scenarioName);
            var reportBuilder = GetReportsDbBuilder(DbServerInfo, DatabaseName);
            reportBuilder.RenameDatabase(newDatabaseName);
        }

        /// <summary>
        /// The data file path comes from DbInfo for the project folder. The builder's task is
        /// returned without being awaited here.
        /// </summary>
        public System.Threading.Tasks.Task RestoreDatabase()
        {
            DbInfo _dbInfo = new DbInfo(ProjectPath);
            string dataPath = _dbInfo.GetDataFileName();
            var reportsBuilder = GetReportsDbBuilder(DbServerInfo, DatabaseName);
            return reportsBuilder.RestoreDatabase(DatabaseName, dataPath);
        }

        /// <summary>
        /// Writes a full backup to "&lt;ProjectPath&gt;\&lt;DatabaseName&gt;.DB". WITH FORMAT
        /// starts a new media set, overwriting any backup already in that file. Errors are
        /// rethrown.
        /// </summary>
        public void BackupDatabase()
        {
            using (SqlConnection conn = new SqlConnection(string.Format("Data Source={0};Initial Catalog={1};Integrated Security=True;Connection Timeout=60", DbServerInfo, DatabaseName)))
            {
                try
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandText = string.Format("USE MASTER BACKUP DATABASE [{0}] TO DISK = '{1}\\{0}.DB' WITH FORMAT,MEDIANAME = '{0}',NAME = '{0}';", DatabaseName, ProjectPath);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                catch (Exception)
                {
                    if (conn != null)
                    {
                        conn.Dispose();
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// SINGLE_USER WITH ROLLBACK IMMEDIATE ends other sessions so sp_detach_db can run, and
        /// 'true' skips updating statistics before the detach. The backup history for the name is
        /// then deleted from msdb. Any error is rethrown.
        /// </summary>
        public static void DetachDatabase(string sqlserver, string databaseName)
        {
            using (SqlConnection conn = new SqlConnection(string.Format("Data Source={0};Initial Catalog=MASTER;Integrated Security=True;Connection Timeout=60", sqlserver)))
            {
                try
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandText = string.Format(@"USE MASTER; ALTER DATABASE [{0}] SET SINGLE_USER WITH ROLLBACK IMMEDIATE; EXEC sp_detach_db [{0}], 'true';", databaseName);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "EXEC msdb.dbo.sp_delete_database_backuphistory @database_name = @databaseName";
                    cmd.Parameters.AddWithValue("@databaseName", databaseName ?? string.Empty);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                catch (Exception)
                {
                    if (conn != null)
                    {
                        conn.Dispose();
                    }
                    throw;
                }
            }

        }

        /// <summary>
        /// Does nothing when the database is not found. Otherwise it deletes the database's msdb
        /// backup history, then forces single-user mode and drops it. The history command reuses
        /// the parameter added for the existence query. Errors propagate.
        /// </summary>
        public static void DropDatabase(string sqlserver, string databaseName)
        {
            string connString = string.Format("Data Source={0};Initial Catalog=MASTER;MultipleActiveResultSets=true;Integrated Security=SSPI;Connection Timeout=60", sqlserver);
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();

                    using (SqlCommand cmd = new SqlCommand("SELECT PHYSICAL_NAME AS FileName FROM SYS.MASTER_FILES WHERE file_id=1 AND database_id = (SELECT db_id(@databaseName));", conn))
                    {
                        cmd.Parameters.Add(new SqlParameter("@databaseName", databaseName));
                        if (cmd.ExecuteScalar() != null)
                        {
                            cmd.CommandText = "EXEC msdb.dbo.sp_delete_database_backuphistory @database_name = @databaseName";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = string.Format("ALTER DATABASE \"{0}\" SET SINGLE_USER WITH ROLLBACK IMMEDIATE; DROP DATABASE \"{0}\";", databaseName);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Example: "C:\data\Reports.mdf" gives "reports", so DatabaseName is returned. Any other
        /// input is returned unchanged, full path included.
        /// </summary>
        private string GetDatabaseName(string dataSource)
        {
            string fileName = Path.GetFileNameWithoutExtension(dataSource).ToLower();
            if (fileName == "reports")
            {
                return DatabaseName;
            }
            return dataSource;
        }

        /// <summary>
        /// Releases a database held on a previously recorded server before asking the builder
        /// whether the database exists on the current one.
        /// </summary>
        public bool CheckDatabaseExists()
        {
            CleanLastDatabaseConnectionIfExists();
            var reportsDb = GetReportsDbBuilder(DbServerInfo, DatabaseName);
            return reportsDb.CheckDatabaseExists(DbServerInfo, DatabaseName);
        }

        /// <summary>
        /// Skipped for a remote server. An unreachable server counts as local, so the call still
        /// goes ahead and its connection error is thrown.
        /// </summary>
        public void SetDbOffline()
        {
            if (!IsRemoteSQLServer(DbServerInfo))
            {
                SetDbOnline(DbServerInfo, DatabaseName, "OFFLINE");
            }
        }

        public void SetDbOnline()
        {
            if (!IsRemoteSQLServer(DbServerInfo))
            {
                SetDbOnline(DbServerInfo, DatabaseName);
            }
        }

        /// <summary>
        /// action is inserted as written, for example "ONLINE" or "OFFLINE". ROLLBACK IMMEDIATE
        /// rolls back other sessions' open transactions so the change is not blocked. Errors are
        /// rethrown.
        /// </summary>
        public static void SetDbOnline(string sqlserver, string databaseName, string action = "ONLINE")
        {
            using (SqlConnection conn = new SqlConnection(string.Format("Data Source={0};Initial Catalog=MASTER;Integrated Security=True;Connection Timeout=60", sqlserver)))
            {
                try
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandText = string.Format("ALTER DATABASE [{0}] SET {1} WITH ROLLBACK IMMEDIATE;", databaseName, action);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                catch (Exception)
                {
                    if (conn != null)
                    {
                        conn.Dispose();
                    }
                    throw;
                }
            }
        }
    }
}
