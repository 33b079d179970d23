/*
 * Scripts the reports database's Groups table, a nullable group number and name with no key, for
 * db to run on the caller's connection.
 */
using System.Data.Common;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        void CreateTable_Groups(DbConnection connection)
        {
            // The text has no braces, so Format returns it as written.
            string sqlCreateValues = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Groups](
	                [GroupNo] [int] NULL,
	                [Group] [nvarchar](50) NULL
                ) ON [PRIMARY]");
            db.CreateTableAndInsertValues(sqlCreateValues, connection);
        }
    }
}
