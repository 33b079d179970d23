/*
 * Part of ReportsDbBuilder that creates six SQL Server lookup tables for reports and seeds five of
 * them with fixed rows. Each method holds one T-SQL script as a string and passes it, with the
 * caller's connection, to CreateTableAndInsertValues on db. The methods share no state, and no
 * table declares a key or foreign key, so they can run in any order. Xref_QSumCOA_Criteria maps an
 * account and ranges of ICACOA and COAMOD values to a QSUMCOA code, and Xref_QSumCOA names each of
 * those codes. Xref_QSumUnits is created empty.
 */
using System.Data.Common;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        /// <summary>
        /// Builds Xref_Subtype_Civil, a table of 17 rows that pairs each civil subtype number 1
        /// through 17 with its description.
        /// </summary>
        private void CreateTable_Xref_Subtype_Civil(DbConnection connection)
        {
            // Every script here is a $@ verbatim interpolated string with no placeholders, so any
            // literal { or } added to it must be doubled and any double quote must be written as
            // "". The GO lines are batch separators for SQL Server client tools, not T-SQL
            // statements. The script works as intended only if each GO line is treated as the end
            // of a batch. The longest description, 'Octagon w/ Projection', has 21 characters and
            // fits nvarchar(26). A longer value makes SQL Server reject the insert under its
            // default settings. Subtype has no unique constraint, so a repeated INSERT adds a
            // duplicate row.
            string createTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Subtype_Civil](
	                [Subtype] [smallint] NULL,
	                [Description] [nvarchar](26) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (1, N'Octagon w/ Projection')
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (2, N'Octagonal')
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (3, N'Paving')
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (4, N'Mass Pour')
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (5, N'Small Block')
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (6, N'Large Block')
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (7, N'Pile Cap')
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (8, N'Conduit Encasement')
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (9, N'Ring Wall Foundation')
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (10, N'Basin')
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (11, N'Elevated Slab')
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (12, N'Column & Beam')
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (13, N'Wall')
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (14, N'Grade Beam')
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (15, N'Pier')
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (16, N'Footing')
                INSERT [dbo].[Xref_Subtype_Civil] ([Subtype], [Description]) VALUES (17, N'Box')";

            // The table is created with no existence check, so a second run against the same
            // database has its CREATE TABLE rejected because the table already exists.
            db.CreateTableAndInsertValues(createTable, connection);
        }

        /// <summary>
        /// Builds Xref_SourceOfQuote, which holds 11 quote-source codes and their descriptions.
        /// Four of the codes have a variant ending in L that the descriptions mark as long lead:
        /// HD/HDL, SG/SGL, VB/VBL and VF/VFL.
        /// </summary>
        private void CreateTable_Xref_SourceOfQuote(DbConnection connection)
        {
            // Code is NOT NULL and nvarchar(4). The seeded codes have at most three characters, so
            // a new code can have up to four. Description allows 255 characters, well above the
            // longest seeded value.
            string createTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_SourceOfQuote](
	                [Code] [nvarchar](4) NOT NULL,
	                [Description] [nvarchar](255) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_SourceOfQuote] ([Code], [Description]) VALUES (N'HD', N'Historical Data')
                INSERT [dbo].[Xref_SourceOfQuote] ([Code], [Description]) VALUES (N'HDL', N'Historical Data Long Lead')
                INSERT [dbo].[Xref_SourceOfQuote] ([Code], [Description]) VALUES (N'LQ', N'Licensor Quote')
                INSERT [dbo].[Xref_SourceOfQuote] ([Code], [Description]) VALUES (N'OTH', N'Other')
                INSERT [dbo].[Xref_SourceOfQuote] ([Code], [Description]) VALUES (N'SG', N'System Generated')
                INSERT [dbo].[Xref_SourceOfQuote] ([Code], [Description]) VALUES (N'SGL', N'System Generated Long Lead')
                INSERT [dbo].[Xref_SourceOfQuote] ([Code], [Description]) VALUES (N'SS', N'Single Source Quote')
                INSERT [dbo].[Xref_SourceOfQuote] ([Code], [Description]) VALUES (N'VB', N'Vendor Budget Quote')
                INSERT [dbo].[Xref_SourceOfQuote] ([Code], [Description]) VALUES (N'VBL', N'Vendor Budget Quote Long Lead')
                INSERT [dbo].[Xref_SourceOfQuote] ([Code], [Description]) VALUES (N'VF', N'Vendor Firm Quote')
                INSERT [dbo].[Xref_SourceOfQuote] ([Code], [Description]) VALUES (N'VFL', N'Vendor Firm Quote Long Lead')";

            // The script and connection go to the same helper as every other table in this class.
            // Success or failure handling therefore depends entirely on that call.
            db.CreateTableAndInsertValues(createTable, connection);
        }

        /// <summary>
        /// Builds Xref_Source, three rows that map a two-character SOURCE code to a fabrication or
        /// subcontract description.
        /// </summary>
        private void CreateTable_Xref_Source(DbConnection connection)
        {
            // The Direct Hire row stores an empty string in SOURCE, not NULL. An equality join on
            // SOURCE matches that row only for empty values, never for NULL ones, because NULL
            // compares unequal to everything. Both fabrication descriptions have 23 characters,
            // within the nvarchar(25) limit.
            string createTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Source](
	                [SOURCE] [nvarchar](2) NULL,
	                [Description] [nvarchar](25) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Source] ([SOURCE], [Description]) VALUES (N'', N'Direct Hire Fabrication')
                INSERT [dbo].[Xref_Source] ([SOURCE], [Description]) VALUES (N'RS', N'Remote Shop Fabrication')
                INSERT [dbo].[Xref_Source] ([SOURCE], [Description]) VALUES (N'SS', N'System Subcontract')";

            // Like the other tables, this one has no key, so nothing stops a later script from
            // adding a second row with the same SOURCE.
            db.CreateTableAndInsertValues(createTable, connection);
        }

        /// <summary>
        /// Creates Xref_QSumUnits with no rows. Any QSUMCOA-to-KEYUNITS pairs must be written
        /// elsewhere.
        /// </summary>
        private void CreateTable_Xref_QSumUnits(DbConnection connection)
        {
            // ANSI_PADDING is switched ON before CREATE TABLE because SQL Server fixes a varchar
            // column's padding behaviour when the column is created. Under ON, KEYUNITS keeps
            // trailing blanks as stored. The closing SET ANSI_PADDING OFF restores the setting for
            // the rest of the session. Moving the CREATE after the OFF would change how KEYUNITS
            // stores trailing spaces. QSUMCOA is int here but float in the other QSUMCOA tables,
            // so a join between them compares after SQL Server converts the int side to float.
            string createTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING ON
                GO
                CREATE TABLE [dbo].[Xref_QSumUnits](
	                [QSUMCOA] [int] NOT NULL,
	                [KEYUNITS] [varchar](7) NOT NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";
            // Unlike the other methods, this script ends without INSERT statements, so it runs
            // only the SET and CREATE batches.
            db.CreateTableAndInsertValues(createTable, connection);
        }

        /// <summary>
        /// Builds Xref_QSumCOA_Criteria, 32 rules that assign a QSUMCOA summary code from an
        /// ACCOUNT value, an ICACOA range and a COAMOD range. The optional LOCATION label tells
        /// apart rules that share an account and ICACOA range.
        /// </summary>
        private void CreateTable_Xref_QSumCOA_Criteria(DbConnection connection)
        {
            // Every column except LOCATION and ID is float, and all seeded numbers are whole, so
            // they are held exactly. ICACOA_End and COAMOD_End are nullable, but every seeded row
            // fills them. Read as inclusive bounds, the account 4 rows cover ICACOA 0 to 999 with
            // no gaps or overlaps, and so do the account 8 rows. A single-value rule such as 436
            // to 436 gives QSUMCOA 4300. COAMOD splits some accounts: ACCOUNT 3 with ICACOA 350
            // gives 3100 for COAMOD 0 and 3000 for COAMOD 1 to 9. ACCOUNT 7 likewise gives 7100
            // for COAMOD 0 and 7000 for COAMOD 1 to 9. Account 3 rules cover only ICACOA 300 to
            // 399. QSUMCOA repeats across rows, for example 4800 three times, while ID differs on
            // every row.
            string createTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_QSumCOA_Criteria](
	                [QSUMCOA] [float] NULL,
	                [ACCOUNT] [float] NOT NULL,
	                [ICACOA_Start] [float] NOT NULL,
	                [ICACOA_End] [float] NULL,
	                [COAMOD_Start] [float] NOT NULL,
	                [COAMOD_End] [float] NULL,
	                [LOCATION] [nvarchar](50) NULL,
	                [ID] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (2000, 2, 0, 999, 0, 9, N'', N'COA_1000')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (3100, 3, 300, 389, 0, 0, N'AG Piping', N'COA_1200')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (3000, 3, 300, 389, 1, 9, N'UG Piping', N'COA_1400')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (3200, 3, 390, 399, 0, 9, N'PL Piping', N'COA_1500')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (4800, 4, 0, 409, 0, 9, N'', N'COA_1600')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (4000, 4, 410, 419, 0, 9, N'', N'COA_1800')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (4100, 4, 420, 421, 0, 9, N'', N'COA_2000')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (4400, 4, 422, 423, 0, 9, N'', N'COA_2200')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (4100, 4, 424, 429, 0, 9, N'', N'COA_2400')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (4200, 4, 430, 435, 0, 9, N'', N'COA_2600')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (4300, 4, 436, 436, 0, 9, N'', N'COA_2800')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (4200, 4, 437, 439, 0, 9, N'', N'COA_3000')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (4500, 4, 440, 444, 0, 9, N'', N'COA_3200')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (4600, 4, 445, 445, 0, 9, N'', N'COA_3400')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (4500, 4, 446, 459, 0, 9, N'', N'COA_3600')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (4800, 4, 460, 469, 0, 9, N'', N'COA_3800')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (4700, 4, 470, 479, 0, 9, N'', N'COA_4000')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (4800, 4, 480, 999, 0, 9, N'', N'COA_4200')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (5000, 5, 0, 999, 0, 9, N'', N'COA_4400')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (6000, 6, 0, 999, 0, 9, N'', N'COA_4600')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (7100, 7, 0, 999, 0, 0, N'AG Elec', N'COA_4800')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (7000, 7, 0, 999, 1, 9, N'UG Elec', N'COA_5000')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (8200, 8, 0, 810, 0, 9, N'', N'COA_5200')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (8000, 8, 811, 811, 0, 9, N'', N'COA_5400')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (8100, 8, 812, 812, 0, 9, N'', N'COA_5600')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (8200, 8, 813, 814, 0, 9, N'', N'COA_5800')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (8000, 8, 815, 815, 0, 9, N'', N'COA_6000')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (8200, 8, 816, 820, 0, 9, N'', N'COA_6200')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (8400, 8, 821, 821, 0, 9, N'', N'COA_6400')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (8300, 8, 822, 822, 0, 9, N'', N'COA_6600')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (8200, 8, 823, 999, 0, 9, N'', N'COA_6800')
                INSERT [dbo].[Xref_QSumCOA_Criteria] ([QSUMCOA], [ACCOUNT], [ICACOA_Start], [ICACOA_End], [COAMOD_Start], [COAMOD_End], [LOCATION], [ID]) VALUES (9000, 9, 0, 999, 0, 9, N'', N'COA_7000')";

            // Each QSUMCOA value seeded above also appears in Xref_QSumCOA. A new criteria code
            // needs a matching row there if reports look up its description.
            db.CreateTableAndInsertValues(createTable, connection);
        }

        /// <summary>
        /// Builds Xref_QSumCOA, the description list for summary codes. Codes 2000 to 9000 are the
        /// direct categories that Xref_QSumCOA_Criteria assigns. Codes 9999 and above are subtotal,
        /// indirect and project-cost lines that no criteria row produces.
        /// </summary>
        private void CreateTable_Xref_QSumCOA(DbConnection connection)
        {
            // QSUMCOA is float and nullable with no unique constraint, and descriptions are not
            // unique either: 'Contingency' is stored for both 10007 and 10099. The 9999
            // description starts with spaces, and nvarchar keeps them as part of the value.
            // Anything that trims or compares descriptions sees them. Code 3200 is inserted last,
            // out of numeric order. A table with no clustered index returns rows in no guaranteed
            // order, so any report that needs code order must sort explicitly.
            string createTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_QSumCOA](
	                [QSUMCOA] [float] NULL,
	                [QSUMCOADES] [nvarchar](255) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (2000, N'Equipment')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (3000, N'UG Pipe')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (3100, N'AG Pipe')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (4000, N'Earthwork')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (4100, N'Roads / RR')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (4200, N'Other Sitework')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (4300, N'Piling')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (4400, N'Paving')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (4500, N'Concrete')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (4600, N'Grout')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (4700, N'Bldg - Arch')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (4800, N'Other Civil')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (5000, N'Steel')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (6000, N'Instrumentation')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (7000, N'UG Electrical')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (7100, N'AG Electrical')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (8000, N'Pipe Insulation')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (8100, N'Equip Insulation')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (8200, N'Other Insulation')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (8300, N'Equip FPR')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (8400, N'Steel FPR')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (9000, N'Paint')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (9999, N'     Subtotal Directs')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10001, N'Const Equip & Indirects')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10002, N'Const Mgt, Staff, Supv')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10003, N'Freight')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10004, N'Taxes and Permits')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10005, N'Engineering')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10006, N'Other Project Costs')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10007, N'Contingency')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10010, N'Lump Sum Const Indirect')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10011, N'Fringe Benefits')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10012, N'Burdens')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10013, N'Consumables, Small Tools')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10014, N'Misc (Insurance, Etc)')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10015, N'Scaffolding')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10016, N'Equipment Rental')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10017, N'Vendor Reps')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10018, N'Field Services')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10019, N'Temp Const, Utilities')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10020, N'Mob / Demob')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10021, N'Camp & Catering')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10022, N'Travel')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10023, N'Overtime Premium')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10024, N'Special Item #1')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10025, N'Special Item #2')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10050, N'Lump Sum Freight')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10051, N'Domestic Freight')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10052, N'Ocean Freight')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10053, N'Air Freight')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10054, N'Module Freight')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10055, N'Other Freight')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10060, N'Lump Sum Taxes, Permits')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10061, N'Permits')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10062, N'Materials Taxes')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10063, N'Construction Taxes')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10064, N'Engineering Taxes')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10065, N'Other Taxes')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10070, N'Lump Sum Engineering')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10071, N'Basic Engineering')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10072, N'Detail Engineering')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10073, N'Material Procurement')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10074, N'Subcontract Procurement')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10075, N'Engineering Management')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10080, N'Lump Sum Const Mgmt')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10081, N'Home Office Const Supp')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10082, N'Construction Management')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10085, N'Field Const Supv')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10086, N'Start-up, Commissioning')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10090, N'G and A Overheads')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10091, N'Contract Fee')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10097, N'Escalation')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10098, N'Royalty, Misc Charges')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (10099, N'Contingency')
                INSERT [dbo].[Xref_QSumCOA] ([QSUMCOA], [QSUMCOADES]) VALUES (3200, N'Pipelines')";

            // If any batch is rejected, for example because the table already exists, the rows
            // after it are not inserted in that batch. The result then depends on how the helper
            // handles the failure.
            db.CreateTableAndInsertValues(createTable, connection);
        }
    }
}
