/*
 * Sets up two reference tables of material symbols, Xref_Matl_Pipe and Xref_Matl_Clad, in a SQL
 * Server database as part of the partial ReportsDbBuilder class. Each method builds one complete
 * T-SQL script in a string. The script turns on two session settings, runs a CREATE TABLE with
 * seven nullable nvarchar columns and then a fixed list of INSERT rows. Each method passes that
 * script and the caller's DbConnection to CreateTableAndInsertValues on db. The two methods share
 * nothing but db and the connection, and neither reads the other's table, so the shown code needs
 * no set order between them. The rows are constants in the source, so changing the reference data
 * means editing these strings.
 */
using System.Data.Common;
using System.Windows;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        /// <summary>
        /// Creates [dbo].[Xref_Matl_Pipe] and loads 56 rows, one per material symbol. It has no
        /// error handling of its own and neither opens nor disposes the connection it passes on.
        /// The script has no IF NOT EXISTS guard, so SQL Server rejects the CREATE TABLE if the
        /// table is already there; the method needs a database without it. The table has no primary
        /// key or unique constraint, so only this data keeps each Symbol unique. Several symbols
        /// share one ASTM Code: 'A 53', 'CS' and 'GALV' all map to 'ASTM A-53 (B)', and only GALV
        /// adds a Composition. Every row stores empty strings, not NULL, in BS Code, JIS Code and
        /// DIN Code, so an IS NULL test matches none of them.
        /// </summary>
        private void CreateTable_Xref_Matl_Pipe(DbConnection connection)
        {
            // GO separates batches for client tools such as sqlcmd and SSMS and is not a T-SQL
            // statement. SQL Server would reject the script if those lines reached it unchanged.
            // Square brackets allow column names that contain spaces, such as [ASTM Code],
            // whatever QUOTED_IDENTIFIER is set to. The string is both interpolated ($) and
            // verbatim (@), so any literal brace added to the data must be doubled, as must a
            // single quote inside a value, as T-SQL requires. The N prefix makes each literal
            // Unicode to match the nvarchar columns. Each value must fit its column: Symbol and
            // the BS, JIS and DIN codes allow 20 characters, and ASTM Code, Composition and Class
            // allow 50.
            string table_Xref_Matl_PipeQuery = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Matl_Pipe](
	                [Symbol] [nvarchar](20) NULL,
	                [ASTM Code] [nvarchar](50) NULL,
	                [Composition] [nvarchar](50) NULL,
	                [Class] [nvarchar](50) NULL,
	                [BS Code] [nvarchar](20) NULL,
	                [JIS Code] [nvarchar](20) NULL,
	                [DIN Code] [nvarchar](20) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS', N'', N'', N'High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'-NO MATL-', N'', N'', N'Non-Material Basis', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 53', N'ASTM A-53 (B)', N'', N'Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CS', N'ASTM A-53 (B)', N'', N'Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'GALV', N'ASTM A-53 (B)', N'Galvanized CS', N'Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A 106', N'ASTM A-106 (B)', N'', N'Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A333A', N'ASTM A-333 (6)', N'', N'Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'GRBW', N'API 5L/5LS( B)', N'', N'API Pipe', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'X42W', N'API 5LX (X42)', N'', N'API Pipe', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'X52W', N'API 5LX (X52)', N'', N'API Pipe', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'X60W', N'API 5LX (X60)', N'', N'API Pipe', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'X65W', N'API 5LX (X65)', N'', N'API Pipe', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A335B', N'ASTM A-335 (12)', N'1Cr - .5Mo', N'Low and Intermediate Alloy', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A335C', N'ASTM A-335 (11)', N'1.25Cr - .5Mo - Si', N'Low and Intermediate Alloy', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A335D', N'ASTM A-335 (22)', N'2.25Cr - 1Mo', N'Low and Intermediate Alloy', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A335F', N'ASTM A-335 (5)', N'5Cr - .5Mo', N'Low and Intermediate Alloy', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A333C', N'ASTM A-333 (3)', N'3.5 Ni', N'Low and Intermediate Alloy', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'304LP', N'ASTM A-312 (TP 304L)', N'18Cr - 8Ni', N'High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'316P', N'ASTM A-312 (TP 316)', N'16Cr - 12Ni - 2Mo', N'High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'316LP', N'ASTM A-312 (TP 316L)', N'16Cr - 12Ni - 2Mo', N'High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'321P', N'ASTM A-312 (TP 321)', N'18Cr - 10Ni - Ti', N'High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'304PG', N'ASTM A-312 (TP 304) ', N'18Cr - 8Ni', N'High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'316PG', N'ASTM A-312 (TP 316) ', N'16Cr - 12Ni - 2Mo', N'High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'AL', N'ASTM B-241 (A96061/A', N'Aluminum', N'Non-Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CU', N'ASTM B-42 (C10200)', N'Copper', N'Non-Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'NI', N'ASTM B-161 (N02200)', N'Nickel', N'Non-Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'MONEL', N'ASTM B-165 (N04400)', N'Monel', N'Non-Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'INCNL', N'ASTM B-167 (N06600)', N'Inconel', N'Non-Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'TI', N'ASTM B-337 (R50400)', N'Titanium', N'Non-Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'HAST', N'ASTM B-619 (N10276)', N'Hastelloy', N'Non-Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'A20', N'ASTM B-464 (N08020)', N'Alloy 20', N'Non-Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'ZR', N'ASTM B-658 (R60702)', N'Zirconium', N'Non-Ferrous', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'FRP', N'', N'Fiberglass Reinforced Epoxy Resin', N'Plastic and Resin', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'PVC', N'', N'Polyvinyl Chloride', N'Plastic and Resin', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CPVC', N'', N'Chlorinated Polyvinyl Chloride', N'Plastic and Resin', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'EPLCS', N'', N'Epoxy Lined CS', N'Lined Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'GSLCS', N'', N'Glass Lined CS', N'Lined Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'RBLCS', N'', N'Natural Rubber Lined CS', N'Lined Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'NITRL', N'', N'Nitrile Rubber Lined CS', N'Lined Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'HYPLN', N'', N'Hypalon Rubber Lined CS', N'Lined Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'BUTYL', N'', N'Butyl Rubber Lined CS', N'Lined Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'NEPNE', N'', N'Neoprene Rubber Lined CS', N'Lined Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'EBONT', N'', N'Ebonite Lined CS', N'Lined Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'CMLCS', N'', N'Cement Lined CS', N'Lined Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'PPLCS', N'', N'Polypropylene Lined CS', N'Lined Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'PVDF', N'KYNAR', N'Polyvinylidene Fluoride Lined CS', N'Lined Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'PVDC', N'SARAN', N'Polyvinylidene Chloride Lined CS', N'Lined Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'FEP', N'FEP TEFLON', N'Fluorinated Ethylene Propylene Lined CS', N'Lined Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'TFELS', N'TFE TEFLON', N'Polytetrafluoroethylene Lined CS', N'Lined Carbon Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'TFESS', N'', N'Polytetrafluoroethylene Lined SS', N'Lined Stainless Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'304P', N'ASTM A-312 (TP 304)', N'', N'High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'304PS', N'', N'', N'High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'HDPE', N'', N'', N'Plastic and Resin', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'316PS', N'', N'', N'High Alloy Steel', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'R-CON', N'', N'', N'Reinforced Concrete', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Pipe] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'X70W', N'API 5LX (X70)', N'', N'API Pipe', N'', N'', N'')
                ";
            // The whole script goes in a single call, so the table creation and all 56 inserts
            // travel together. This method opens no transaction of its own. Whether a failing
            // insert leaves the new table behind is therefore settled inside
            // CreateTableAndInsertValues, not here.
            db.CreateTableAndInsertValues(table_Xref_Matl_PipeQuery, connection);
        }

        /// <summary>
        /// Creates [dbo].[Xref_Matl_Clad] with the same seven-column layout as the pipe table and
        /// loads 18 rows. The columns are used differently here. ASTM Code holds a descriptive name
        /// such as 'Stainless steel 304' or 'Monel (400)' instead of a standard code. Class is
        /// empty on every row. Only I800 and I825 fill Composition, and those two leave ASTM Code
        /// empty. The symbols MONEL, INCNL and TI also appear in the pipe table, but the tables are
        /// separate and no constraint links them, so a change to one is not reflected in the other.
        /// </summary>
        private void CreateTable_Xref_Matl_Clad(DbConnection connection)
        {
            // The rules noted for the pipe script apply here too: GO lines, doubled braces and
            // quotes, and the 20-character limit on Symbol and on the BS, JIS and DIN columns. A
            // new clad material is one more INSERT line inside this literal. Its values must
            // follow the seven-column order named in the INSERT column list. Symbols such as 'C
            // 20' keep their inner space as written, so a lookup must include that space to match.
            string table_Xref_Matl_CladQuery = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Matl_Clad](
	                [Symbol] [nvarchar](20) NULL,
	                [ASTM Code] [nvarchar](50) NULL,
	                [Composition] [nvarchar](50) NULL,
	                [Class] [nvarchar](50) NULL,
	                [BS Code] [nvarchar](20) NULL,
	                [JIS Code] [nvarchar](20) NULL,
	                [DIN Code] [nvarchar](20) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS304', N'Stainless steel 304', N'', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'304L', N'Stainless steel 304L', N'', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS316', N'Stainless steel 316', N'', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'316L', N'Stainless steel 316L', N'', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS321', N'Stainless steel 321', N'', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS347', N'Stainless steel 347', N'', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS410', N'Stainless steel 410', N'', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'SS430', N'Stainless steel 430', N'', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'NI200', N'Nickel alloy (200)', N'', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'NI201', N'Nickel alloy (201)', N'', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'MONEL', N'Monel (400)', N'', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'INCNL', N'Inconel (600)', N'', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'I800', N'', N'Ni-Fe-Cr', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'I825', N'', N'Ni-Fe-Cr-Mo-Cu', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'C 20', N'Carpenter 20', N'', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'TI', N'Titanium', N'', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'HASTB', N'Hastelloy B', N'', N'', N'', N'', N'')
                INSERT [dbo].[Xref_Matl_Clad] ([Symbol], [ASTM Code], [Composition], [Class], [BS Code], [JIS Code], [DIN Code]) VALUES (N'HASTC', N'Hastelloy C', N'', N'', N'', N'', N'')";
            // Hands the script to CreateTableAndInsertValues the same way as the pipe method.
            // There is no existence guard here either, so a second call against the same database
            // fails at CREATE TABLE. A normal return means only that the call did not throw.
            db.CreateTableAndInsertValues(table_Xref_Matl_CladQuery, connection);
        }
    }
}
