/*
 * Builds reference lookup tables for a reports database on a caller-supplied DbConnection. Each
 * method puts a SQL Server script in a string and hands it, with the connection, to
 * db.CreateTableAndInsertValues. Two of the scripts create a table and fill it with fixed rows in
 * a set order: session settings, then CREATE TABLE, then the INSERTs. No script checks whether its
 * table already exists, so each one expects its table to be absent on that connection. Running the
 * same method twice against a database that already has the table would make CREATE TABLE fail.
 */
using System.Data.Common;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        /// <summary>
        /// Creates Xref_Matl_Cast, which maps a short material symbol to a descriptive name and a
        /// material class. The class is one of four values: Aluminum, Iron and Steel Alloys,
        /// Stainless Steel Alloys or Other Alloys. The table has no key or unique constraint, so a
        /// repeated Symbol would be stored as a second row. Several symbols share one name: A 299,
        /// A 455 and CS all map to Carbon Steel.
        /// </summary>
        private void CreateTable_Xref_Matl_Cast(DbConnection connection)
        {
            // GO is a batch separator used by client tools, not a T-SQL statement, so whatever
            // runs this text must split it at those lines. The $@ string has no interpolation
            // holes, and string.Format gets no arguments, so the text passes through unchanged. If
            // a literal brace is ever added, it must be doubled for the interpolation. Even then,
            // the single brace it yields would be read by string.Format as a format item and
            // throw. Column names with spaces, such as [ASTM Code], need brackets in every query
            // that reads them.
            string sql_string = string.Format($@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Matl_Cast](
	                [Symbol] [nvarchar](20) NULL,
	                [ASTM Code] [nvarchar](50) NULL,
	                [Composition] [nvarchar](50) NULL,
	                [Class] [nvarchar](50) NULL,
	                [BS Code] [nvarchar](20) NULL,
	                [JIS Code] [nvarchar](20) NULL,
	                [DIN Code] [nvarchar](20) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'AL', N'Aluminum', N'', N'Aluminum', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A203B', N'Low-Alloy Steel Grade B', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A203E', N'Low-Alloy Steel Grade E', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 204', N'Low-Alloy Steel Grade C', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 283', N'Low-Alloy Steel', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 299', N'Carbon Steel', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 302', N'Low-Alloy Steel Grade B', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387A', N'Low-Alloy Steel Grade A', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387B', N'Low-Alloy Steel Grade B', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387C', N'Low-Alloy Steel Grade C', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387D', N'Low-Alloy Steel Grade D', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A387E', N'Low-Alloy Steel Grade E', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 442', N'Carbon Steel Grade 60', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 455', N'Carbon Steel', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 515', N'Carbon Steel Grade 70', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 516', N'Carbon Steel Grade 70', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A533A', N'Low-Alloy Steel Grade 1A', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A533B', N'Low-Alloy Steel Grade 1B', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A533C', N'Low-Alloy Steel Grade 1C', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 553', N'9 Percent Nickel Steel', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CS', N'Carbon Steel', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CI', N'Cast Iron', N'', N'Iron and Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS304', N'Type 304 Stainless Steel', N'', N'Stainless Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'304L', N'Type 304L Stainless Steel', N'', N'Stainless Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS316', N'Type 316 Stainless Steel', N'', N'Stainless Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'316L', N'Type 316L Stainless Steel', N'', N'Stainless Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS321', N'Type 321 Stainless Steel', N'', N'Stainless Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS347', N'Type 347 Stainless Steel', N'', N'Stainless Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS410', N'Type 410 Stainless Steel', N'', N'Stainless Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS430', N'Type 430 Stainless Steel', N'', N'Stainless Steel Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'NI', N'Nickel', N'', N'Other Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'INCNL', N'Inconel', N'', N'Other Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'MONEL', N'Monel', N'', N'Other Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'TI', N'Titanium', N'', N'Other Alloys', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Cast] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'C 20', N'Carpenter 20', N'', N'Other Alloys', N'', N'', N'')
                ");

            // The script inserts 35 rows. Composition, BS Code, JIS Code and DIN Code are set to
            // N'' in every row rather than left NULL, so a filter such as IS NULL on them matches
            // nothing. Symbols are stored exactly as typed, spaces included: 'A 204' and 'A203B'
            // differ in form. A lookup must therefore match the spacing, for example 'A 204', not
            // 'A204'.
            db.CreateTableAndInsertValues(sql_string, connection);
        }
        //----------------------------------------------------------------------

        private void CreateTable_Xref_KeyQuant_Criteria(DbConnection connection)
        {
            string sql_string = string.Format(@"");

            db.CreateTableAndInsertValues(sql_string, connection);
        }
        //----------------------------------------------------------------------

        private void CreateTable_Xref_Itmcod(DbConnection connection)
        {
            // Creates Xref_Itmcod, which maps an integer item code to a group and a description.
            // The codes are spaced by tens per group: 10–13 Equipment Item, 20–22 Plant Bulk Item,
            // 30–31 Site Dev Item and 40–42 Library Item. General Item covers both 0 and 97–99. A
            // consumer that derives the group from the tens digit would put 97–99 under 9, while
            // this table lists them as General Item. The same $@ plus string.Format rule about
            // braces applies here as well.
            string sql_string = string.Format($@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Itmcod](
	                [ITMCOD] [int] NULL,
	                [Group] [nvarchar](50) NULL,
	                [Description] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Itmcod] ([ITMCOD], [Group], [Description]) VALUES (0, N'General Item', N'Other')
                INSERT [dbo].[Xref_Itmcod] ([ITMCOD], [Group], [Description]) VALUES (10, N'Equipment Item', N'Brief Design Data')
                INSERT [dbo].[Xref_Itmcod] ([ITMCOD], [Group], [Description]) VALUES (11, N'Equipment Item', N'Full Design Data')
                INSERT [dbo].[Xref_Itmcod] ([ITMCOD], [Group], [Description]) VALUES (12, N'Equipment Item', N'Driver Power')
                INSERT [dbo].[Xref_Itmcod] ([ITMCOD], [Group], [Description]) VALUES (13, N'Equipment Item', N'Brief Remarks')
                INSERT [dbo].[Xref_Itmcod] ([ITMCOD], [Group], [Description]) VALUES (20, N'Plant Bulk Item', N'Brief Design Data')
                INSERT [dbo].[Xref_Itmcod] ([ITMCOD], [Group], [Description]) VALUES (21, N'Plant Bulk Item', N'')
                INSERT [dbo].[Xref_Itmcod] ([ITMCOD], [Group], [Description]) VALUES (22, N'Plant Bulk Item', N'Brief Remarks')
                INSERT [dbo].[Xref_Itmcod] ([ITMCOD], [Group], [Description]) VALUES (30, N'Site Dev Item', N'')
                INSERT [dbo].[Xref_Itmcod] ([ITMCOD], [Group], [Description]) VALUES (31, N'Site Dev Item', N'')
                INSERT [dbo].[Xref_Itmcod] ([ITMCOD], [Group], [Description]) VALUES (40, N'Library Item', N'')
                INSERT [dbo].[Xref_Itmcod] ([ITMCOD], [Group], [Description]) VALUES (41, N'Library Item', N'')
                INSERT [dbo].[Xref_Itmcod] ([ITMCOD], [Group], [Description]) VALUES (42, N'Library Item', N'')
                INSERT [dbo].[Xref_Itmcod] ([ITMCOD], [Group], [Description]) VALUES (97, N'General Item', N'Area Design Basis')
                INSERT [dbo].[Xref_Itmcod] ([ITMCOD], [Group], [Description]) VALUES (98, N'General Item', N'Project Design Basis')
                INSERT [dbo].[Xref_Itmcod] ([ITMCOD], [Group], [Description]) VALUES (99, N'General Item', N'')
                ");

            // The script inserts 16 rows. Several of them have Description N'', for example codes
            // 21, 30 and 40, so an empty string, not NULL, marks a missing description. ITMCOD is
            // nullable and has no unique constraint, so a join on it returns one match per stored
            // row with that code.
            db.CreateTableAndInsertValues(sql_string, connection);
        }
        //----------------------------------------------------------------------

    }
}
