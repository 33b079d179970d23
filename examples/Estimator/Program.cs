// Does the estimator's part around the library: sets what its installer sets, makes the scenario's folder as
// a project load does, then builds, writes, checks and backs up the scenario's reports database.
// Usage: mono Estimator.exe <server address> <reports folder> <project> <scenario>
using System;
using System.IO;
using DatabaseCommon;
using Microsoft.Win32;
using ResultsDb;
using Utility;

namespace Estimator
{
    public static class Program
    {
        const string InstallDir = @"HKEY_CURRENT_USER\Software\BelneLia\Aspen Tortadex Products\40.0\Reporter\InstallDir\";

        public static void Main(string[] args)
        {
            string server = args[0], reportsFolder = Path.GetFullPath(args[1]), project = args[2], scenario = args[3];
            RegistryHelper.SetValue(InstallDir, "SQL Server Database Info", server, RegistryValueKind.String);
            RegistryHelper.SetValue(InstallDir, "ReportsDatabaseDir", reportsFolder, RegistryValueKind.String);
            string scenarioFolder = Path.Combine(reportsFolder, project, scenario);
            Directory.CreateDirectory(scenarioFolder);

            var database = new DBCommon(project, scenario);
            Console.WriteLine("DBCommon.CreateDatabase: {0}", database.CreateDatabase());

            var writer = new ResultsDbWriter(project, scenario);
            Console.WriteLine("ResultsDbWriter.IsValid: {0}", writer.IsValid);
            writer.UpdateSYS("Example", "Estimator", 1);
            writer.UpdateY("Summary", "Total project cost", "USD", "1250000");
            writer.UpdateTablesBulk();
            writer.AwaitTasks();
            Console.WriteLine("ResultsDbWriter.UpdateTablesBulk, AwaitTasks: done");

            Console.WriteLine("DBCommon.CheckChangeDBState(\"E\"): {0}", database.CheckChangeDBState("E"));
            database.BackupDatabase();
            Console.WriteLine("DBCommon.BackupDatabase: {0}", File.Exists(Path.Combine(scenarioFolder, database.DatabaseName + ".DB")));
            Console.WriteLine("TrendingBuilder.BuildDatabase: {0}", new TrendingBuilder(server, reportsFolder, "IC_TREND120").BuildDatabase());

            Console.WriteLine(File.ReadAllText(Path.Combine(scenarioFolder, "DBINFO.xml")));
        }
    }
}
