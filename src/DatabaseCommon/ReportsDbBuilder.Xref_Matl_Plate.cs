/*
 * Creates the Xref_Matl_Plate table in SQL Server and seeds it with a fixed list of plate
 * materials. Each row links a short Symbol to an ASTM specification text, a composition text and
 * one of five Class labels: heat treated, high alloy, non ferrous, carbon steel and low alloy. The
 * schema and all 75 rows live in one T-SQL script, which is handed with the caller's connection to
 * CreateTableAndInsertValues. Every row stores empty strings, not NULL, in the BS, JIS and DIN
 * columns, so filters on IS NULL find none of them.
 */
using System.Data.Common;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        /// <summary>
        /// Builds and fills the table on the connection it is given, without opening, closing or
        /// disposing that connection, so the caller owns its state and lifetime. The script has no
        /// existence check before CREATE TABLE, so it expects that dbo holds no table of this name
        /// yet, because SQL Server rejects CREATE TABLE for a name already in use. The table has no
        /// primary key, unique constraint or index, so the schema accepts duplicate Symbol rows.
        /// Keeping Symbols distinct depends only on the rows written in this script. Lookups by
        /// Symbol scan the table.
        /// </summary>
        private void CreateTable_Xref_Matl_Plate(DbConnection connection)
        {
            // The $ and @ prefixes make this an interpolated verbatim string with no holes. Any
            // literal brace added to the SQL must be written twice, as must any double quote. A
            // single quote inside a value needs T-SQL doubling instead. The N prefix keeps each
            // literal Unicode to match the nvarchar columns. Symbol, BS, JIS and DIN allow 20
            // characters, and the other columns allow 50. Some Symbols keep an inner space, as in
            // 'A 353' and 'C 20', so exact-match lookups must include that space. Composition is
            // empty for the aluminium rows and for most carbon steel rows.
            string query = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Matl_Plate](
	                [Symbol] [nvarchar](20) NULL,
	                [ASTM Code] [nvarchar](50) NULL,
	                [Composition] [nvarchar](50) NULL,
	                [Class] [nvarchar](50) NULL,
	                [BS Code] [nvarchar](20) NULL,
	                [JIS Code] [nvarchar](20) NULL,
	                [DIN Code] [nvarchar](20) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 353', N'A-353', N'9Ni', N'Plate - Heat Treated Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 553', N'A-553 (Type 1)', N'9Ni', N'Plate - Heat Treated Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A517A', N'A-517 (A)', N'Cr-Mn-Si', N'Plate - Heat Treated Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A517B', N'A-517 (B)', N'Cr-Mn-Si', N'Plate - Heat Treated Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A517E', N'A-517 (E)', N'Cr-Mn-Si', N'Plate - Heat Treated Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A517F', N'A-517 (F)', N'Cr-Mn-Si', N'Plate - Heat Treated Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'304L', N'A-240 (304L', N'18Cr-8Ni', N'Plate - High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS304', N'A-240 (304)', N'18Cr-8Ni', N'Plate - High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'316L', N'A-240 (316L)', N'16Cr-12Ni-2Mo', N'Plate - High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS316', N'A-240 (316', N'16Cr-12Ni-2Mo', N'Plate - High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS317', N'A-240 (317)', N'18Cr-10Ni-3Mo', N'Plate - High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS321', N'A-240 (321)', N'18Cr-10Ni-Ti', N'Plate - High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS347', N'A-240 (347)', N'18Cr-10Ni-Cb', N'Plate - High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS348', N'A-240 (348)', N'18Cr-10Ni-Cb', N'Plate - High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'S2205', N'A-240 (2205)', N'22Cr-5Ni-3M', N'Plate - High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS410', N'A-240 (410)', N'13Cr', N'Plate - High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS430', N'A-240 (430)', N'17Cr', N'Plate - High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'316TI', N'A-240 (316Ti)', N'16Cr-12Ni-2Mo-Ti', N'Plate - High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A1100', N'B-209 (1100)', N'', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A3003', N'B-209 (3003)', N'', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A5052', N'B-209 (5052)', N'', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A5083', N'B-209 (5083)', N'', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A5086', N'B-209 (5086)', N'', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A6061', N'B-209 (6061)', N'', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CA464', N'B-171 (464)', N'Naval Brass', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CA110', N'B-11 (110)', N'Cu', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CA655', N'B-96 (655)', N'Cu-Zn', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CA122', N'B-152 (122)', N'Cu', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CA715', N'B-171 (715)', N'Cu-Ni 70/30', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'HASTB', N'B-333 (B)', N'62Ni-28Mo-5Fe', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'HASTC', N'B-575 (C-276)', N'54Ni-16Mo-15Cr', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'I800', N'B-409 (800)', N'42Fe-33Ni-21Cr', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'I825', N'B-424 (825)', N'42Ni-21.5Cr-5Mo-2.3Cu', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'C 20', N'B-463 (20Cb)', N'35Ni-35Fe-20Cr-Cb', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'INCNL', N'B-168 (600)', N'72Ni-15Cr-8Fe', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'NI200', N'B-162 (200)', N'99Ni', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'NI201', N'B-162 (201)', N'99Ni-Low C', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'MONEL', N'B-127 (400', N'67Ni-30Cu', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'TI35A', N'B-265 (1)', N'99Ti', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'TI50A', N'B-265 (2)', N'99Ti', N'Plate - Non Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 36', N'A-36', N'', N'Plate - Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A283C', N'A-283 (C )', N'', N'Plate - Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A285C', N'A-285 (C )', N'', N'Plate - Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 299', N'A-299', N'C-Mn-Si', N'Plate - Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 455', N'A-455 (A)', N'', N'Plate - Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 515', N'A-515 (70)', N'C-Si', N'Plate - Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 516', N'A 516 (70)', N'C-Si', N'Plate - Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A202A', N'A-202 (A)', N'Cr-Mn-Si', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A202B', N'A-202 (B)', N'Cr-Mn-Si', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A203A', N'A-203 (A)', N'2.5Ni', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A203B', N'A-203 (B)', N'2.5Ni', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A203D', N'A-203 (D)', N'3.5Ni', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A203E', N'A-203 (E)', N'3.5Ni', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A204A', N'A-204 (A)', N'C-.5Mo', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A204B', N'A-204 (B)', N'C-.5Mo', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A204C', N'A-204 (C)', N'C-.5Mo', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A302A', N'A-302 (A)', N'Mn-.5Mo', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A302B', N'A-302 (B)', N'Mn-.5Mo', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A302C', N'A-302 (C)', N'Mn-.5Mo-Ni', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A302D', N'A-302 (D)', N'Mn-.5Mo-Ni', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387A', N'A-387 (2 CL 1)', N'.5Cr-.5Mo', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387G', N'A-387 (2 CL 2)', N'.5Cr-.5Mo', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387B', N'A-387 (12 CL 1)', N'1Cr-.5Mo', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387H', N'A-387 (12 CL 2)', N'1Cr-.5Mo', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387C', N'A-387 (11 CL 1)', N'1.25Cr-.5Mo-Si', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387J', N'A-387 (11 CL 2)', N'1.25Cr-.5Mo-Si', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387D', N'A-387 (22 CL 1', N'2.25Cr-1Mo', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387K', N'A-387 (22 CL 2)', N'2.25Cr-1Mo', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387E', N'A-387 (21 CL 1)', N'3Cr-1Mo', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387L', N'A-387 (21 CL 2)', N'3Cr-1Mo', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387F', N'A-387 (5 CL 1)', N'5Cr-.5Mo', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387M', N'A-387 (5 CL 2)', N'5Cr-.5Mo', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A533A', N'A-533 (A CL 1)', N'C-Mn-Mo', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A533B', N'A-533 (B CL 1)', N'C-Mn-Mo-Ni', N'Plate - Low Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Plate] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A533C', N'A-533 (C CL 1)', N'C-Mn-Mo-Ni', N'Plate - Low Alloy Steel', N'', N'', N'')
                ";

            // The whole script goes out in one call, so the table and its seed rows are always
            // created together. Changing the material list means changing the string above rather
            // than adding separate insert calls. The text contains GO lines. GO is a batch
            // separator understood by SQL Server client tools, not a T-SQL statement. It divides
            // the script into the SET statements, the CREATE TABLE batch and one final batch that
            // holds every INSERT. Running the SET statements first means the table is created with
            // ANSI_NULLS and QUOTED_IDENTIFIER both on.
            db.CreateTableAndInsertValues(query, connection);


        }
    }
}
