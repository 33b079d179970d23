/*
 * Handles a reports database on a remote SQL Server, whose data and log files sit in folders
 * reported by the server rather than in the project folder. Initialize picks the file name from
 * DBINFO.xml or a new GUID-based name, while the validity, attach and backup-based creation checks
 * report false for every input. RenameDatabase chains BackupDatabase and RestoreDatabase, and
 * BackupDatabase records the new names in DBINFO.xml only after every SQL step has succeeded.
 */
using System.IO;
using System.Data.SqlClient;

namespace DatabaseCommon
{
	public class RemoteReportsDB : ReportsDbBuilder
	{
		public RemoteReportsDB(string dbServer, string databaseName, string projectPath) : 
									base(dbServer, databaseName, projectPath)
		{
			_dbServerLocation = "REMOTE";
		}

		protected override void Initialize()
		{
			_dbInfo.CreateInfoDBXML();

            var fileName = _dbInfo.GetDataFileName();

            // The recorded file name is reused only when DBINFO.xml still names this same
            // database; an empty entry or a different name gets a fresh GUID-based name.
            if (string.IsNullOrEmpty(fileName) || _dbInfo.GetDatabaseName() != _databaseName)
            {
                fileName = GetNewNameFromGUID();
            }

            // With file name abc, the paths become <data dir>\abc.MDF and <log dir>\abc_LOG.LDF.
            _dbFilePath = Path.Combine(GetDataFileDir(), fileName + ".MDF");
            _dbLogFilePath = Path.Combine(GetLogFileDir(), fileName + "_LOG.LDF");
        }

        public override bool CheckDatabaseExists(string server, string databaseName)
        {
            return db.CheckDatabaseExists(server, databaseName);
        }

        public override bool CheckIfDatabaseValid(string fileName)
		{
			return false;
		}

		public override bool CheckValidAndCreateFromAttachDB()
		{
			return false;

		}

		protected override bool CreateDatabaseUsingBackup()
		{
			// Database does not exists here
			// Just return false
			return false;
		}

		protected override string GetDataFileDir()
		{
			return db.GetDataFileDir(_dbServerInfo);
		}

		protected override string GetLogFileDir()
		{
			return db.GetLogFileDir(_dbServerInfo);
		}

		public override void CleanLastDatabaseConnectionIfExists(bool bIsNewServerRemote)
		{
            // Nothing waits on the task or observes its failure, so callers cannot assume the
            // database is gone when this returns.
            if (CheckDatabaseExists(_dbServerInfo, _databaseName))
            {
                // Make it non-blocking so that its does not stop execution
                // but terminates the connections
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    DropDatabase(_dbServerInfo, _databaseName);
                });
            }
        }

        public override void RenameDatabase(string NewDatabaseName)
        {
            var strGuid = GetNewNameFromGUID();

            // The restore runs only when the backup returned a file name; null means a SQL step
            // failed and DBINFO.xml was left as it was.
            if (BackupDatabase(_databaseName, NewDatabaseName, strGuid) != null)
                RestoreDatabase(NewDatabaseName, strGuid);

        }

        protected override void DeleteBackup(string filePath)
		{
            // Do nothing
        }

        public override string BackupDatabase(string databaseName, string newDatabaseName, string fileName)
        {
            using (SqlConnection conn = new SqlConnection(
                string.Format("Data Source={0};Initial Catalog={1};Integrated Security=True;Connection Timeout=60",
                _dbServerInfo,
                databaseName)))
            {
                try
                {
                    // Both names are used inside brackets, so each closing bracket is doubled: a]b
                    // becomes a]]b.
                    var databaseIdentifier = EscapeIdentifier(databaseName);
                    var newDatabaseIdentifier = EscapeIdentifier(newDatabaseName);

                    conn.Open();
                    var cmd = conn.CreateCommand();
                    // Logical file names are assumed to equal the database name and that name plus
                    // _LOG. They are switched to the new name before the backup and switched back
                    // after it, so only the backup carries the new names while the live database
                    // keeps its own.
                    cmd.CommandText = string.Format("USE MASTER ALTER DATABASE [{0}] MODIFY FILE(NAME = [{0}], NEWNAME = [{1}])",
                        databaseIdentifier, newDatabaseIdentifier);
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = string.Format("ALTER DATABASE [{0}] MODIFY FILE(NAME = [{0}_LOG], NEWNAME = [{1}_LOG])",
                        databaseIdentifier, newDatabaseIdentifier);
                    cmd.ExecuteNonQuery();

                    // The backup is written to the server's data directory as
                    // <newDatabaseName>.DB; WITH FORMAT writes fresh media there, replacing any
                    // backup already at that path.
                    cmd.CommandText = string.Format("BACKUP DATABASE [{0}] TO DISK = '{1}\\{2}.DB' WITH FORMAT,MEDIANAME = '{2}',NAME = '{2}';", databaseIdentifier, EscapeLiteral(GetDataFileDir()),
                        EscapeLiteral(newDatabaseName));
                    cmd.ExecuteNonQuery();


                    cmd.CommandText = string.Format("USE MASTER ALTER DATABASE [{0}] MODIFY FILE(NAME = [{1}], NEWNAME = [{0}])",
                        databaseIdentifier, newDatabaseIdentifier);
                        cmd.ExecuteNonQuery();

                    cmd.CommandText = string.Format("ALTER DATABASE [{0}] MODIFY FILE(NAME = [{1}_LOG], NEWNAME = [{0}_LOG])",
                        databaseIdentifier, newDatabaseIdentifier);
                        cmd.ExecuteNonQuery();


                    conn.Close();
                }
                catch (System.Exception)
                {
                    if (conn != null)
                        conn.Dispose();
                    return null;
                }
            }

            // Name becomes newDatabaseName, DataFileName becomes fileName, and LogFileName becomes
            // fileName plus _LOG, the same entries Initialize reads to build file paths.
            DbInfo dbInfo = new DbInfo(ProjectPath);
            dbInfo.ReplaceValueInXML("Name", newDatabaseName);
            dbInfo.ReplaceValueInXML("DataFileName", fileName);
            dbInfo.ReplaceValueInXML("LogFileName", fileName + "_LOG");

            return fileName;
        }

        private static string EscapeIdentifier(string value)
        {
            return value?.Replace("]", "]]");
        }

        private static string EscapeLiteral(string value)
        {
            return value?.Replace("'", "''");
        }

    }
}
