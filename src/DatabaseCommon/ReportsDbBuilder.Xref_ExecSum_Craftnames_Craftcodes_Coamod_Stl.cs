/*
 * Creates four fixed SQL Server lookup tables for the reports database, one per private method of
 * ReportsDbBuilder. Each method builds a constant T-SQL script that sets two session options,
 * creates one table with only nullable columns and no keys, and inserts hard-coded rows. The
 * script and the caller's DbConnection then go to db.CreateTableAndInsertValues. The methods read
 * no input besides the connection and share only the db member. None of the scripts refers to
 * another table, so the shown code imposes no order among them.
 */
using System.Data.Common;

namespace DatabaseCommon
{
	public partial class ReportsDbBuilder
	{

		/// <summary>
		/// Creates Xref_ExecSum and fills it with 33 rows. Rows with Order 1 through 32 each pair a
		/// Title with a Field1 number and with 'Y_NonValues' or 'Y_Values' in Table. Eight rows use
		/// 'Y_Values'; for example, Order 5 has Field1 33 and Title 'Capacity'. Field1 values 500
		/// to 503 sit on the rows titled 'Project Information', 'Schedule', 'Investment' and
		/// 'Miscellaneous'. The last row has NULL Order and Field1 and empty Table and Title. SQL
		/// Server sorts NULL first in ascending order, so that row comes first when ordering by
		/// Order.
		/// </summary>
		private void CreateTable_Xref_ExecSum(DbConnection connection)
		{
			// The script is one verbatim string passed to string.Format with no arguments, so it
			// must contain no '{' or '}'. A brace added to the SQL would make string.Format throw
			// a FormatException unless it is doubled. Order and Table are T-SQL reserved words, so
			// the brackets around those column names are required. GO lines are a batch separator
			// of SQL Server client tools rather than T-SQL statements. The N prefix makes each
			// text literal Unicode to match the nvarchar columns, and both numeric columns are
			// float.
			var query = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_ExecSum](
	                [Order] [float] NULL,
	                [Field1] [float] NULL,
	                [Table] [nvarchar](50) NULL,
	                [Title] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (1, 500, N'Y_NonValues', N'Project Information')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (2, 8, N'Y_NonValues', N'Project Name')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (3, 29, N'Y_NonValues', N'Project Type')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (4, 30, N'Y_NonValues', N'Design code')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (5, 33, N'Y_Values', N'Capacity')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (6, 32, N'Y_NonValues', N'Plant Location')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (7, 24, N'Y_NonValues', N'Country')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (8, 9, N'Y_NonValues', N'Project Description')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (9, 501, N'Y_NonValues', N'Schedule')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (10, 61, N'Y_NonValues', N'Start Date for Engineering')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (11, 62, N'Y_Values', N'Duration of EPC Phase')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (12, 65, N'Y_NonValues', N'Completion Date for Construction')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (13, 63, N'Y_Values', N'Length of Start-up Period')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (14, 502, N'Y_NonValues', N'Investment')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (15, 27, N'Y_NonValues', N'Currency Conversion Rate')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (16, 152, N'Y_Values', N'Total Project Capital Cost')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (17, 157, N'Y_NonValues', N'Total Operating Cost')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (18, 153, N'Y_Values', N'Total Raw Materials Cost')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (19, 156, N'Y_Values', N'Total Utilities Cost')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (20, 154, N'Y_Values', N'Total Products Sales')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (21, 113, N'Y_Values', N'Interest Rate')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (22, 503, N'Y_NonValues', N'Miscellaneous')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (23, 11, N'Y_NonValues', N'Simulator Type')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (24, 12, N'Y_NonValues', N'Simulator Version')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (25, 13, N'Y_NonValues', N'Simulator Report File')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (26, 14, N'Y_NonValues', N'Simulator Report Date')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (27, 15, N'Y_NonValues', N'Economic Analysis Type')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (28, 16, N'Y_NonValues', N'Version')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (29, 28, N'Y_NonValues', N'System Cost Base Date')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (30, 17, N'Y_NonValues', N'Project Directory')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (31, 10, N'Y_NonValues', N'Analysis Date and Time')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (32, 31, N'Y_NonValues', N'Prepared By')
                INSERT [dbo].[Xref_ExecSum] ([Order], [Field1], [Table], [Title]) VALUES (NULL, NULL, N'', N'')
                ");
			// Hands the finished script and the caller's connection to
			// db.CreateTableAndInsertValues; nothing is returned or checked here. The CREATE TABLE
			// statement has no existence check, so the database must not already hold a
			// dbo.Xref_ExecSum table, or that statement fails.
			db.CreateTableAndInsertValues(query, connection);
		}

