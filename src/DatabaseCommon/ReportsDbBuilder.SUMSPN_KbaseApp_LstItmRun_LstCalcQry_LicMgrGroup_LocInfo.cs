/*
 * Creates six fixed reporting tables by passing a hard-coded T-SQL script per table, along with
 * the caller's connection, to db.CreateTableAndInsertValues. Every script turns on ANSI_NULLS and
 * QUOTED_IDENTIFIER, then creates one dbo table on the PRIMARY filegroup. Four of the scripts also
 * insert starting rows, while SUMSPN and LicMgrGroup are left empty. The methods share no state
 * besides the db field and take no input other than the connection. None of these scripts refers
 * to another script's table, so their order relative to one another does not matter here.
 */
using System.Data.Common;
using System.Xml.XPath;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        #region Selected tables to manual create

        private void CreateTable_SUMSPN(DbConnection connection)
        {
            // The verbatim string has no format placeholders, so string.Format returns it
            // unchanged. Any literal brace added to one of these scripts must be written as {{ or
            // }}, or Format throws a FormatException. GO is a batch separator recognised by SQL
            // Server client tools rather than by the server itself, so the script needs a runner
            // that splits on it.
            string createString = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[SUMSPN](
	                [ACTTYP] [int] NULL,
	                [ACTSRT] [int] NULL,
	                [ACTCOA] [int] NULL,
	                [NOITEM] [int] NULL,
	                [NPCT01] [int] NULL,
	                [NPCT02] [int] NULL,
	                [NPCT03] [int] NULL,
	                [NPCT04] [int] NULL,
	                [NPCT05] [int] NULL,
	                [NPCT06] [int] NULL,
	                [NPCT07] [int] NULL,
	                [NPCT08] [int] NULL,
	                [NPCT09] [int] NULL,
	                [NPCT10] [int] NULL,
	                [NPCT11] [int] NULL,
	                [NPCT12] [int] NULL,
	                [LHOURS] [float] NULL,
	                [MCOST] [float] NULL,
	                [LCOST] [float] NULL
                ) ON [PRIMARY]");

            // SUMSPN is created with no rows, and all of its columns, including NPCT01 to NPCT12,
            // accept NULL.
            db.CreateTableAndInsertValues(createString, connection);
        }

        private void CreateTable_KbaseApp(DbConnection connection)
        {
            // Seeds three lookup rows, each pairing a one-character flag with an application name.
            // Both columns are nvarchar(50), so any name added here must fit in 50 characters.
            string createString = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[KbaseApp](
	                [KbaseFlag] [nvarchar](50) NULL,
	                [Engine] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[KbaseApp] ([KbaseFlag], [Engine]) VALUES (N'3', N'Aspen Capital Cost Estimator')
                INSERT [dbo].[KbaseApp] ([KbaseFlag], [Engine]) VALUES (N'E', N'Aspen Process Economic Analyzer')
                INSERT [dbo].[KbaseApp] ([KbaseFlag], [Engine]) VALUES (N'M', N'Aspen In-Plant Cost Estimator')");

            db.CreateTableAndInsertValues(createString, connection);
        }

        private void CreateTable_LstItmRun(DbConnection connection)
        {
            // Seeds five rows, each pairing a menu caption with a report file name. An apostrophe
            // inside a caption would have to be doubled within its N'...' literal, but the
            // ampersand in 'Design & Cost Basis' needs no escaping in T-SQL.
            string createString = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[LstItmRun](
	                [Menu_Item] [nvarchar](255) NULL,
	                [Rep_Name] [nvarchar](255) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[LstItmRun] ([Menu_Item], [Rep_Name]) VALUES (N'Maxiblock - ID', N'ItemRunMaxBlk_ID.rdl')
                INSERT [dbo].[LstItmRun] ([Menu_Item], [Rep_Name]) VALUES (N'Maxiblock - Descr', N'ItemRunMaxBlk_Desc.rdl')
                INSERT [dbo].[LstItmRun] ([Menu_Item], [Rep_Name]) VALUES (N'Design Data Sheets', N'DesDataShts.rdl')
                INSERT [dbo].[LstItmRun] ([Menu_Item], [Rep_Name]) VALUES (N'Design & Cost Basis', N'DesDataProj.rdl')
                INSERT [dbo].[LstItmRun] ([Menu_Item], [Rep_Name]) VALUES (N'Installation Details', N'ItemRunInstDets.rdl')");

            db.CreateTableAndInsertValues(createString, connection);
        }

        private void CreateTable_LstCalcQry(DbConnection connection)
        {
            // Stores twelve CREATE NONCLUSTERED INDEX statements as text, numbered 1 to 12 in
            // Order_ID: nine for table B, two for N and one for K. The names ix1 and ix2 are used
            // on both B and N, which SQL Server accepts because an index name only has to be
            // unique within its own table. SQLStr is nvarchar(max), which is why TEXTIMAGE_ON
            // [PRIMARY] places the large-value data. Order_ID is the only NOT NULL column, so
            // every new row must supply it.
            string createString = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[LstCalcQry](
	                [ID] [nvarchar](20) NULL,
	                [SQLStr] [nvarchar](max) NULL,
	                [Order_ID] [int] NOT NULL
                ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]

                GO
                INSERT [dbo].[LstCalcQry] ([ID], [SQLStr], [Order_ID]) VALUES (N'NCL_BIX1', N'CREATE NONCLUSTERED INDEX [ix1] ON [dbo].[B]  ( [PARAM] , [VALUET] ) INCLUDE ( [ORIGIN],[REFID] )', 1)
                INSERT [dbo].[LstCalcQry] ([ID], [SQLStr], [Order_ID]) VALUES (N'NCL_BIX2', N'CREATE NONCLUSTERED INDEX [ix2] ON [dbo].[B]  ( [PARAM],[REFID] ) INCLUDE ( [ORIGIN],[VALUET] )', 2)
                INSERT [dbo].[LstCalcQry] ([ID], [SQLStr], [Order_ID]) VALUES (N'NCL_BIX3', N'CREATE NONCLUSTERED INDEX [ix3] ON [dbo].[B]  ( [ITMCOD] , [PROPNAM] ) INCLUDE ( [PARAM],[VALUET],[UNIT],[REFID] )', 3)
                INSERT [dbo].[LstCalcQry] ([ID], [SQLStr], [Order_ID]) VALUES (N'NCL_BIX4', N'CREATE NONCLUSTERED INDEX [ix4] ON [dbo].[B]  ( [ORIGIN] , [PROPNAM] ) INCLUDE ( [VALUET] )', 4)
                INSERT [dbo].[LstCalcQry] ([ID], [SQLStr], [Order_ID]) VALUES (N'NCL_BIX5', N'CREATE NONCLUSTERED INDEX [ix5] ON [dbo].[B]  ( [ORIGIN] , [PROPNAM] )', 5)
                INSERT [dbo].[LstCalcQry] ([ID], [SQLStr], [Order_ID]) VALUES (N'NCL_BIX6', N'CREATE NONCLUSTERED INDEX [ix6] ON [dbo].[B]  ( [REFID] ) INCLUDE ( [VALUET],[PROPNAM] )', 6)
                INSERT [dbo].[LstCalcQry] ([ID], [SQLStr], [Order_ID]) VALUES (N'NCL_BIX7', N'CREATE NONCLUSTERED INDEX [ix7] ON [dbo].[B]  ( [ITMCOD] ) INCLUDE ( [ORIGIN],[VALUER],[UNIT],[REFID] )', 7)
                INSERT [dbo].[LstCalcQry] ([ID], [SQLStr], [Order_ID]) VALUES (N'NCL_BIX8', N'CREATE NONCLUSTERED INDEX [ix8] ON [dbo].[B]  ( [ITMCOD] ) INCLUDE ( [PARAM],[VALUET],[UNIT],[PROPNAM],[REFID] )', 8)
                INSERT [dbo].[LstCalcQry] ([ID], [SQLStr], [Order_ID]) VALUES (N'NCL_BIX9', N'CREATE NONCLUSTERED INDEX [ix9] ON [dbo].[B]  ( [ITMCOD],[REFID] ) INCLUDE ( [PARAM],[VALUET],[UNIT],[PROPNAM] )', 9)
                INSERT [dbo].[LstCalcQry] ([ID], [SQLStr], [Order_ID]) VALUES (N'NCL_NIX1', N'CREATE NONCLUSTERED INDEX [ix1] ON [dbo].[N]  ( [REFID] ) INCLUDE ( [USERTAG],[USEREQPCNT] )', 10)
                INSERT [dbo].[LstCalcQry] ([ID], [SQLStr], [Order_ID]) VALUES (N'NCL_NIX2', N'CREATE NONCLUSTERED INDEX [ix2] ON [dbo].[N]  ( [REFID] ) INCLUDE ( [USERTAG],[APPTYPE] )', 11)
                INSERT [dbo].[LstCalcQry] ([ID], [SQLStr], [Order_ID]) VALUES (N'NCL_KIX1', N'CREATE NONCLUSTERED INDEX [kx1] ON [dbo].[K]  ( [CESEQ] )', 12)
                ");

            // This script only inserts the index statements as data, so running it does not create
            // any index on B, N or K.
            db.CreateTableAndInsertValues(createString, connection);
        }

        private void CreateTable_LicMgrGroup(DbConnection connection)
        {
            // Only the table structure is created, and no group rows are inserted.
            string createString = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[LicMgrGroup](
	                [LicMgrGroupNo] [int] NULL,
	                [LicMgrGroup] [nvarchar](50) NULL
                ) ON [PRIMARY]");

            db.CreateTableAndInsertValues(createString, connection);
        }

        private void CreateTable_LocInfo(DbConnection connection)
        {
            // Seeds a single row with ID 1, an empty string in every text column and 0 in
            // ExchRate. ID is the only NOT NULL column, but the script declares no primary key or
            // unique constraint on it, so a second row with ID 1 would not be refused. TimeSav and
            // DateSav are nvarchar columns rather than date types, so each holds whatever text is
            // written to it.
            string createString = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[LocInfo](
	                [ID] [int] NOT NULL,
	                [ProjPath] [nvarchar](255) NULL,
	                [ProjDesc] [nvarchar](255) NULL,
	                [Location] [nvarchar](255) NULL,
	                [DefCurr] [nvarchar](255) NULL,
	                [Capacity] [nvarchar](50) NULL,
	                [Units] [nvarchar](50) NULL,
	                [ProdDesc] [nvarchar](255) NULL,
	                [Licensor] [nvarchar](50) NULL,
	                [UserInit] [nvarchar](50) NULL,
	                [TimeSav] [nvarchar](50) NULL,
	                [DateSav] [nvarchar](50) NULL,
	                [RepCurr] [nvarchar](50) NULL,
	                [ExchRate] [int] NULL,
	                [UserName] [nvarchar](255) NULL,
	                [UserGroup] [nvarchar](255) NULL,
	                [UserCompany] [nvarchar](255) NULL,
	                [UserGroupNo] [nvarchar](255) NULL,
	                [CompanyID] [nvarchar](255) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[LocInfo] ([ID], [ProjPath], [ProjDesc], [Location], [DefCurr], [Capacity], [Units], [ProdDesc], [Licensor], [UserInit], [TimeSav], [DateSav], [RepCurr], [ExchRate], [UserName], [UserGroup], [UserCompany], [UserGroupNo], [CompanyID]) VALUES (1, N'', N'', N'', N'', N'', N'', N'', N'', N'', N'', N'', N'', 0, N'', N'', N'', N'', N'')");

            // The script creates LocInfo and adds its one row in the same run, so the table starts
            // with exactly that one row.
            db.CreateTableAndInsertValues(createString, connection);
        }
        #endregion

    }
}
