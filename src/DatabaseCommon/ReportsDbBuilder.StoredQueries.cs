/*
 * Scripts the Stored Queries table, query names with their text up to nvarchar(max), for db to run
 * on the caller's connection.
 */
using System.Data.Common;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        void CreateTable_StoredQueries(DbConnection connection)
        {
            // TEXTIMAGE_ON puts the nvarchar(max) column's data on PRIMARY too.
            string sqlCreateValues = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Stored Queries](
	                [Name] [nvarchar](255) NULL,
	                [SQLStr] [nvarchar](max) NULL
                ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
            db.CreateTableAndInsertValues(sqlCreateValues, connection);
        }
    }
}
