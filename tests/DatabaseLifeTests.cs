/*
 * Integration tests that drive DBCommon and TrendingBuilder against a running SqlServerStandIn
 * server shared through SqlServerFixture, then check the results by querying that server directly.
 * Most tests start from NewDatabaseWithARow, which leaves one row in Stored Queries. Counting
 * those rows with Marks shows whether a database's contents survived attaching, renaming, moving
 * or restoring. Failure paths point the library at SilentServer, a local port that drops every
 * connection, and DB_ID lookups in master show whether a database is still attached. Background
 * work the library starts is awaited with Eventually.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using SqlServerStandIn;
using Xunit;

namespace DatabaseCommon.Tests
{
    /// <summary>
    /// xUnit shares the SqlServerFixture taken by the constructor across this collection, since the
    /// class declares no class fixture of its own.
    /// </summary>
    [Collection("SqlServer")]
    public class DatabaseLifeTests
    {
        readonly SqlServerFixture _sql;

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and points the
        /// library back at the shared server after a test has switched to a silent or new one.
        /// </summary>
        public DatabaseLifeTests(SqlServerFixture sql)
        {
            _sql = sql;
            _sql.UseServer(_sql.Server.Address);
        }

        /// <summary>
        /// Asserts that CreateDatabase succeeds, then inserts one row named "before", so Marks
        /// reads 1 until a test adds rows or replaces the database.
        /// </summary>
        DBCommon NewDatabaseWithARow(string project = "Plant")
        {
            var scenario = _sql.NewScenario(project);
            Assert.True(scenario.CreateDatabase());
            Mark(scenario.DatabaseName, "before");
            return scenario;
        }

        /// <summary>
        /// The server defaults to the shared one; the remote test passes its own.
        /// </summary>
        void Mark(string database, string name, Server server = null)
        {
            SqlServerFixture.Scalar(server ?? _sql.Server, database, $"INSERT [dbo].[Stored Queries] ([Name], [SQLStr]) VALUES (N'{name}', N'x')");
        }

        /// <summary>
        /// COUNT(*) comes back as a boxed int, so Assert.Equal(1, Marks(...)) compares two boxed
        /// ints of equal value.
        /// </summary>
        object Marks(string database, Server server = null)
        {
            return SqlServerFixture.Scalar(server ?? _sql.Server, database, "SELECT COUNT(*) FROM [Stored Queries]");
        }

        /// <summary>
        /// Asks master rather than the database itself, so it works while the database is detached;
        /// DB_ID gives NULL, read back as DBNull, when no database has that name.
        /// </summary>
        static object DbId(Server server, string database)
        {
            return SqlServerFixture.Scalar(server, "master", $"SELECT DB_ID('{database}')");
        }

        /// <summary>Waits for what a Task that the library starts and does not wait for leaves behind.</summary>
        static void Eventually(Func<bool> done)
        {
            // Polls every 100 ms for up to 30 seconds and then asserts once more, so a timeout
            // fails the test instead of hanging it.
            var clock = Stopwatch.StartNew();
            while (!done() && clock.Elapsed < TimeSpan.FromSeconds(30)) Thread.Sleep(100);
            Assert.True(done());
        }

        /// <summary>
        /// True once a login and query succeed, since a count is never negative; an offline,
        /// missing or unreachable database raises SqlException and gives false, while any other
        /// exception still fails the test.
        /// </summary>
        static bool Answers(Server server, string database)
        {
            try
            {
                return Convert.ToInt32(SqlServerFixture.Scalar(server, database, "SELECT COUNT(*) FROM [Stored Queries]")) >= 0;
            }
            catch (System.Data.SqlClient.SqlException)
            {
                return false;
            }
        }

        /// <summary>A port that hangs up at once: a refused one would hold each of the library's logins for its 60 s timeout.</summary>
        static string SilentServer()
        {
            // Port 0 lets the system choose a free loopback port, so parallel listeners never
            // collide.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            // Each accepted connection is closed at once so the login fails quickly; the
            // background thread does not keep the test process alive.
            new Thread(() => { while (true) silent.AcceptTcpClient().Close(); }) { IsBackground = true }.Start();
            // The comma form names a port in a SqlClient server address.
            return "127.0.0.1," + ((IPEndPoint)silent.LocalEndpoint).Port;
        }

        /// <summary>Points the registry and the scenario's DBINFO.xml at the server at this address.</summary>
        void UseServer(DBCommon scenario, string address)
        {
            _sql.UseServer(address);
            // Rewrites the Server value in the scenario folder's DBINFO.xml so the scenario's
            // stored settings agree with the address just set.
            new DbInfo(_sql.ScenarioFolder(scenario)).ReplaceValueInXML("Server", address);
        }

        string InfoName(string folder)
        {
            // Shows which database name the scenario's DBINFO.xml records, letting rename tests
            // tell a refused rename from a completed one.
            return XElement.Load(Path.Combine(folder, "DBINFO.xml")).Element("Database").Element("Name").Value;
        }

        Server NewServer(string machineName = null)
        {
            // Each server gets its own data folder under the temp path, named with a fresh GUID,
            // so servers never share files; the caller must stop it.
            var server = new Server(0, Path.Combine(Path.GetTempPath(), "dbc-sql-" + Guid.NewGuid().ToString("N")), machineName);
            server.Start();
            return server;
        }

        [Fact]
        public void CheckDBExists_FindsOrAttachesTheScenariosDatabase()
        {
            var scenario = NewDatabaseWithARow();
            Assert.Equal(1, scenario.CheckDBExists());

            // After detaching, DB_ID is null, so the second CheckDBExists has to attach the files
            // left on disk, and the count of 1 shows the old row came back.
            scenario.DetachDatabase();
            Assert.IsType<DBNull>(DbId(_sql.Server, scenario.DatabaseName));

            Assert.Equal(1, scenario.CheckDBExists());
            Assert.Equal(1, Marks(scenario.DatabaseName));
        }

        [Fact]
        public void CheckDBExists_IsZeroWithoutDatabaseOrFiles()
        {
            // A scenario with neither a database nor files gives 0.
            Assert.Equal(0, _sql.NewScenario().CheckDBExists());
        }

        [Fact]
        public void CheckDBExists_IsMinusOneWhenNoServerAnswers()
        {
            var scenario = _sql.NewScenario();
            // The scenario is made before the switch, so only the existence check meets the silent
            // server and gets -1.
            _sql.UseServer(SilentServer());

            Assert.Equal(-1, scenario.CheckDBExists());
        }

        [Fact]
        public void CreateDatabase_KeepsTheFilesWhenTheServerDoesNotAnswer()
        {
            var scenario = NewDatabaseWithARow();
            string folder = _sql.ScenarioFolder(scenario);
            // A new DBCommon is built after the switch, so the one that fails reads the silent
            // address; the one MDF and one log file it finds must stay in place.
            UseServer(scenario, SilentServer());

            Assert.False(new DBCommon(scenario.ProjectName, scenario.ScenarioName).CreateDatabase());

            Assert.Single(Directory.GetFiles(folder, "*.MDF"));
            Assert.Single(Directory.GetFiles(folder, "*_LOG.LDF"));
        }

        [Fact]
        public void RenameDatabase_MovesTheDatabaseToTheNewScenariosName()
        {
            var scenario = NewDatabaseWithARow();
            string oldName = scenario.DatabaseName, folder = _sql.ScenarioFolder(scenario);
            string newScenario = scenario.ScenarioName + "R";
            // The expected name is computed before renaming so it can be looked up once the
            // database has moved.
            string newName = scenario.AssignDatabaseName(scenario.ProjectName, newScenario);

            // While the database is offline the rename is refused: DBINFO.xml still holds the old
            // name and the old database still exists.
            scenario.SetDbOffline();
            scenario.RenameDatabase(scenario.ProjectName, newScenario);
            Assert.Equal(oldName, InfoName(folder));
            Assert.IsNotType<DBNull>(DbId(_sql.Server, oldName));
            scenario.SetDbOnline();
            SqlConnection.ClearAllPools(); // SqlClient answers a failed login again for a while without trying

            scenario.RenameDatabase(scenario.ProjectName, newScenario);

            // A completed rename removes the old database, leaves a backup file under the new name
            // and records that name in DBINFO.xml.
            Assert.IsType<DBNull>(DbId(_sql.Server, oldName));
            Assert.True(File.Exists(Path.Combine(folder, newName + ".DB")));
            Assert.Equal(newName, InfoName(folder));

            // Appending "R" gives the folder the new scenario's name, so ReIntFromName and
            // CreateDatabase find the backup there and restore it; the restore finishes in the
            // background, hence Eventually.
            Directory.Move(folder, folder + "R");
            Assert.True(scenario.ReIntFromName(scenario.ProjectName, newScenario));
            Assert.True(scenario.CreateDatabase());

            Eventually(() => Answers(_sql.Server, newName));
            Assert.Equal(1, Marks(newName));
        }

        [Fact]
        public void BackupAndRestoreDatabase_BringBackTheRowsOfTheBackup()
        {
            var scenario = NewDatabaseWithARow();

            // The backup is a file named after the database with a .DB extension in the scenario
            // folder.
            scenario.BackupDatabase();
            Assert.True(File.Exists(Path.Combine(_sql.ScenarioFolder(scenario), scenario.DatabaseName + ".DB")));
            Mark(scenario.DatabaseName, "after");
            Assert.Equal(2, Marks(scenario.DatabaseName));

            // RestoreDatabase returns a Task; waiting on it makes the count reflect the restore,
            // and the "after" row is gone again.
            scenario.RestoreDatabase().Wait();

            Assert.Equal(1, Marks(scenario.DatabaseName));
            File.Delete(Path.Combine(_sql.ScenarioFolder(scenario), scenario.DatabaseName + ".DB"));
            // Without the backup file the restore fails, and Wait wraps that failure in an
            // AggregateException.
            Assert.Throws<AggregateException>(() => scenario.RestoreDatabase().Wait());
        }

        [Fact]
        public void CreateDatabase_AfterTheFolderIsRenamedRestoresItsBackupUnderTheNewName()
        {
            var scenario = NewDatabaseWithARow();
            scenario.BackupDatabase();
            string folder = _sql.ScenarioFolder(scenario), newScenario = scenario.ScenarioName + "R";
            Directory.Move(folder, folder + "R");
            var renamed = new DBCommon(scenario.ProjectName, newScenario);
            UseServer(renamed, SilentServer());

            // Against the silent server CreateDatabase fails without consuming the backup, which
            // stays in the moved folder under the old database name.
            Assert.False(renamed.CreateDatabase());
            Assert.True(File.Exists(Path.Combine(folder + "R", scenario.DatabaseName + ".DB")));
            UseServer(renamed, _sql.Server.Address);
            // Back on the real server the backup is restored under the renamed scenario's database
            // name, and the old name no longer exists.
            Assert.True(renamed.CreateDatabase());

            Eventually(() => Answers(_sql.Server, renamed.DatabaseName));
            Assert.Equal(1, Marks(renamed.DatabaseName));
            Assert.IsType<DBNull>(DbId(_sql.Server, scenario.DatabaseName));
        }

        [Fact]
        public void DetachDatabase_LeavesTheFilesAndDropDatabaseRemovesThem()
        {
            var scenario = NewDatabaseWithARow();
            string folder = _sql.ScenarioFolder(scenario);

            scenario.DetachDatabase();
            Assert.IsType<DBNull>(DbId(_sql.Server, scenario.DatabaseName));
            Assert.Single(Directory.GetFiles(folder, "*.MDF"));
            Assert.Single(Directory.GetFiles(folder, "*_LOG.LDF"));

            // CheckDBExists attaches the detached files again, so DropDatabase then removes an
            // attached database along with its data and log files.
            Assert.Equal(1, scenario.CheckDBExists());
            scenario.DropDatabase();
            Assert.IsType<DBNull>(DbId(_sql.Server, scenario.DatabaseName));
            Assert.Empty(Directory.GetFiles(folder, "*.MDF"));
            Assert.Empty(Directory.GetFiles(folder, "*.LDF"));
        }

        [Fact]
        public void SetDbOffline_RefusesLoginsUntilSetDbOnline()
        {
            var scenario = NewDatabaseWithARow();

            scenario.SetDbOffline();
            // An offline database refuses the login, which Answers turns into false.
            Assert.False(Answers(_sql.Server, scenario.DatabaseName));

            scenario.SetDbOnline();
            Assert.True(Answers(_sql.Server, scenario.DatabaseName));
        }

        [Fact]
        public void CreateDatabase_OnANewServerRemovesTheDatabaseFromTheOldOne()
        {
            var scenario = NewDatabaseWithARow();
            var newServer = NewServer();
            _sql.UseServer(newServer.Address);

            // The new DBCommon reads the new address, moves the database there and drops it from
            // the shared server.
            Assert.True(new DBCommon(scenario.ProjectName, scenario.ScenarioName).CreateDatabase());

            Assert.IsType<DBNull>(DbId(_sql.Server, scenario.DatabaseName));
            Assert.True(Answers(newServer, scenario.DatabaseName));
            newServer.Stop();
        }

        [Fact]
        public void CreateDatabase_OnARemoteServerKeepsTheFilesThere()
        {
            // A machine name that differs from this machine makes the library treat the server as
            // remote.
            var remote = NewServer("REMOTEHOST");
            _sql.UseServer(remote.Address);
            var scenario = _sql.NewScenario();

            Assert.True(scenario.CreateDatabase());

            var info = XElement.Load(Path.Combine(_sql.ScenarioFolder(scenario), "DBINFO.xml")).Element("Database");
            // For a remote server DBINFO.xml records REMOTE, and the data file is written in the
            // server's own data folder under the recorded DataFileName.
            Assert.Equal("REMOTE", info.Element("Location").Value);
            Assert.True(File.Exists(Path.Combine(remote.DataFolder, info.Element("DataFileName").Value + ".MDF")));
            Mark(scenario.DatabaseName, "before", remote);

            string newName = scenario.AssignDatabaseName(scenario.ProjectName, scenario.ScenarioName + "R");
            // The database is set offline directly on the remote server, so the first rename is
            // refused and DBINFO.xml keeps the current name.
            SqlServerFixture.Scalar(remote, "master", $"ALTER DATABASE [{scenario.DatabaseName}] SET OFFLINE");
            scenario.RenameDatabase(scenario.ProjectName, scenario.ScenarioName + "R");
            Assert.Equal(scenario.DatabaseName, InfoName(_sql.ScenarioFolder(scenario)));
            SqlServerFixture.Scalar(remote, "master", $"ALTER DATABASE [{scenario.DatabaseName}] SET ONLINE");
            SqlConnection.ClearAllPools();

            scenario.RenameDatabase(scenario.ProjectName, scenario.ScenarioName + "R");

            // After the second rename the data keeps its one row under the new name on the remote
            // server.
            Eventually(() => Answers(remote, newName));
            Assert.Equal(1, Marks(newName, remote));
            remote.Stop();
        }

        [Fact]
        public void CreateDatabase_BuildsAnOutOfDateDatabaseAnew()
        {
            var scenario = NewDatabaseWithARow();
            // Lowering BuildNumber marks the database as out of date for CreateDatabase.
            SqlServerFixture.Scalar(_sql.Server, scenario.DatabaseName, "UPDATE Xref_Version SET BuildNumber = 0 WHERE Allowed = 49");

            Assert.True(scenario.CreateDatabase());

            // The rebuilt database has no Stored Queries rows; BuildNumber is compared as a short
            // because a boxed short never equals a boxed int.
            Assert.Equal(0, Marks(scenario.DatabaseName));
            Assert.Equal((short)1, SqlServerFixture.Scalar(_sql.Server, scenario.DatabaseName, "SELECT BuildNumber FROM Xref_Version WHERE Allowed = 49"));
        }

        [Fact]
        public void TrendingBuilder_BuildsFindsAndAttachesTheTrendingDatabase()
        {
            // A unique folder and database name keep repeated runs apart.
            string folder = Path.Combine(_sql.ReportsFolder, "Trending" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string name = "IC_TREND_" + Guid.NewGuid().ToString("N");

            // A folder that does not exist makes BuildDatabase return false.
            Assert.False(new TrendingBuilder(_sql.Server.Address, Path.Combine(folder, "missing"), name).BuildDatabase());
            Assert.True(new TrendingBuilder(_sql.Server.Address, folder, name).BuildDatabase());
            // The data file has this fixed name whatever the database is called.
            Assert.True(File.Exists(Path.Combine(folder, "IC_TREND120.MDF")));
            SqlServerFixture.Scalar(_sql.Server, name, "INSERT [dbo].[TrendData] ([ID], [ProjName]) VALUES (1, N'Plant')");

            // Building again while the database is attached still succeeds.
            Assert.True(new TrendingBuilder(_sql.Server.Address, folder, name).BuildDatabase());
            DBCommon.DetachDatabase(_sql.Server.Address, name);
            Assert.IsType<DBNull>(DbId(_sql.Server, name));

            // After detaching, BuildDatabase attaches the existing file rather than building a new
            // one, as the row inserted earlier is read back.
            Assert.True(new TrendingBuilder(_sql.Server.Address, folder, name).BuildDatabase());
            Assert.Equal("Plant", SqlServerFixture.Scalar(_sql.Server, name, "SELECT ProjName FROM TrendData WHERE ID = 1"));
        }
    }
}
