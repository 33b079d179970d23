/*
 * Seeds four lookup tables in a reports database. Each method builds a fixed T-SQL script for one
 * table and hands it, with the caller's open connection, to db.CreateTableAndInsertValues. Every
 * script sets ANSI_NULLS and QUOTED_IDENTIFIER, creates the table on the PRIMARY filegroup with no
 * key or index, and then inserts constant rows. The methods share only the db field and the
 * connection, and none of them relies on another having run first. None checks whether its table
 * already exists, so each assumes that table is absent from the database.
 */
using System.Data.Common;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        /// <summary>
        /// Creates Xref_Piptyp, which maps a smallint code to a material name, and fills it with
        /// nine rows. The codes run from 0 to 9 but leave out 4, so a join or lookup on code 4
        /// returns no row. Code 0 maps to 'Pipe Labor' rather than to a metal. Material is
        /// nvarchar(25), and the longest seeded value, 'Lined Pipe, Misc Pipe', has 21 characters.
        /// Any longer name added here would exceed the column width.
        /// </summary>
        private void CreateTable_Xref_Piptyp(DbConnection connection)
        {
            // string.Format gets no arguments, so it returns the literal unchanged only while the
            // text holds no braces. A single '{' or '}' added to this SQL would throw
            // FormatException, so any brace must be doubled. The GO lines are batch separators
            // understood by SQL Server tools rather than T-SQL statements. They put CREATE TABLE
            // in its own batch ahead of the INSERTs, and the script runs as written only where the
            // executor recognizes GO.
            string commandString = string.Format(
                @"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Piptyp](
	                [PIPTYP] [smallint] NULL,
	                [Material] [nvarchar](25) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Piptyp] ([PIPTYP], [Material]) VALUES (0, N'Pipe Labor')
                INSERT [dbo].[Xref_Piptyp] ([PIPTYP], [Material]) VALUES (1, N'Carbon Steel')
                INSERT [dbo].[Xref_Piptyp] ([PIPTYP], [Material]) VALUES (2, N'Stainless Steel')
                INSERT [dbo].[Xref_Piptyp] ([PIPTYP], [Material]) VALUES (3, N'Titanium')
                INSERT [dbo].[Xref_Piptyp] ([PIPTYP], [Material]) VALUES (5, N'Aluminum')
                INSERT [dbo].[Xref_Piptyp] ([PIPTYP], [Material]) VALUES (6, N'Monel/Inconel')
                INSERT [dbo].[Xref_Piptyp] ([PIPTYP], [Material]) VALUES (7, N'Copper')
                INSERT [dbo].[Xref_Piptyp] ([PIPTYP], [Material]) VALUES (8, N'Hastelloy')
                INSERT [dbo].[Xref_Piptyp] ([PIPTYP], [Material]) VALUES (9, N'Lined Pipe, Misc Pipe')");

            // Insert the data
            db.CreateTableAndInsertValues(commandString, connection);
        }

        /// <summary>
        /// Creates Xref_Pctof, which maps an int code to a description, and inserts eleven rows
        /// numbered 1 through 11 with no gaps. There is no row for code 0. Both columns are
        /// nullable and have no unique constraint. A duplicate code inserted later would therefore
        /// be accepted, and a lookup by that code would then return two rows.
        /// </summary>
        private void CreateTable_Xref_Pctof(DbConnection connection)
        {
            // The literal ends with a newline and indentation after the last INSERT, which SQL
            // Server ignores as whitespace. The '&' in 'G&A Overheads' needs no escaping inside an
            // N'' string literal. An apostrophe in a new description, however, would have to be
            // doubled, as in N'Owner''s'.
            string commandString = string.Format(
                @"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Pctof](
	                [PCTOF] [int] NULL,
	                [Description] [nvarchar](60) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Pctof] ([PCTOF], [Description]) VALUES (1, N'Indirect')
                INSERT [dbo].[Xref_Pctof] ([PCTOF], [Description]) VALUES (2, N'Freight')
                INSERT [dbo].[Xref_Pctof] ([PCTOF], [Description]) VALUES (3, N'Taxes')
                INSERT [dbo].[Xref_Pctof] ([PCTOF], [Description]) VALUES (4, N'Engineering')
                INSERT [dbo].[Xref_Pctof] ([PCTOF], [Description]) VALUES (5, N'Engineering Const Suppt')
                INSERT [dbo].[Xref_Pctof] ([PCTOF], [Description]) VALUES (6, N'Contractor Const Suppt')
                INSERT [dbo].[Xref_Pctof] ([PCTOF], [Description]) VALUES (7, N'G&A Overheads')
                INSERT [dbo].[Xref_Pctof] ([PCTOF], [Description]) VALUES (8, N'Contract Fee')
                INSERT [dbo].[Xref_Pctof] ([PCTOF], [Description]) VALUES (9, N'Escalation')
                INSERT [dbo].[Xref_Pctof] ([PCTOF], [Description]) VALUES (10, N'Royalties, Etc.')
                INSERT [dbo].[Xref_Pctof] ([PCTOF], [Description]) VALUES (11, N'Contingency')
                ");

            // Insert the data
            db.CreateTableAndInsertValues(commandString, connection);
        }

        /// <summary>
        /// Creates xref_OuputFileNames, spelled the same way in the method name and the table name,
        /// so queries must use that exact spelling. The table holds one row per output kind, six in
        /// all: Excel, HTML, Text, Trend, UserDB and Word. File_Type is NOT NULL, while File_Name
        /// is a nullable nvarchar(max). TEXTIMAGE_ON [PRIMARY] puts that large-value storage on the
        /// same filegroup as the rows.
        /// </summary>
        private void CreateTable_xref_OuputFileNames(DbConnection connection)
        {
            // Every seeded File_Name is an empty string rather than NULL, so code reading this
            // table sees '' as the value of an unset name. A test for IS NULL matches none of the
            // six rows. File_Type has no key, so inserting a second 'Excel' row would leave two
            // file names for one type.
            string commandString = string.Format(
                @"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[xref_OuputFileNames](
	                [File_Type] [nvarchar](50) NOT NULL,
	                [File_Name] [nvarchar](max) NULL
                ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]

                GO
                INSERT [dbo].[xref_OuputFileNames] ([File_Type], [File_Name]) VALUES (N'Excel', N'')
                INSERT [dbo].[xref_OuputFileNames] ([File_Type], [File_Name]) VALUES (N'HTML', N'')
                INSERT [dbo].[xref_OuputFileNames] ([File_Type], [File_Name]) VALUES (N'Text', N'')
                INSERT [dbo].[xref_OuputFileNames] ([File_Type], [File_Name]) VALUES (N'Trend', N'')
                INSERT [dbo].[xref_OuputFileNames] ([File_Type], [File_Name]) VALUES (N'UserDB', N'')
                INSERT [dbo].[xref_OuputFileNames] ([File_Type], [File_Name]) VALUES (N'Word', N'')");

            // Insert the data
            db.CreateTableAndInsertValues(commandString, connection);
        }

        /// <summary>
        /// Creates Xref_Matl_Tube, a table of 49 tube material rows identified by Symbol. Each row
        /// gives an ASTM code, a composition, a class and three further code columns. Column names
        /// that contain spaces, such as [ASTM Code] and [DIN Code], must stay bracketed in any
        /// query. Class takes four values across the rows, spelled as they stand here: 'Carbon
        /// Steel' for 7 rows, 'Low Allow Steel' for 13, 'High Allow Steel' for 12 and 'Non Ferrous'
        /// for 17.
        /// </summary>
        private void CreateTable_Xref_Matl_Tube(DbConnection connection)
        {
            // BS Code, JIS Code and DIN Code are empty strings in every row, and Composition is
            // empty in each Carbon Steel row. Readers therefore get '' rather than NULL for these
            // columns. Symbol values mix forms with an inner space, such as 'A 179' and 'C 20',
            // with forms that have none, such as 'A210A'. The '316S ' symbol ends in a space. SQL
            // Server '=' pads trailing spaces, so it matches '316S', but a C# comparison on the
            // fetched value will not match. A unique index on Symbol would also treat the two
            // values as equal.
            string commandString = string.Format(
                @"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Matl_Tube](
	                [Symbol] [nvarchar](20) NULL,
	                [ASTM Code] [nvarchar](50) NULL,
	                [Composition] [nvarchar](50) NULL,
	                [Class] [nvarchar](50) NULL,
	                [BS Code] [nvarchar](20) NULL,
	                [JIS Code] [nvarchar](20) NULL,
	                [DIN Code] [nvarchar](20) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 179', N'A-179', N'', N'Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 192', N'A-192', N'', N'Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A210A', N'A-210 (A-1)', N'', N'Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A210C', N'A-210 (C)', N'', N'Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 214', N'A-214', N'', N'Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A334A', N'A-334 (1)', N'', N'Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A334B', N'A-334 (6)', N'', N'Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A199C', N'A-199 (T11)', N'1.25Cr-.5Mo-Si', N'Low Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A199D', N'A-199 (T22)', N'2.25Cr-1Mo', N'Low Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A199E', N'A-199 (T21)', N'3Cr-.9Mo', N'Low Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A199F', N'A-199 (T5)', N'5Cr-.5Mo', N'Low Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 209', N'A-209 (T1)', N'C-.5Mo', N'Low Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A209A', N'A-209 (T1A)', N'C-.5M', N'Low Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A209B', N'A-209 (T1B)', N'C-.5M', N'Low Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A213A', N'A-213 (T2)', N'.5Cr-.5Mo', N'Low Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A213B', N'A-213 (T12)', N'1Cr-.5Mo', N'Low Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A213C', N'A-213 (T11)', N'1.25Cr-.5Mo-Si', N'Low Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A213D', N'A-213 (T22)', N'2.25Cr-1Mo', N'Low Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A213E', N'A-213 (T21)', N'3Cr-.9Mo', N'Low Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A213F', N'A-213 (T5)', N'5Cr-.5Mo', N'Low Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'304S', N'A-213 TP304', N'18Cr-8Ni', N'High Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'304LS', N'A-213 TP304L', N'18Cr-8Ni', N'High Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'316S ', N'A-213 TP316', N'16Cr-12Ni-2Mo', N'High Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'316LS', N'A-213 TP316L', N'16Cr-12Ni-2Mo', N'High Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'321S', N'A-213 TP321', N'18Cr-10Ni-Ti', N'High Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'347S', N'A-213 TP347', N'18Cr-10Ni-Cb', N'High Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'410S', N'A-268 TP410', N'13Cr', N'High Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'304W', N'A-249 TP304', N'18Cr-8Ni', N'High Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'304LW', N'A-249 TP304L', N'18Cr-8Ni', N'High Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'316W', N'A-249 TP316', N'16Cr-12Ni-2Mo', N'High Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'316LW', N'A-249 TP316L', N'16Cr-12Ni-2Mo', N'High Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'321W', N'A-249 TP321', N'18Cr-10Ni-Ti', N'High Allow Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CA122', N'B-111 (122)', N'Cu', N'Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CA687', N'B-111 (687)', N'Cu', N'Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CA706', N'B-111 (706)', N'Cu-Ni 90/10', N'Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CA715', N'B-111 (715)', N'Cu-Ni 70/30', N'Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CA443', N'B-111 (443)', N'Admiralty Brass', N'Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CA444', N'B-111 (444)', N'Admiralty Brass', N'Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CA445', N'B-111 (445)', N'Admiralty Brass', N'Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'NI200', N'B-163 (200)', N'99Ni', N'Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'NI201', N'B-163 (201)', N'99Ni-Low C', N'Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'MONEL', N'B-163 (400)', N'67Ni-30Cu', N'Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'I600', N'B-163 (600)', N'72Ni-15Cr-8Fe', N'Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'I800', N'B-163 (800)', N'33Ni-42Fe-21Cr', N'Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'I825', N'B-163 (825)', N'42Ni-21.5Cr-3Mo-2.3C', N'Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'HASTB', N'B-619 (B)', N'62Ni-28Mo-5Fe', N'Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'HASTC', N'B-619 (C-276)', N'54Ni-16Mo-15Cr', N'Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'C 20', N'B-468 (20Cb)', N'35Ni-35Fe-20Cr-Cb', N'Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Tube] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'TI50A', N'B-338 (2)', N'99Ti', N'Non Ferrous', N'', N'', N'')");

            // Insert the data
            db.CreateTableAndInsertValues(commandString, connection);
        }
    }
}
