/*
 * Exercises ResultsDbWriter, which buffers rows per table and writes them into a scenario's
 * database in bulk. Tests create the database through DBCommon, build a writer for the same
 * project and scenario, and queue rows with the Update methods. They then call UpdateTablesBulk
 * and AwaitTasks, which is where failures of the bulk writes surface. Row reads back exactly one
 * row as an object array, so whole rows can be compared, with NULLs as DBNull. Other tests cover
 * table selection, connection checks, RunQuery and detaching.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ResultsDb;
using Xunit;

namespace DatabaseCommon.Tests
{
    [Collection("SqlServer")]
    public class ResultsDbTests
    {
        readonly SqlServerFixture _sql;

        public ResultsDbTests(SqlServerFixture sql)
        {
            _sql = sql;
            _sql.UseServer(_sql.Server.Address);
        }

        /// <summary>
        /// Makes a scenario whose database already exists, which most writer tests need.
        /// </summary>
        DBCommon NewDatabase()
        {
            var scenario = _sql.NewScenario();
            Assert.True(scenario.CreateDatabase());
            return scenario;
        }

        /// <summary>
        /// Returns the single row a query yields and fails the test if there are none or more than
        /// one; the connection is opened and closed here.
        /// </summary>
        object[] Row(string database, string sql)
        {
            using (var connection = SqlServerFixture.Connect(_sql.Server, database))
            {
                using (var reader = new SqlCommand(sql, connection).ExecuteReader())
                {
                    Assert.True(reader.Read());
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    Assert.False(reader.Read());
                    return row;
                }
            }
        }

        [Fact]
        public void UpdateTablesBulk_WritesTheBufferedRowsIntoTheirTables()
        {
            var scenario = NewDatabase();
            var writer = new ResultsDbWriter(scenario.ProjectName, scenario.ScenarioName);
            Assert.True(writer.IsValid);

            // 100 QSum rows whose quantity is 19.5 times the row number, so the quantities sum to
            // 19.5 × 5050.
            for (int row = 1; row <= 100; row++)
            {
                writer.UpdateQSum(row, 2, 3, 4, 5, 6, 7, 8, "", 10, "EQ", "PUMP", "", "SRC", 15, 16, 17, "Pump item", 19.5 * row, 20, "EA", 22, 23.25, 24.5, 25.75, "CS", 27.5, 28, 29.5, 30);
            }
            writer.UpdateG(1, 2, 3, 4, 5, 6, 7, 8, 9.5, 10, new[] { 11, 12, 13 });
            writer.UpdateT("S1", "100.5", "", "18", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10");
            // The Cash row: the values are Units, Value, then Year1 onward; the empty string and
            // n/a are expected to be stored as NULL.
            writer.UpdateW_Results("Cash", "NPV", "Net present value", new[] { "USD", "1.5", "", "3", "n/a" });
            // 250 more rows with 52 values each: Units, Value, then Year1 to Year50. values[c] is
            // row*c + 0.25, so Value sums to 31375 + 62.5 and Year50 (index 51) sums to 31375*51 +
            // 62.5.
            for (int row = 1; row <= 250; row++)
            {
                var values = new string[52];
                values[0] = "USD";
                for (int column = 1; column < values.Length; column++) values[column] = (row * column + 0.25).ToString(System.Globalization.CultureInfo.InvariantCulture);
                writer.UpdateW_Results("Year" + row, "NPV", "Net present value", values);
            }
            writer.UpdateTablesBulk();
            // AwaitTasks waits for the writes that UpdateTablesBulk started, and the reads below
            // rely on that.
            writer.AwaitTasks();

            string name = scenario.DatabaseName;
            var qsum = Row(name, "SELECT CESEQ, SUBAREA, ORIGIN, COMPONENT, LOCID, QUANT, KEYQUANTTYPE, DUPQTY, PIPTYP FROM QSum WHERE CESEQ = 1");
            // The expected row shows empty strings as NULL, COMPONENT joined with the ID argument,
            // and typed columns read back as byte, short and int.
            Assert.Equal(new object[] { 1, DBNull.Value, "EQ", "PUMP(ID:10)", DBNull.Value, 19.5, (byte)20, (short)28, 30 }, qsum);
            Assert.Equal(new object[] { 100, 19.5 * 5050 }, Row(name, "SELECT COUNT(*), SUM(QUANT) FROM QSum"));
            // 251 rows: the Cash row plus 250 Year rows. Value adds 1.5 from Cash to 31375 + 62.5
            // from the rest; Cash has no Year50, so that sum comes only from the Year rows.
            Assert.Equal(new object[] { 251, 1.5 + 31375 + 62.5, 31375 * 51 + 62.5 }, Row(name, "SELECT COUNT(*), SUM(Value), SUM(Year50) FROM W_Results"));
            var g = Row(name, "SELECT HRSPDA, NPCT01, NPCT03, NPCT04, NPCT12 FROM G");
            // Three percentages fill NPCT01 to NPCT03, and the later percentage columns stay NULL.
            Assert.Equal(new object[] { 9.5, 11, 13, DBNull.Value, DBNull.Value }, g);
            var t = Row(name, "SELECT DUMMYCOL, STREAM, TEMP, PRESS, SOLMDEN FROM T");
            // DUMMYCOL and the empty PRESS stay NULL, numbers given as text are stored as floats,
            // and the last argument lands in SOLMDEN.
            Assert.Equal(new object[] { DBNull.Value, "S1", 100.5, DBNull.Value, 10.0 }, t);
            var w = Row(name, "SELECT Category, Units, Value, Year1, Year2, Year3 FROM W_Results WHERE Category = 'Cash'");
            Assert.Equal(new object[] { "Cash", "USD", 1.5, DBNull.Value, 3.0, DBNull.Value }, w);

            // With the database detached, the queued V row cannot be written; the failure shows
            // only at AwaitTasks, as an AggregateException.
            writer.UpdateV("Costs", "lost", "12", "USD");
            scenario.DetachDatabase();
            writer.UpdateTablesBulk();
            Assert.Throws<AggregateException>(() => writer.AwaitTasks());
        }

        [Fact]
        public void Writer_OpensOnlyTheValidTablesItIsGiven()
        {
            var scenario = NewDatabase();
            // Only V and NotATable are requested; the test expects the writer to skip the unknown
            // name and open just V.
            var writer = new ResultsDbWriter(scenario.ProjectName, scenario.ScenarioName, "V", "NotATable");

            writer.UpdateV("Costs", "ignored", "12", "USD");
            // W was not opened, so it has no buffer and the update throws.
            Assert.Throws<KeyNotFoundException>(() => writer.UpdateW("A", "B", "C", "D"));
            writer.UpdateTablesBulk();
            writer.AwaitTasks();

            // The second argument is expected as NULL in the stored row.
            Assert.Equal(new object[] { "Costs", DBNull.Value, "12", "USD" }, Row(scenario.DatabaseName, "SELECT * FROM V"));
        }

        [Fact]
        public void Connection_NeedsAProjectAndAnExistingDatabase()
        {
            var scenario = _sql.NewScenario();
            // Before CreateDatabase the writer finds no database and is invalid.
            Assert.False(new ResultsDbWriter(scenario.ProjectName, scenario.ScenarioName).IsValid);

            Assert.True(scenario.CreateDatabase());
            var writer = new ResultsDbWriter(scenario.ProjectName, scenario.ScenarioName);
            Assert.True(writer.IsValid);
            // An empty project name makes CreateConnection fail; with no arguments it connects to
            // the writer's own scenario.
            Assert.False(writer.CreateConnection("", scenario.ScenarioName));
            Assert.True(writer.CreateConnection());
        }

        [Fact]
        public void RunQuery_TellsWhetherTheStatementRan()
        {
            var scenario = NewDatabase();
            var writer = new ResultsDbWriter(scenario.ProjectName, scenario.ScenarioName);

            // RunQuery returns true when the statement runs and false when it fails, here on an
            // unknown table; the read below shows the first statement took effect.
            Assert.True(writer.RunQuery("UPDATE DatabaseState SET REPSTATE = 'R'"));
            Assert.False(writer.RunQuery("UPDATE NoSuchTable SET X = 1"));

            Assert.Equal("R", _sql.Scalar(scenario.DatabaseName, "SELECT REPSTATE FROM DatabaseState"));
        }

        [Fact]
        public void DetatchDatabase_DetachesTheScenariosDatabase()
        {
            var scenario = NewDatabase();
            var writer = new ResultsDbWriter(scenario.ProjectName, scenario.ScenarioName);

            writer.DetatchDatabase();

            // DB_ID yields NULL once the database is gone, and ExecuteScalar returns that as
            // DBNull.
            Assert.IsType<DBNull>(_sql.Scalar("master", $"SELECT DB_ID('{scenario.DatabaseName}')"));
        }
    }
}
