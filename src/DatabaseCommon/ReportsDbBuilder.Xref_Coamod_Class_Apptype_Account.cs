/*
 * Builds a set of small lookup tables in the reports database, each filled with a fixed list of
 * codes and their descriptions. Each method writes one T-SQL script as a single string and passes
 * it, with the caller's connection, to CreateTableAndInsertValues. The script first sets session
 * options, then creates the table, then inserts the rows. None of these methods calls another, and
 * this part of the class sets no order among them. The tables are linked through their codes:
 * Xref_Apptype.Account and Xref_Account_Type.ACCOUNT both use the ACCOUNT values that Xref_Account
 * describes.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using DatabaseCommon;



namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        /// <summary>
        /// Creates Xref_Coamod_Pipe, which maps COAMOD codes 0 to 2 to piping descriptions. Both
        /// columns are nullable and the table has no key or unique constraint, so nothing in the
        /// database stops duplicate codes. The rows in this script are the only thing that keeps
        /// each code unique.
        /// </summary>
        private void CreateTable_Xref_Coamod_Pipe(DbConnection connection)
        {
            // The $@ prefix makes this a verbatim interpolated string with no holes. Line breaks
            // and single quotes pass through as written, but any literal brace added to the SQL
            // must be doubled ({{ or }}), and any double quote must be written as "". The GO lines
            // are batch separators that client tools understand; they are not T-SQL statements,
            // and SQL Server itself would reject them if the text were sent as one command.
            var create = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Coamod_Pipe](
	                [COAMOD] [int] NULL,
	                [Description] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Coamod_Pipe] ([COAMOD], [Description]) VALUES (0, N'A/G Piping')
                INSERT [dbo].[Xref_Coamod_Pipe] ([COAMOD], [Description]) VALUES (1, N'U/G Piping')
                INSERT [dbo].[Xref_Coamod_Pipe] ([COAMOD], [Description]) VALUES (2, N'Chem Sewer')
                ";

            // The connection comes from the caller and is neither opened nor disposed here, so its
            // lifetime and state stay with the caller.
            db.CreateTableAndInsertValues(create, connection);
        }

        /// <summary>
        /// Creates Xref_Coamod_Inst. Its codes start at 1 and it has no row for 0, so a lookup of
        /// COAMOD 0 in this table finds nothing. The Pipe, Equip, Elec and Civil tables, by
        /// contrast, all have a 0 row.
        /// </summary>
        private void CreateTable_Xref_Coamod_Inst(DbConnection connection)
        {
            // Uses the same layout as the other COAMOD scripts: two SET batches, then the CREATE
            // TABLE in its own batch, then the INSERTs in the last batch. The INSERTs can only run
            // once the CREATE batch has made the table.
            var create = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Coamod_Inst](
	                [COAMOD] [int] NULL,
	                [Description] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Coamod_Inst] ([COAMOD], [Description]) VALUES (1, N'Cable Tray (Pneu)')
                INSERT [dbo].[Xref_Coamod_Inst] ([COAMOD], [Description]) VALUES (2, N'Cable Tray (Elec)')
                ";

            // Sends the script through the same helper as every other method in this file.
            db.CreateTableAndInsertValues(create, connection);
        }

        /// <summary>
        /// Creates Xref_Coamod_Equip, which has two codes: 0 for direct hire installation and 1 for
        /// subcontract equipment.
        /// </summary>
        private void CreateTable_Xref_Coamod_Equip(DbConnection connection)
        {
            // The script does not check whether the table exists, and CREATE TABLE raises an error
            // if Xref_Coamod_Equip is already in the database. The table must therefore be absent
            // before this runs.
            var create = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Coamod_Equip](
	                [COAMOD] [int] NULL,
	                [Description] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Coamod_Equip] ([COAMOD], [Description]) VALUES (0, N'Direct Hire Installation')
                INSERT [dbo].[Xref_Coamod_Equip] ([COAMOD], [Description]) VALUES (1, N'Subcontract Equipment')
                ";

            // Passes the finished script and the caller's connection on unchanged.
            db.CreateTableAndInsertValues(create, connection);
        }

        /// <summary>
        /// Creates Xref_Coamod_Elec. It uses codes 0 and 1 with the same A/G and U/G description
        /// prefixes as codes 0 and 1 of the pipe table.
        /// </summary>
        private void CreateTable_Xref_Coamod_Elec(DbConnection connection)
        {
            // Uses the same two-column int/nvarchar(50) shape as the other two-column COAMOD
            // tables, so a report can read any of them with the same column names.
            var create = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Coamod_Elec](
	                [COAMOD] [int] NULL,
	                [Description] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Coamod_Elec] ([COAMOD], [Description]) VALUES (0, N'A/G Elec')
                INSERT [dbo].[Xref_Coamod_Elec] ([COAMOD], [Description]) VALUES (1, N'U/G Elec')
                ";

            // Uses the same hand-off as the other table builders.
            db.CreateTableAndInsertValues(create, connection);
        }

        /// <summary>
        /// Creates Xref_Coamod_Conc, which differs from the other COAMOD tables in two ways: COAMOD
        /// is smallint here rather than int, and there is an extra PourSize column. Codes 1 to 6
        /// rise by pour size. For example, code 3 'Large Blocks' covers 10 to 25 CY and code 4
        /// starts at 25. Adjacent ranges share their end values (10 appears in both code 2 and code
        /// 3). Because PourSize is nvarchar, these ranges are display text and cannot be compared
        /// as numbers.
        /// </summary>
        private void CreateTable_Xref_Coamod_Conc(DbConnection connection)
        {
            // The N'...' literals are Unicode strings that match the nvarchar columns. The < and >
            // signs inside the PourSize values are plain text within the quotes.
            var create = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Coamod_Conc](
	                [COAMOD] [smallint] NULL,
	                [Description] [nvarchar](50) NULL,
	                [PourSize] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Coamod_Conc] ([COAMOD], [Description], [PourSize]) VALUES (1, N'Small Blocks', N'<3 CY [<2.3 M3]')
                INSERT [dbo].[Xref_Coamod_Conc] ([COAMOD], [Description], [PourSize]) VALUES (2, N'Medium Blocks', N'3-10 CY [2.3-7.65 M3]')
                INSERT [dbo].[Xref_Coamod_Conc] ([COAMOD], [Description], [PourSize]) VALUES (3, N'Large Blocks', N'10-25 CY [7.65-19.1 M3]')
                INSERT [dbo].[Xref_Coamod_Conc] ([COAMOD], [Description], [PourSize]) VALUES (4, N'Mass Pours (Sm)', N'25 to 50 CY [19.1-38.2 M3]')
                INSERT [dbo].[Xref_Coamod_Conc] ([COAMOD], [Description], [PourSize]) VALUES (5, N'Mass Pours (Med)', N'50 to 100 CY [38.2-76.5 M3]')
                INSERT [dbo].[Xref_Coamod_Conc] ([COAMOD], [Description], [PourSize]) VALUES (6, N'Mass Pours (Lg)', N'>100 CY [76.5 M3]')
                INSERT [dbo].[Xref_Coamod_Conc] ([COAMOD], [Description], [PourSize]) VALUES (7, N'Piling', N'')
                INSERT [dbo].[Xref_Coamod_Conc] ([COAMOD], [Description], [PourSize]) VALUES (8, N'Conduit Envelopes', N'')
                INSERT [dbo].[Xref_Coamod_Conc] ([COAMOD], [Description], [PourSize]) VALUES (9, N'Elevated Slabs', N'')
                ";

            // The table and its nine rows come from this single call; no other method in this file
            // adds rows to Xref_Coamod_Conc.
            db.CreateTableAndInsertValues(create, connection);
        }

    	/// <summary>
    	/// Creates Xref_Coamod_Civil, which has two paving codes: 0 for other paving and 1 for
    	/// roads.
    	/// </summary>
    	private void CreateTable_Xref_Coamod_Civil(DbConnection connection)
        {
            // Same layout as the other two-column COAMOD scripts. Each description here is well
            // under the 50-character column limit.
            var create = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Coamod_Civil](
	                [COAMOD] [int] NULL,
	                [Description] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Coamod_Civil] ([COAMOD], [Description]) VALUES (0, N'Site Dev Paving (Other)')
                INSERT [dbo].[Xref_Coamod_Civil] ([COAMOD], [Description]) VALUES (1, N'Site Dev Paving (Roads)')
                ";

            // Passes the script and connection on, as the other builders do.
            db.CreateTableAndInsertValues(create, connection);
        }

    	/// <summary>
    	/// Creates Xref_Class, which maps Class codes to area or item groups. Most codes are
    	/// multiples of ten; 11, 21 and 31 sit next to 10, 20 and 30 as demolition or building
    	/// variants. Rows 11 and 21 are inserted last. The table has no index and reads carry no
    	/// ORDER BY, so insert order does not set read order, and a report that needs codes in
    	/// order must sort them itself.
    	/// </summary>
    	private void CreateTable_Xref_Class(DbConnection connection)
        {
            // Description is only nvarchar(26). The longest value, 'Area Components, Testing', is
            // 24 characters, so any new description longer than 26 characters will not fit the
            // column.
            var create = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Class](
	                [Class] [int] NULL,
	                [Description] [nvarchar](26) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Class] ([Class], [Description]) VALUES (0, N'Other')
                INSERT [dbo].[Xref_Class] ([Class], [Description]) VALUES (1, N'Site Development')
                INSERT [dbo].[Xref_Class] ([Class], [Description]) VALUES (10, N'Process Equipment')
                INSERT [dbo].[Xref_Class] ([Class], [Description]) VALUES (20, N'Bulk Items')
                INSERT [dbo].[Xref_Class] ([Class], [Description]) VALUES (30, N'Area Components, Testing')
                INSERT [dbo].[Xref_Class] ([Class], [Description]) VALUES (31, N'Buildings')
                INSERT [dbo].[Xref_Class] ([Class], [Description]) VALUES (40, N'Area Site Development')
                INSERT [dbo].[Xref_Class] ([Class], [Description]) VALUES (50, N'Unit Substation (USS)')
                INSERT [dbo].[Xref_Class] ([Class], [Description]) VALUES (60, N'Main Substation (MSS)')
                INSERT [dbo].[Xref_Class] ([Class], [Description]) VALUES (70, N'Control Center (CTL)')
                INSERT [dbo].[Xref_Class] ([Class], [Description]) VALUES (80, N'Operator Center (OPS)')
                INSERT [dbo].[Xref_Class] ([Class], [Description]) VALUES (90, N'Project Items')
                INSERT [dbo].[Xref_Class] ([Class], [Description]) VALUES (11, N'Equipment Demolition')
                INSERT [dbo].[Xref_Class] ([Class], [Description]) VALUES (21, N'Bulk Item Demolition')
                ";

            // Hands the Xref_Class script to the shared helper with the caller's connection.
            db.CreateTableAndInsertValues(create, connection);
        }

		/// <summary>
		/// Creates Xref_AspenLogo with a single varbinary(max) column and inserts no rows, so the
		/// table starts empty after this call. TEXTIMAGE_ON [PRIMARY] puts the column's
		/// large-object data on the PRIMARY filegroup alongside the rows.
		/// </summary>
		private void CreateTable_Xref_AspenLogo(DbConnection connection)
        {
            // ANSI_PADDING is on while the table is created, and a column keeps the setting it was
            // created under, so varbinary values in LogoLocation keep any trailing zero bytes. The
            // closing SET ANSI_PADDING OFF only changes the session option afterwards; it does not
            // alter the column.
            var create = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING ON
                GO
                CREATE TABLE [dbo].[Xref_AspenLogo](
	                [LogoLocation] [varbinary](max) NULL
                ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF
                GO
                ";

            // The same helper is called here even though this script contains no INSERT
            // statements.
            db.CreateTableAndInsertValues(create, connection);
        }

    	/// <summary>
    	/// Creates Xref_Apptype, which maps each APPTYPE code to a short symbol, a description and
    	/// an Account code. Account points at Xref_Account.ACCOUNT. For example, 84 'INS'
    	/// Instrumentation has Account 6, which Xref_Account shows as '(6) Instruments'. Equipment
    	/// types, codes 1 to 75, all carry Account 2, and the codes have gaps (there is no 2, 5 or
    	/// 23). Symbols are not unique: 'ELC' is used by 85 and 88, and 'EARTH' by 93 and 99, so
    	/// lookups must use APPTYPE rather than the symbol. Rows 0 and 89 are inserted last.
    	/// </summary>
    	private void CreateTable_Xref_Apptype(DbConnection connection)
        {
            // Account is smallint here, while Xref_Account.ACCOUNT is int and
            // Xref_Account_Type.ACCOUNT is float. SQL Server converts these implicitly when the
            // tables are joined on the account code.
            var create = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Apptype](
	                [APPTYPE] [int] NULL,
	                [APPTYPESym] [nvarchar](50) NULL,
	                [Description] [nvarchar](50) NULL,
	                [Account] [smallint] NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (1, N'AC', N'Air Compressors', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (3, N'AD', N'Air Dryers', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (4, N'AT', N'Agitated Tanks', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (6, N'BL', N'Blenders', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (7, N'C', N'Condensers', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (8, N'CTW', N'Cooling Towers', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (9, N'CE', N'Cranes', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (10, N'CO', N'Conveyors', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (11, N'CP', N'Centrifugal Pumps', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (12, N'CR', N'Crushers', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (13, N'CRY', N'Crystallizers', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (14, N'CT', N'Centrifuges', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (15, N'DDT', N'Double Diameter Towers', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (16, N'D', N'Dryers', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (17, N'DC', N'Dust Collectors', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (18, N'DD', N'Drum Dryers', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (19, N'E', N'Evaporators', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (20, N'EG', N'Electrical Generators', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (21, N'EJ', N'Ejectors', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (22, N'EL', N'Elevators', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (24, N'F', N'Filters', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (26, N'FE', N'Feeders', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (27, N'FL', N'Flakers', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (28, N'FLR', N'Flares', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (29, N'FN', N'Fans', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (32, N'GC', N'Gas Compressors', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (34, N'GP', N'Gear Pumps', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (36, N'HE', N'Heat Exchangers', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (37, N'HO', N'Hoists', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (38, N'HT', N'Horizontal Tanks', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (39, N'HU', N'Heating Units', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (42, N'K', N'Kneaders', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (43, N'M', N'Mills', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (44, N'MX', N'Mixers', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (45, N'P', N'Pumps', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (48, N'R', N'Reactors', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (49, N'RD', N'Rotary Dryers', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (50, N'RU', N'Refrigeration Units', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (52, N'S', N'Scales', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (53, N'ST', N'Stock Treatment', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (54, N'SE', N'Separation Equipment', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (55, N'STK', N'Stacks', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (56, N'STB', N'Steam Boiler', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (57, N'T', N'Thickeners', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (58, N'TDS', N'Tray Drying Systems', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (60, N'TW', N'Towers', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (62, N'VP', N'Vacuum Pumps', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (63, N'VS', N'Vibrating Screens', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (64, N'VT', N'Vertical Tanks', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (65, N'WFE', N'Wiped Film Evaporators', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (66, N'WTS', N'Water Treatment Systems', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (68, N'MOT', N'Motors', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (69, N'RB', N'Reboilers', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (70, N'FU', N'Furnaces', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (71, N'TUR', N'Turbines', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (72, N'AG', N'Agitators', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (73, N'LIN', N'Linings', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (74, N'PAK', N'Packing', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (75, N'', N'Cost Known Equipment', 2)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (77, N'', N'Cost Known Bulks', 0)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (80, N'', N'Buildings', 4)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (81, N'PIP', N'Piping', 3)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (82, N'CIV', N'Civil', 4)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (83, N'STL', N'Steelwork', 5)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (84, N'INS', N'Instrumentation', 6)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (85, N'ELC', N'Electrical - General', 7)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (86, N'INL', N'Insulation', 8)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (87, N'PNT', N'Paint', 9)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (88, N'ELC', N'Electrical - Substation', 7)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (91, N'DEMOL', N'Demolition', 4)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (92, N'DRAINS', N'Drainage', 4)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (93, N'EARTH', N'Earthwork - General', 4)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (94, N'FENCE', N'Fencing', 4)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (95, N'LANDSP', N'Landscaping', 4)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (96, N'PAVING', N'Paving', 4)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (97, N'PILING', N'Piling', 4)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (98, N'RAILRD', N'Railroads', 4)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (99, N'EARTH', N'Earthwork - Excavation', 4)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (100, N'', N'Library Items', 0)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (101, N'', N'Equipment Model Library', 0)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (0, N'', N'Project / Area Level', 0)
                INSERT [dbo].[Xref_Apptype] ([APPTYPE], [APPTYPESym], [Description], [Account]) VALUES (89, N'CCP', N'Pipeline', 3)
                ";

            // The script for this table is the largest in the file, but it goes through the same
            // single call as the others.
            db.CreateTableAndInsertValues(create, connection);
        }

    	/// <summary>
    	/// Creates Xref_Account_Type, which maps a short type code to an ACCOUNT and an
    	/// ICACOA_Group. There are two families of rows. The twelve P-prefixed codes (P0 to P9, PA,
    	/// PB) all have ACCOUNT 0 and use groups 1 to 7, with several sharing a group: P1 and P2
    	/// use 1; P6, PA and PB use 2; P7 to P9 use 6. The other eight codes map one-to-one to
    	/// accounts 2 to 9 with group equal to ACCOUNT times 100; for example, 'I' maps to 6 and
    	/// 600. ACCOUNT alone therefore does not identify a row.
    	/// </summary>
    	private void CreateTable_Xref_Account_Type(DbConnection connection)
        {
            // The column name [Account Type] contains a space, so every query must bracket or
            // quote it. Both numeric columns are float; the small whole numbers stored here are
            // exact in float, and comparing them with the int ACCOUNT in Xref_Account goes through
            // implicit conversion.
            var create = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Account_Type](
	                [Account Type] [nvarchar](5) NULL,
	                [ACCOUNT] [float] NULL,
	                [ICACOA_Group] [float] NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'P1', 0, 1)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'P2', 0, 1)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'P3', 0, 3)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'P4', 0, 4)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'P5', 0, 5)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'P6', 0, 2)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'P7', 0, 6)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'P8', 0, 6)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'P9', 0, 6)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'P0', 0, 7)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'PA', 0, 2)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'PB', 0, 2)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'EQ', 2, 100)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'P', 3, 300)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'C', 4, 400)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'ST', 5, 500)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'I', 6, 600)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'E', 7, 700)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'IN', 8, 800)
                INSERT [dbo].[Xref_Account_Type] ([Account Type], [ACCOUNT], [ICACOA_Group]) VALUES (N'PT', 9, 900)";

            // The closing quote comes straight after the last INSERT, so that statement ends the
            // final batch.
            db.CreateTableAndInsertValues(create, connection);
        }

        /// <summary>
        /// Creates Xref_Account, the text for each account code in three forms: a full form with an
        /// '(n)' prefix, a plain description, and a short 'n-ABC' tag. The codes are 0 and 2 to 9,
        /// with no row for 1, so an Account value of 1 from another table finds no description
        /// here. Description and Short Description are limited to 15 characters.
        /// </summary>
        private void CreateTable_Xref_Account(DbConnection connection)
        {
            // A worked path across the tables: APPTYPE 81 Piping has Account 3 in Xref_Apptype.
            // Account 3 appears here as '(3) Piping' and '3-PIP'. In Xref_Account_Type, the same
            // account is type 'P' with ICACOA_Group 300.
            var create = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Account](
	                [ACCOUNT] [int] NULL,
	                [Full Description] [nvarchar](50) NULL,
	                [Description] [nvarchar](15) NULL,
	                [Short Description] [nvarchar](15) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Account] ([ACCOUNT], [Full Description], [Description], [Short Description]) VALUES (0, N'(0) General', N'General', N'0-GEN')
                INSERT [dbo].[Xref_Account] ([ACCOUNT], [Full Description], [Description], [Short Description]) VALUES (2, N'(2) Equipment', N'Equipment', N'2-EQP')
                INSERT [dbo].[Xref_Account] ([ACCOUNT], [Full Description], [Description], [Short Description]) VALUES (3, N'(3) Piping', N'Piping', N'3-PIP')
                INSERT [dbo].[Xref_Account] ([ACCOUNT], [Full Description], [Description], [Short Description]) VALUES (4, N'(4) Civil', N'Civil', N'4-CIV')
                INSERT [dbo].[Xref_Account] ([ACCOUNT], [Full Description], [Description], [Short Description]) VALUES (5, N'(5) Steel', N'Steel', N'5-STL')
                INSERT [dbo].[Xref_Account] ([ACCOUNT], [Full Description], [Description], [Short Description]) VALUES (6, N'(6) Instruments', N'Instruments', N'6-INST')
                INSERT [dbo].[Xref_Account] ([ACCOUNT], [Full Description], [Description], [Short Description]) VALUES (7, N'(7) Electrical', N'Electrical', N'7-ELC')
                INSERT [dbo].[Xref_Account] ([ACCOUNT], [Full Description], [Description], [Short Description]) VALUES (8, N'(8) Insulation', N'Insulation', N'8-INL')
                INSERT [dbo].[Xref_Account] ([ACCOUNT], [Full Description], [Description], [Short Description]) VALUES (9, N'(9) Paint', N'Paint', N'9-PNT')";

            // This is the last table builder in this part of the class; like the others, it
            // depends on the caller supplying a usable connection.
            db.CreateTableAndInsertValues(create, connection);
        }
    }
}
