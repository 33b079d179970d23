/*
 * Builds the Xref_IcacoaInd lookup table in the reports database. A single T-SQL script declares
 * the table and seeds seven rows, and the whole script is handed, with the caller's connection, to
 * db.CreateTableAndInsertValues.
 */
using System.Data.Common;
using System.Data.SqlClient;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        /// <summary>
        /// Run this only once per database: CREATE TABLE raises an error in SQL Server when
        /// dbo.Xref_IcacoaInd already exists.
        /// </summary>
        void CreateTable_Xref_IcacoaInd(DbConnection connection)
        {
            // string.Format gets no arguments, so any brace added to this script must be doubled
            // or formatting throws. GO lines are batch separators for SQL tools, not T-SQL. Every
            // seed row has Account 0 and ICACOA_Group equal to ICACOA, 1 through 7.
            string sqlCreateValues = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_IcacoaInd](
	                [Account] [smallint] NULL,
	                [ICACOA_Group] [smallint] NULL,
	                [ICACOA] [smallint] NULL,
	                [ICACOA_Det_Desc_USA1] [nvarchar](255) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_IcacoaInd] ([Account], [ICACOA_Group], [ICACOA], [ICACOA_Det_Desc_USA1]) VALUES (0, 1, 1, N'Const Equip & Indirects')
                INSERT [dbo].[Xref_IcacoaInd] ([Account], [ICACOA_Group], [ICACOA], [ICACOA_Det_Desc_USA1]) VALUES (0, 2, 2, N'Const Mgmt, Staff, Supv')
                INSERT [dbo].[Xref_IcacoaInd] ([Account], [ICACOA_Group], [ICACOA], [ICACOA_Det_Desc_USA1]) VALUES (0, 3, 3, N'Freight')
                INSERT [dbo].[Xref_IcacoaInd] ([Account], [ICACOA_Group], [ICACOA], [ICACOA_Det_Desc_USA1]) VALUES (0, 4, 4, N'Taxes and Permits')
                INSERT [dbo].[Xref_IcacoaInd] ([Account], [ICACOA_Group], [ICACOA], [ICACOA_Det_Desc_USA1]) VALUES (0, 5, 5, N'Engineering')
                INSERT [dbo].[Xref_IcacoaInd] ([Account], [ICACOA_Group], [ICACOA], [ICACOA_Det_Desc_USA1]) VALUES (0, 6, 6, N'Other Project Costs')
                INSERT [dbo].[Xref_IcacoaInd] ([Account], [ICACOA_Group], [ICACOA], [ICACOA_Det_Desc_USA1]) VALUES (0, 7, 7, N'Contingency')
                ");
            db.CreateTableAndInsertValues(sqlCreateValues, connection);
        }
    }
}
