/*
 * Scripts the Xref_Icacoa table, with Account, ICACOA_Group and ICACOA as nullable smallint plus a
 * description of up to 255 characters, for db to run.
 */
using System.Data.Common;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        void CreateTable_Xref_Icacoa(DbConnection connection)
        {
            // A smallint holds only -32768 to 32767.
            string sqlCreateValues = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Icacoa](
	                [Account] [smallint] NULL,
	                [ICACOA_Group] [smallint] NULL,
	                [ICACOA] [smallint] NULL,
	                [ICACOA_Det_Desc_USA1] [nvarchar](255) NULL
                ) ON [PRIMARY]");
            db.CreateTableAndInsertValues(sqlCreateValues, connection);
        }
    }
}
