/*
 * Tests of the parts that need no SQL Server: WriteLog's daily log file, RegistryHelper's check of
 * the install directories, reading and writing DBINFO.xml through DbInfo, and building database
 * names with AssignDatabaseName. Each test that touches files works in its own temp folder from
 * NewFolder. Parallel test runs are turned off for the whole assembly, which also keeps these
 * registry writes from overlapping the server tests.
 */
using System;
using System.IO;
using System.Xml.Linq;
using DatabaseCommon;
using Logger;
using Microsoft.Win32;
using Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DatabaseCommon.Tests
{
    public class LocalPartsTests
    {
        /// <summary>
        /// A fresh GUID-named folder under the temp path, so no test sees another's files.
        /// </summary>
        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dbc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void AddLog_AppendsToTheDaysLogInAnExistingFolder()
        {
            // Keeps a trailing separator because the log path checked below is built by plain
            // concatenation.
            string folder = NewFolder() + Path.DirectorySeparatorChar;
            var log = new WriteLog(folder);

            log.AddLog("first");
            log.AddLog("second");

            // The day's log file is named yyyyMMdd.log, and the second message must come after the
            // first.
            string text = File.ReadAllText(folder + DateTime.Now.ToString("yyyyMMdd") + ".log");
            int first = text.IndexOf("first");
            Assert.True(first >= 0 && text.IndexOf("second") > first);
        }

        [Fact]
        public void AddLog_WritesNothingForAnEmptyMessageOrAMissingFolder()
        {
            string folder = NewFolder() + Path.DirectorySeparatorChar;
            // An empty message creates no file at all.
            new WriteLog(folder).AddLog("");
            Assert.Empty(Directory.GetFiles(folder));

            string missing = Path.Combine(folder, "missing") + Path.DirectorySeparatorChar;
            // A folder that does not exist is not created, so nothing is written.
            new WriteLog(missing).AddLog("message");
            Assert.False(Directory.Exists(missing));
        }

        [Fact]
        public void CheckRegistryEntries_IsTrueOnlyWhenAllThreeDirectoriesAreSet()
        {
            const string key = @"HKEY_CURRENT_USER\Software\BelneLia\Aspen Tortadex Products\40.0\Reporter\InstallDir\";
            // With all three values set the check is true; deleting any one afterwards must turn
            // it false.
            RegistryHelper.SetValue(key, "DatabaseDir", "db", RegistryValueKind.String);
            RegistryHelper.SetValue(key, "ExcelTemplateDir", "xl", RegistryValueKind.String);
            RegistryHelper.SetValue(key, "StadardReportDir", "rep", RegistryValueKind.String);
            Assert.True(RegistryHelper.CheckRegistryEntries());

            // The key is opened writable because DeleteValue needs write access, and disposing it
            // before the next check releases it.
            using (RegistryKey installDir = Registry.CurrentUser.OpenSubKey(@"Software\BelneLia\Aspen Tortadex Products\40.0\Reporter\InstallDir", true))
            {
                installDir.DeleteValue("ExcelTemplateDir");
            }
            Assert.False(RegistryHelper.CheckRegistryEntries());
        }

        [Fact]
        public void CreateInfoDBXML_WritesTheFileOnceAndOnlyInAnExistingFolder()
        {
            string missing = Path.Combine(NewFolder(), "missing");
            new DbInfo(missing).CreateInfoDBXML();
            Assert.False(Directory.Exists(missing));

            string folder = NewFolder();
            var info = new DbInfo(folder);
            info.CreateInfoDBXML();
            // Running CreateInfoDBXML a second time must not overwrite the file, so the replaced
            // Server value survives.
            info.ReplaceValueInXML("Server", "kept");
            info.CreateInfoDBXML();

            Assert.Equal("kept", info.GetServerInfo());
            Assert.Equal("V12.0", XElement.Load(Path.Combine(folder, "DBINFO.xml")).Element("Product").Element("Version").Value);
        }

        [Fact]
        public void ReplaceValueInXML_BothFormsReplaceWhatTheGettersRead()
        {
            var info = new DbInfo(NewFolder());
            info.CreateInfoDBXML();

            // The array form takes element names and values in pairs, all under the given parent
            // element.
            info.ReplaceValueInXML("Database", new[] { "DataFileName", "DATA", "LogFileName", "DATA_LOG", "PortNumber", "1433", "Version", "12" });
            // The three-argument form takes the element name, the new value and the parent
            // element.
            info.ReplaceValueInXML("ScenarioName", "Base", "Product");

            Assert.Equal("DATA", info.GetDataFileName());
            Assert.Equal("DATA_LOG", info.GetDataLogFileName());
            Assert.Equal("1433", info.GetPortNumber());
            Assert.Equal("12", info.GetVersion());
            Assert.Equal("Base", info.GetValueFromXML("ScenarioName", "Product"));
        }

        [Fact]
        public void AssignDatabaseName_JoinsMachineUserProjectAndScenarioInUpperCase()
        {
            // Expected parts are joined with underscores, made upper case, and each character
            // outside A-Z, 0-9 and underscore becomes an underscore, e.g. "My Proj" gives MY_PROJ
            // and "case-1.b" gives CASE_1_B; the same rule applies to the machine and user names.
            string name = new DBCommon("", "").AssignDatabaseName("My Proj", "case-1.b");

            string expected = ("EEV120_" + Environment.MachineName + "_" + Environment.UserName + "_MY_PROJ_CASE_1_B").ToUpper();
            Assert.Equal(System.Text.RegularExpressions.Regex.Replace(expected, "[^A-Z0-9_]", "_"), name);
        }
    }
}
