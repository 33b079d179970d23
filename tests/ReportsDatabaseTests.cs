/*
 * Checks that DBCommon builds a scenario's reports database on the shared SQL Server fixture, and
 * how it handles a repeat call, a long name, a state change and a missing database. Each test
 * makes a fresh scenario through the fixture and calls CreateDatabase or CheckChangeDBState. It
 * then reads results back with the fixture's Scalar helper on a new connection. The first test
 * also checks DBINFO.xml and the data and log files that creation leaves in the scenario folder.
 * Some tests redirect Console.Error to read the message that a failing call writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace DatabaseCommon.Tests
{
    /// <summary>
    /// Joins the SqlServer collection, so this class shares the one fixture instance and does not
    /// run in parallel with the other classes in it.
    /// </summary>
    [Collection("SqlServer")]
    public class ReportsDatabaseTests
    {
        // every table and view that ReportsDbBuilder.CreateReportsDbTables makes
        const string Tables = "0_ELQ_EstRunDateTime|AccountSummary|B|C|COMCOD|D|DURE|DWG|DashboardIndirectMetrics|DashboardMetaData|DashboardMetrics|DatabaseState|E|ENG|F|G|Groups|H|J|K|KbaseApp|L|LicMgrGroup|LocInfo|LstCalcQry|LstItmRun|LstSave|LstSkipMsg|LstTrend|LstUDQ|LstUDQUnit|LstUDQ_IPM|LstUDQ_SI|LstUDT|M|MODUL|MilestoneIndirectMetrics|MilestoneMetaData|MilestoneMetrics|Milestones|N|Operation|P|PRCURR|PROCUR|Paste Errors|PostEvaluationUpdate|Properties_Bag|QSum|R|S|SI_TIC|SUMSPN|SYS|SkipMsgTable|Stored Queries|Stored Reports|T|TrendData|TrendDirCosts|TrendDirMH|TrendQty1|TrendQty2|TrendSpec|Trending|U|UCLEQ|UOM|UserGroup|Utilities|V|W|W_Results|X|Xref_Account|Xref_Account_Type|Xref_Apptype|Xref_AspenLogo|Xref_Class|Xref_Coamod_Civil|Xref_Coamod_Conc|Xref_Coamod_Elec|Xref_Coamod_Equip|Xref_Coamod_Inst|Xref_Coamod_Pipe|Xref_Coamod_Stl|Xref_Craftcodes|Xref_Craftnames|Xref_ExecSum|Xref_IPODKey|Xref_Icacoa|Xref_IcacoaInd|Xref_Icacoa_Groups|Xref_Indirect_And_HO|Xref_Itmcod|Xref_Matl_Cast|Xref_Matl_Clad|Xref_Matl_Pipe|Xref_Matl_Plate|Xref_Matl_Tube|Xref_Pctof|Xref_Piptyp|Xref_QSumCOA|Xref_QSumCOA_Criteria|Xref_QSumUnits|Xref_Source|Xref_SourceOfQuote|Xref_Subtype_Civil|Xref_Subtype_Elec|Xref_Subtype_Equip|Xref_Subtype_Inst|Xref_Subtype_Insul|Xref_Subtype_Pipe|Xref_Version|Y|Y_CapitalSummary|Z|xref_OuputFileNames";

        readonly SqlServerFixture _sql;

        public ReportsDatabaseTests(SqlServerFixture sql)
        {
            _sql = sql;
            // Rewrites the registry values before each test, so every test starts pointed at the
            // fixture's server whatever an earlier test left there.
            _sql.UseServer(_sql.Server.Address);
        }

        [Fact]
        public void CreateDatabase_BuildsTheScenariosReportsDatabase()
        {
            var scenario = _sql.NewScenario();

            Assert.True(scenario.CreateDatabase());

            string name = scenario.DatabaseName;
            // COUNT(*) never returns null, so this check passes for each name that exists; a
            // missing table or view makes the query throw and fails the test.
            foreach (string table in Tables.Split('|'))
            {
                Assert.NotNull(_sql.Scalar(name, $"SELECT COUNT(*) FROM [dbo].[{table}]"));
            }
            Assert.Equal(10, _sql.Scalar(name, "SELECT COUNT(*) FROM [dbo].[UserGroup]"));
            Assert.Equal(204, _sql.Scalar(name, "SELECT COUNT(*) FROM [dbo].[Stored Reports]"));
            Assert.Equal("A-249 TP316L", _sql.Scalar(name, "SELECT [ASTM Code] FROM Xref_Matl_Tube WHERE Symbol = '316LW'"));
            // The assembly version's minor revision, cast to short to match the column's type as
            // read back, must equal the stored build number.
            Assert.Equal((short)typeof(ReportsDbBuilder).Assembly.GetName().Version.MinorRevision,
                _sql.Scalar(name, "SELECT BuildNumber FROM Xref_Version WHERE Allowed = 49"));

            string folder = _sql.ScenarioFolder(scenario);
            // DBINFO.xml in the scenario folder describes the database through child elements of
            // Database; DataFileName and LogFileName are base names, joined here with .MDF and
            // .LDF.
            var info = XElement.Load(Path.Combine(folder, "DBINFO.xml")).Element("Database");
            Assert.Equal(name, info.Element("Name").Value);
            Assert.Equal(_sql.Server.Address, info.Element("Server").Value);
            Assert.Equal(_sql.Server.Port.ToString(), info.Element("PortNumber").Value);
            Assert.Equal("LOCAL", info.Element("Location").Value);
            Assert.Equal("12", info.Element("Version").Value);
            Assert.True(File.Exists(Path.Combine(folder, info.Element("DataFileName").Value + ".MDF")));
            Assert.True(File.Exists(Path.Combine(folder, info.Element("LogFileName").Value + ".LDF")));
        }

        [Fact]
        public void CreateDatabase_AgainKeepsTheDatabaseAndTheRowsWrittenSince()
        {
            var scenario = _sql.NewScenario();
            Assert.True(scenario.CreateDatabase());
            // Scalar runs the INSERT even though it returns no value; this row is what the second
            // CreateDatabase must leave intact.
            _sql.Scalar(scenario.DatabaseName, "INSERT [dbo].[Stored Queries] ([Name], [SQLStr]) VALUES (N'Kept', N'SELECT 1')");

            // A fresh DBCommon for the same project and scenario, so nothing held by the first
            // object takes part.
            Assert.True(new DBCommon(scenario.ProjectName, scenario.ScenarioName).CreateDatabase());

            Assert.Equal("SELECT 1", _sql.Scalar(scenario.DatabaseName, "SELECT SQLStr FROM [Stored Queries] WHERE Name = 'Kept'"));
        }

        [Fact]
        public void CreateDatabase_RefusesANameLongerThan128()
        {
            // A 120-character project name plus the nine-character scenario name from NewScenario;
            // the test expects the database name built from them to be refused.
            var scenario = _sql.NewScenario(new string('P', 120));
            var error = new StringWriter();
            // Console.Error is swapped for a StringWriter so the message written on failure can be
            // checked.
            Console.SetError(error);

            Assert.False(scenario.CreateDatabase());

            Assert.Contains("Database name is too long", error.ToString());
        }

        [Fact]
        public void Db_OpensTheDatabaseOfTheConnectionStringItIsGiven()
        {
            var scenario = _sql.NewScenario();
            Assert.True(scenario.CreateDatabase());

            using (var connection = new Db(scenario.CreateConnectionString()).CreateConnection())
            {
                Assert.Equal(scenario.DatabaseName, connection.Database);
            }
        }

        [Fact]
        public void CheckChangeDBState_SetsTheEvaluationStateUnlessReportsAreRunning()
        {
            var scenario = _sql.NewScenario();
            Assert.True(scenario.CreateDatabase());

            // A return of 1 means the state was set, and the DatabaseState row then holds E.
            Assert.Equal(1, scenario.CheckChangeDBState("E"));
            Assert.Equal("E", _sql.Scalar(scenario.DatabaseName, "SELECT EVALSTATE FROM DatabaseState"));

            // With REPSTATE set to R, the same request returns 0, so reports running blocks the
            // change.
            _sql.Scalar(scenario.DatabaseName, "UPDATE DatabaseState SET REPSTATE = 'R'");
            Assert.Equal(0, scenario.CheckChangeDBState("E"));
        }

        [Fact]
        public void CheckChangeDBState_ShowsTheErrorWhenTheDatabaseIsMissing()
        {
            var scenario = _sql.NewScenario();
            var error = new StringWriter();
            Console.SetError(error);

            // No CreateDatabase call here, so the database does not exist and the call returns -1.
            Assert.Equal(-1, scenario.CheckChangeDBState("E"));

            // The message must name the product and the missing database.
            Assert.Contains("Aspen Economics Reporter", error.ToString());
            Assert.Contains(scenario.DatabaseName, error.ToString());
        }
    }
}
