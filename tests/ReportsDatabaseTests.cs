using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace DatabaseCommon.Tests
{
    [Collection("SqlServer")]
    public class ReportsDatabaseTests
    {
        readonly SqlServerFixture _sql;

        public ReportsDatabaseTests(SqlServerFixture sql)
        {
            _sql = sql;
            _sql.UseServer(_sql.Server);
        }

        [Fact]
        public void CreateDatabase_BuildsTheScenariosReportsDatabase()
        {
            var scenario = _sql.NewScenario();

            Assert.True(scenario.CreateDatabase());

            Assert.Equal(10L, System.Convert.ToInt64(_sql.Scalar(scenario.DatabaseName, "SELECT COUNT(*) FROM [dbo].[UserGroup]")));
        }
    }
}
