/*
 * Starts a Server on a unique temp folder for one collection of tests, and writes registry values
 * that point at it and at a reports folder. Test classes get it through the SqlServer collection
 * and call UseServer in their constructors. They make scenarios with NewScenario and query with
 * Connect or Scalar. Dispose stops the server when the collection ends.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using Microsoft.Win32;
using SqlServerStandIn;
using Utility;
using Xunit;

namespace DatabaseCommon.Tests
{
    /// <summary>
    /// A SQL Server stand-in on loopback, and the registry values that the estimator's installer sets for it.
    /// </summary>
    public class SqlServerFixture : IDisposable
    {
        /// <summary>
        /// Registry key under which UseServer writes both of its values.
        /// </summary>
        public const string InstallDir = @"HKEY_CURRENT_USER\Software\BelneLia\Aspen Tortadex Products\40.0\Reporter\InstallDir\";

        public Server Server { get; }
        public string ReportsFolder { get; }

        public SqlServerFixture()
        {
            // A GUID in the root keeps separate fixture instances from sharing files.
            string root = Path.Combine(Path.GetTempPath(), "dbc-sql-" + Guid.NewGuid().ToString("N"));
            Server = new Server(0, Path.Combine(root, "data"), null);
            Server.Start();
            ReportsFolder = Path.Combine(root, "reports");
            Directory.CreateDirectory(ReportsFolder);
            UseServer(Server.Address);
        }

        public void UseServer(string address)
        {
            // The server address value and the reports folder value are always rewritten together.
            RegistryHelper.SetValue(InstallDir, "SQL Server Database Info", address, RegistryValueKind.String);
            RegistryHelper.SetValue(InstallDir, "ReportsDatabaseDir", ReportsFolder, RegistryValueKind.String);
        }

        /// <summary>A new scenario, with its folder made as the estimator makes it.</summary>
        public DBCommon NewScenario(string project = "Plant")
        {
            // S plus eight hex digits, so each call gets a new scenario name nine characters long.
            string scenario = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Creates the folder ReportsFolder/project/scenario before DBCommon is constructed.
            Directory.CreateDirectory(Path.Combine(ReportsFolder, project, scenario));
            return new DBCommon(project, scenario);
        }

        public string ScenarioFolder(DBCommon scenario)
        {
            return Path.Combine(ReportsFolder, scenario.ProjectName, scenario.ScenarioName);
        }

        public static SqlConnection Connect(Server server, string database)
        {
            // The caller owns the open connection and must dispose it.
            var connection = new SqlConnection($"Data Source={server.Address};Initial Catalog={database};Integrated Security=SSPI");
            connection.Open();
            return connection;
        }

        public static object Scalar(Server server, string database, string sql)
        {
            using (var connection = Connect(server, database))
            using (var command = new SqlCommand(sql, connection))
            {
                // Returns the first column of the first row, null when there are no rows and
                // DBNull for a SQL NULL.
                return command.ExecuteScalar();
            }
        }

        public object Scalar(string database, string sql)
        {
            return Scalar(Server, database, sql);
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    /// <summary>
    /// xUnit shares one SqlServerFixture among all classes marked Collection("SqlServer") and runs
    /// them one after another.
    /// </summary>
    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture>
    {
    }
}
