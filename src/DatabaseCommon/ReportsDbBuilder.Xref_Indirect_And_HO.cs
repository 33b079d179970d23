/*
 * Builds the Xref_Indirect_And_HO lookup table, which pairs a RANKING number and a short TITLE
 * with an ICACOA code. One script creates the table and seeds eight rows, then passes it with the
 * connection to db.CreateTableAndInsertValues.
 */
using System.Data.Common;
using System.Data.SqlClient;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        void CreateTable_Xref_Indirect_And_HO(DbConnection connection)
        {
            // RANKING is the only NOT NULL column, and since there is no key, duplicate rows are
            // accepted. TITLE holds at most 25 characters; the longest seeded titles use 23. As
            // above, braces would need doubling for string.Format.
            string sqlCreateValues = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Indirect_And_HO](
	                [RANKING] [int] NOT NULL,
	                [TITLE] [nvarchar](25) NULL,
	                [ICACOA] [int] NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Indirect_And_HO] ([RANKING], [TITLE], [ICACOA]) VALUES (5, N'Field Const Supv', 85)
                INSERT [dbo].[Xref_Indirect_And_HO] ([RANKING], [TITLE], [ICACOA]) VALUES (10, N'Basic Engineering', 71)
                INSERT [dbo].[Xref_Indirect_And_HO] ([RANKING], [TITLE], [ICACOA]) VALUES (15, N'Detail Engineering', 72)
                INSERT [dbo].[Xref_Indirect_And_HO] ([RANKING], [TITLE], [ICACOA]) VALUES (20, N'Material Procurement', 73)
                INSERT [dbo].[Xref_Indirect_And_HO] ([RANKING], [TITLE], [ICACOA]) VALUES (30, N'Subcontract Procurement', 74)
                INSERT [dbo].[Xref_Indirect_And_HO] ([RANKING], [TITLE], [ICACOA]) VALUES (35, N'Start-up, Commissioning', 86)
                INSERT [dbo].[Xref_Indirect_And_HO] ([RANKING], [TITLE], [ICACOA]) VALUES (45, N'Engineering Management', 75)
                INSERT [dbo].[Xref_Indirect_And_HO] ([RANKING], [TITLE], [ICACOA]) VALUES (50, N'Lump Sum Engineering', 70)
                ");

            // The table and its rows come from this single call, so no separate insert step
            // follows.
            db.CreateTableAndInsertValues(sqlCreateValues, connection);
        }
    }
}