		/// <summary>
		/// Creates Xref_Craftnames, which maps upper-case craft labels in [US Capital] to
		/// mixed-case labels in [US Proper], with a craft code beside each. [Craft Code] does not
		/// identify a row. Most codes appear twice, once for a RATE label and once for a PROD
		/// label, and code 99 pairs 'FOREMAN RATE' with 'STANDARD WORKWEEK'. Four rows have a NULL
		/// code: 'OVERTIME', 'OVERTIME RATE (% STD)', 'SHIFTS/DAY' and 'FOREMAN % CRAFT'. Every [US
		/// Capital] value is distinct, so a lookup by label returns one row while a lookup by code
		/// can return several.
		/// </summary>
		private void CreateTable_Xref_Craftnames(DbConnection connection)
		{
			// The first 59 labels in [US Capital] are padded with trailing spaces to a common
			// width; the later rows are not. SQL Server ignores trailing spaces when comparing
			// strings with =, so WHERE [US Capital] = 'LABORER RATE' still finds the padded row. A
			// comparison done in C# on the value as read would not match unless it is trimmed.
			// Twelve codes also get a second pair of rows with a different spelling, for example
			// 'LT VEHICLE DRIVER RATE' and 'LIGHT VEHICLE DRIVER RATE', both mapping to 'Light
			// Vehicle Driver (Rate)'.
			var query = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Craftnames](
	                [Craft Code] [smallint] NULL,
	                [US Capital] [nvarchar](255) NULL,
	                [US Proper] [nvarchar](255) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (51, N'LABORER RATE                    ', N'Laborer (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (51, N'LABORER PROD                    ', N'Laborer (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (53, N'MILLWRIGHT RATE                 ', N'Millwright (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (53, N'MILLWRIGHT PROD                 ', N'Millwright (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (54, N'RIGGER RATE                     ', N'Rigger (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (54, N'RIGGER PROD                     ', N'Rigger (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (56, N'LT VEHICLE DRIVER RATE          ', N'Light Vehicle Driver (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (56, N'LT VEHICLE DRIVER PROD          ', N'Light Vehicle Driver (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (57, N'HVY VEHICLE DRIVER RATE         ', N'Heavy Vehicle Driver (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (57, N'HVY VEHICLE DRIVER PROD         ', N'Heavy Vehicle Driver (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (59, N'OILER RATE                      ', N'Oiler (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (59, N'OILER PROD                      ', N'Oiler (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (60, N'MECHANIC RATE                   ', N'Mechanic (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (60, N'MECHANIC PROD                   ', N'Mechanic (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (62, N'LT EQUIP OPER RATE              ', N'Light Equipment Oper (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (62, N'LT EQUIP OPER PROD              ', N'Light Equipment Oper (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (63, N'MED EQUIP OPER RATE             ', N'Medium Equip Oper (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (63, N'MED EQUIP OPER PROD             ', N'Medium Equip Oper (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (64, N'HVY EQUIP OPER RATE             ', N'Heavy Equipment Oper (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (64, N'HVY EQUIP OPER PROD             ', N'Heavy Equipment Oper (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (66, N'PIPEFITTER RATE                 ', N'Pipefitter (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (66, N'PIPEFITTER PROD                 ', N'Pipefitter (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (67, N'PIPE WELDER RATE                ', N'Pipe Welder (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (67, N'PIPE WELDER PROD                ', N'Pipe Welder (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (69, N'CEMENT FINISHER RATE            ', N'Cement Finisher (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (69, N'CEMENT FINISHER PROD            ', N'Cement Finisher (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (70, N'CARPENTER RATE                  ', N'Carpenter (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (70, N'CARPENTER PROD                  ', N'Carpenter (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (71, N'BRICKLAYER RATE                 ', N'Bricklayer (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (71, N'BRICKLAYER PROD                 ', N'Bricklayer (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (72, N'IRONWORKER-REBAR RATE           ', N'Ironworker - Rebar (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (72, N'IRONWORKER-REBAR PROD           ', N'Ironworker - Rebar (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (74, N'IRONWORKER-STRUCT RATE          ', N'Ironworker - Struct (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (74, N'IRONWORKER-STRUCT PROD          ', N'Ironworker - Struct (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (75, N'WELDER-STRUCTURAL RATE          ', N'Welder -Structural (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (75, N'WELDER-STRUCTURAL PROD          ', N'Welder - Structural (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (77, N'WELDER-SPECIAL RATE             ', N'Welder - Special (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (77, N'WELDER-SPECIAL PROD             ', N'Welder - Special (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (78, N'WELDER-FABRICATOR RATE          ', N'Welder - Fabricator (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (78, N'WELDER-FABRICATOR PROD          ', N'Welder - Fabricator (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (79, N'BOILERMAKER RATE                ', N'Boilermaker (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (79, N'BOILERMAKER PROD                ', N'Boilermaker (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (81, N'INSTRUMENT FITTER RATE          ', N'Instrument Fitter (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (81, N'INSTRUMENT FITTER PROD          ', N'Instrument Fitter (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (83, N'ELECTRICIAN-LINE RATE           ', N'Electrician - Line (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (83, N'ELECTRICIAN-LINE PROD           ', N'Electrician - Line (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (84, N'ELECTRICIAN-WIRING RATE         ', N'Electrician - Wiring (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (84, N'ELECTRICIAN-WIRING PROD         ', N'Electrician - Wiring (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (86, N'SHEETMETAL WORKER RATE          ', N'Sheetmetal Worker (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (86, N'SHEETMETAL WORKER PROD          ', N'Sheetmetal Worker (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (87, N'INSULATOR RATE                  ', N'Insulator (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (87, N'INSULATOR PROD                  ', N'Insulator (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (89, N'PAINTER RATE                    ', N'Painter (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (89, N'PAINTER PROD                    ', N'Painter (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (99, N'FOREMAN RATE                    ', N'Foreman (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (99, N'STANDARD WORKWEEK               ', N'Standard Workweek')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (NULL, N'OVERTIME                        ', N'Overtime')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (NULL, N'OVERTIME RATE (% STD)           ', N'Overtime Rate (% Std)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (NULL, N'SHIFTS/DAY                      ', N'Shifts/Day')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (56, N'LIGHT VEHICLE DRIVER RATE', N'Light Vehicle Driver (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (56, N'LIGHT VEHICLE DRIVER PROD', N'Light Vehicle Driver (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (57, N'HEAVY VEHICLE DRIVER RATE', N'Heavy Vehicle Driver (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (57, N'HEAVY VEHICLE DRIVER PROD', N'Heavy Vehicle Driver (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (62, N'LIGHT EQUIPMENT OPER RATE', N'Light Equipment Oper (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (62, N'LIGHT EQUIPMENT OPER PROD', N'Light Equipment Oper (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (63, N'MEDIUM EQUIP OPER RATE', N'Medium Equip Oper (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (63, N'MEDIUM EQUIP OPER PROD', N'Medium Equip Oper (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (64, N'HEAVY EQUIPMENT OPER RATE', N'Heavy Equipment Oper (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (64, N'HEAVY EQUIPMENT OPER PROD', N'Heavy Equipment Oper (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (72, N'IRONWORKER - REBAR RATE', N'Ironworker - Rebar (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (72, N'IRONWORKER - REBAR PROD', N'Ironworker - Rebar (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (74, N'IRONWORKER - STRUCT RATE', N'Ironworker - Struct (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (74, N'IRONWORKER - STRUCT PROD', N'Ironworker - Struct (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (75, N'WELDER - STRUCTURAL RATE', N'Welder - Structural (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (75, N'WELDER - STRUCTURAL PROD', N'Welder - Structural (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (77, N'WELDER - SPECIAL RATE', N'Welder - Special (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (77, N'WELDER - SPECIAL PROD', N'Welder - Special (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (78, N'WELDER - FABRICATOR RATE', N'Welder - Fabricator (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (78, N'WELDER - FABRICATOR PROD', N'Welder - Fabricator (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (83, N'ELECTRICIAN - LINE RATE', N'Electrician - Line (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (83, N'ELECTRICIAN - LINE PROD', N'Electrician - Line (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (84, N'ELECTRICIAN - WIRING RATE', N'Electrician - Wiring (Rate)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (84, N'ELECTRICIAN - WIRING PROD', N'Electrician - Wiring (Prod)')
                INSERT [dbo].[Xref_Craftnames] ([Craft Code], [US Capital], [US Proper]) VALUES (NULL, N'FOREMAN % CRAFT', N'Foreman (% Craft)')
                ");
			// Once this table exists, a join on [Craft Code] from Xref_Craftcodes yields two rows
			// for most codes. It yields four for codes 56, 57, 62, 63, 64, 72, 74, 75, 77, 78, 83
			// and 84, which have two spellings. The NULL-code rows never match an equality join.
			db.CreateTableAndInsertValues(query, connection);
		}

		/// <summary>
		/// Creates Xref_Craftcodes, a list of 28 craft codes from 51 to 99 with one short
		/// mixed-case name each. Its codes are exactly the non-NULL codes used in Xref_Craftnames,
		/// so every row here matches at least two rows there on [Craft Code]. Only the inserted
		/// data keeps each code unique, since the table declares no key or unique constraint.
		/// </summary>
		private void CreateTable_Xref_Craftcodes(DbConnection connection)
		{
			// The names here use abbreviations and unspaced hyphens, such as 'Lt Vehicle Driver'
			// and 'Ironworker-Rebar'. They match neither the [US Capital] nor the [US Proper] text
			// in Xref_Craftnames, so rows of the two tables line up only through [Craft Code].
			// That column name contains a space and must stay bracketed in any query. Smallint
			// holds every inserted code with room to spare.
			var query = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Craftcodes](
	                [Craft Code] [smallint] NULL,
	                [Craft Name] [nvarchar](255) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (51, N'Laborer')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (53, N'Millwright')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (54, N'Rigger')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (56, N'Lt Vehicle Driver')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (57, N'Hvy Vehicle Driver')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (59, N'Oiler')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (60, N'Mechanic')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (62, N'Lt Equip Oper')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (63, N'Med Equip Oper')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (64, N'Hvy Equip Oper')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (66, N'Pipefitter')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (67, N'Pipe Welder')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (69, N'Cement Finisher')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (70, N'Carpenter')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (71, N'Bricklayer')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (72, N'Ironworker-Rebar')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (74, N'Ironworker-Struct')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (75, N'Welder-Structural')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (77, N'Welder-Special')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (78, N'Welder-Fabricator')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (79, N'Boilermaker')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (81, N'Instrument Fitter')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (83, N'Electrician-Line')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (84, N'Electrician-Wiring')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (86, N'Sheetmetal Worker')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (87, N'Insulator')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (89, N'Painter')
                INSERT [dbo].[Xref_Craftcodes] ([Craft Code], [Craft Name]) VALUES (99, N'Foreman')
                ");
			// The script expects no existing dbo.Xref_Craftcodes table, because its CREATE TABLE
			// has no existence check.
			db.CreateTableAndInsertValues(query, connection);
		}

		/// <summary>
		/// Creates Xref_Coamod_Stl, mapping each COAMOD number to a short Description and a Weight
		/// Range text. Codes 1 to 5 run from 'Xlight' to 'X-Hvy', each range written in both LB/LF
		/// and KG/M. Codes 6, 7 and 9 are 'Platf, Stairs, Grating', 'Ladders' and 'Misc (Fab Plate,
		/// etc)', all with the range '(All)'. No row is inserted for 8, so a lookup of COAMOD 8
		/// returns nothing.
		/// </summary>
		private void CreateTable_Xref_Coamod_Stl(DbConnection connection)
		{
			// Weight Range is stored as text, not numbers, so it can be shown but not compared
			// numerically or range-queried; code 3, for example, reads '(20-39LB/LF) (30-59KG/M)'.
			// The '<' and '>' inside the literals do not affect string.Format, which reacts only
			// to braces. The longest value, '(40-80LB/LF) (60-122KG/M)', is 25 characters and fits
			// nvarchar(50).
			var query = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Coamod_Stl](
	                [COAMOD] [smallint] NULL,
	                [Description] [nvarchar](50) NULL,
	                [Weight Range] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Coamod_Stl] ([COAMOD], [Description], [Weight Range]) VALUES (1, N'Xlight', N'(<12LB/LF) (<18KG/M)')
                INSERT [dbo].[Xref_Coamod_Stl] ([COAMOD], [Description], [Weight Range]) VALUES (2, N'Light', N'(12-19LB/LF) (18-29KG/M)')
                INSERT [dbo].[Xref_Coamod_Stl] ([COAMOD], [Description], [Weight Range]) VALUES (3, N'Med', N'(20-39LB/LF) (30-59KG/M)')
                INSERT [dbo].[Xref_Coamod_Stl] ([COAMOD], [Description], [Weight Range]) VALUES (4, N'Hvy', N'(40-80LB/LF) (60-122KG/M)')
                INSERT [dbo].[Xref_Coamod_Stl] ([COAMOD], [Description], [Weight Range]) VALUES (5, N'X-Hvy', N'(>80LB/LF) (>122KG/M)')
                INSERT [dbo].[Xref_Coamod_Stl] ([COAMOD], [Description], [Weight Range]) VALUES (6, N'Platf, Stairs, Grating', N'(All)')
                INSERT [dbo].[Xref_Coamod_Stl] ([COAMOD], [Description], [Weight Range]) VALUES (7, N'Ladders', N'(All)')
                INSERT [dbo].[Xref_Coamod_Stl] ([COAMOD], [Description], [Weight Range]) VALUES (9, N'Misc (Fab Plate, etc)', N'(All)')
                ");
			// As with the other three tables, the connection comes from the caller, and this
			// method's own code neither opens nor closes it.
			db.CreateTableAndInsertValues(query, connection);
		}
	}
}
