/*
 * Creates six lookup tables and fills each with fixed rows: LstUDQUnit, LstUDQ_SI, LstUDQ,
 * LstUDQ_IPM, LstUDT and Xref_Version. There is one private method per table. Each method builds a
 * single SQL Server script and hands it, with the caller's connection, to
 * db.CreateTableAndInsertValues. In that script, GO lines split the SET options, the CREATE TABLE
 * and the INSERT batch. The methods share no state except _dbBuildNumber, which only the
 * Xref_Version script reads. No script drops or checks for an existing table, and CREATE TABLE
 * raises an error when the table already exists.
 */
using System.Data.Common;

namespace DatabaseCommon {
  /// <summary>
  /// Class to build Reports Database
  /// </summary>
  public partial class ReportsDbBuilder {

    #region Database Structure

    #region Create Tables
    /// <summary>
    /// Seeds two Update entries that both target UOM. ID and Src_Qry are NOT NULL, but no key is
    /// declared, so nothing stops two rows from sharing an ID. Comments is nvarchar(max), and
    /// TEXTIMAGE_ON [PRIMARY] places that large-value data in the primary filegroup.
    /// </summary>
    private void CreateTable_LstUDQUnit(System.Data.Common.DbConnection connection) {
      // The SET options sit in their own batches before CREATE TABLE, so they are in force when
      // the table is created. GO is a client-side batch separator, not a T-SQL statement, so the
      // script runs as written only if CreateTableAndInsertValues splits on it.
      string sqlQuery = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[LstUDQUnit](
	                [ID] [nvarchar](10) NOT NULL,
	                [Src_Qry] [nvarchar](255) NOT NULL,
	                [Src_Qry_Type] [nvarchar](255) NULL,
	                [Tbl_Name] [nvarchar](255) NULL,
	                [Comments] [nvarchar](max) NULL
                ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]

                GO
                INSERT [dbo].[LstUDQUnit] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_00010', N'0_UDQ_UnitsUOM1', N'Update', N'UOM', N'')
                INSERT [dbo].[LstUDQUnit] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_00011', N'0_UDQ_UnitsUOM2', N'Update', N'UOM', N'')";

      // The connection is passed through untouched, so the table is created in whatever database
      // that connection currently targets.
      db.CreateTableAndInsertValues(sqlQuery, connection);
    }

    /// <summary>
    /// Every column is nullable, and ID is nchar(10), a fixed-length type. Each ID literal is eight
    /// characters plus two spaces and fills the width exactly, e.g. 'ID_00100  '. The Append rows
    /// write Xref_QSumUnits, the MakeTable rows write SI_TIC and Xref_REFID_ORIGIN, and the last
    /// row appends to QSum.
    /// </summary>
    private void CreateTable_LstUDQ_SI(System.Data.Common.DbConnection connection) {
      // There is no key or unique constraint, so rows that share an ID value are all stored, such
      // as the two with 'ID_00400  '. A lookup by ID can therefore return more than one row.
      string sqlQuery = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[LstUDQ_SI](
	                [Src_Qry] [nvarchar](255) NULL,
	                [Src_Qry_Type] [nvarchar](255) NULL,
	                [Tbl_Name] [nvarchar](255) NULL,
	                [ID] [nchar](10) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[LstUDQ_SI] ([Src_Qry], [Src_Qry_Type], [Tbl_Name], [ID]) VALUES (N'SI_0_TIC_1', N'MakeTable', N'SI_TIC', N'ID_00100  ')
                INSERT [dbo].[LstUDQ_SI] ([Src_Qry], [Src_Qry_Type], [Tbl_Name], [ID]) VALUES (N'SI_0_TIC_2', N'Append', N'Xref_QSumUnits', N'ID_00200  ')
                INSERT [dbo].[LstUDQ_SI] ([Src_Qry], [Src_Qry_Type], [Tbl_Name], [ID]) VALUES (N'SI_0_TIC_3', N'Append', N'Xref_QSumUnits', N'ID_00300  ')
                INSERT [dbo].[LstUDQ_SI] ([Src_Qry], [Src_Qry_Type], [Tbl_Name], [ID]) VALUES (N'SI_0_TIC_4', N'Append', N'Xref_QSumUnits', N'ID_00400  ')
                INSERT [dbo].[LstUDQ_SI] ([Src_Qry], [Src_Qry_Type], [Tbl_Name], [ID]) VALUES (N'SI_0_TIC_5', N'Append', N'Xref_QSumUnits', N'ID_00400  ')
                INSERT [dbo].[LstUDQ_SI] ([Src_Qry], [Src_Qry_Type], [Tbl_Name], [ID]) VALUES (N'SI_0_TIC_6', N'Append', N'Xref_QSumUnits', N'ID_00600  ')
                INSERT [dbo].[LstUDQ_SI] ([Src_Qry], [Src_Qry_Type], [Tbl_Name], [ID]) VALUES (N'SI_0_TIC_7', N'Append', N'Xref_QSumUnits', N'ID_00700  ')
                INSERT [dbo].[LstUDQ_SI] ([Src_Qry], [Src_Qry_Type], [Tbl_Name], [ID]) VALUES (N'0_Const_REFID_ORIGIN', N'MakeTable', N'Xref_REFID_ORIGIN', N'ID_00800  ')
                INSERT [dbo].[LstUDQ_SI] ([Src_Qry], [Src_Qry_Type], [Tbl_Name], [ID]) VALUES (N'0_UDQ_AppendAccountSummary', N'Append', N'QSum', N'ID_00090  ')";

      db.CreateTableAndInsertValues(sqlQuery, connection);
    }

    /// <summary>
    /// Seeds the general query list. Each row names a source query, its kind (MakeTable, Append or
    /// Update) and the table it writes. IDs are zero-padded to five digits, so they sort correctly
    /// as text. They mostly step by 100, and the gaps let a new ID sort between existing ones, as
    /// ID_00550 does between ID_00500 and ID_00600.
    /// </summary>
    private void CreateTable_LstUDQ(System.Data.Common.DbConnection connection) {
      // The first two INSERTs carry ID_02700 and ID_03500 with NULL Comments, and the rest use
      // empty strings. Insert order therefore does not follow ID order. The table is a heap with
      // no clustered index, so any caller that needs a sequence must ORDER BY ID.
      string sqlQuery = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[LstUDQ](
	                [ID] [nvarchar](10) NOT NULL,
	                [Src_Qry] [nvarchar](255) NOT NULL,
	                [Src_Qry_Type] [nvarchar](255) NULL,
	                [Tbl_Name] [nvarchar](255) NULL,
	                [Comments] [nvarchar](max) NULL
                ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]

                GO
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_02700', N'0_UDQ_UpdateQSumWGT', N'Append', N'QSum', NULL)
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_03500', N'0_WorkHoursData', N'MakeTable', N'Const_WorkHoursData', NULL)
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_00100', N'3_UDQ_Const_LgSmBore', N'MakeTable', N'Const_LgSmBore', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_00200', N'3_UDQ_AGPipeLength', N'MakeTable', N'Const_AGPipeLength', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_00300', N'0_UDQ_Units2000', N'MakeTable', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_00400', N'0_UDQ_Units3000', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_00500', N'0_UDQ_Units3100', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_00550', N'0_UDQ_Units3200', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_00600', N'0_UDQ_Units4000', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_00700', N'0_UDQ_Units4100', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_00800', N'0_UDQ_Units4200', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_00900', N'0_UDQ_Units4300', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_01000', N'0_UDQ_Units4400', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_01100', N'0_UDQ_Units4500', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_01200', N'0_UDQ_Units4600', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_01300', N'0_UDQ_Units4700', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_01400', N'0_UDQ_Units4800', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_01500', N'0_UDQ_Units5000', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_01600', N'0_UDQ_Units6000', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_01700', N'0_UDQ_Units7000', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_01800', N'0_UDQ_Units7100', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_01900', N'0_UDQ_Units8000', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_02000', N'0_UDQ_Units8100', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_02100', N'0_UDQ_Units8200', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_02200', N'0_UDQ_Units8300', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_02300', N'0_UDQ_Units8400', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_02400', N'0_UDQ_Units9000', N'Append', N'Xref_QSumUnits', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_02600', N'0_UDQ_AppendQsumFromA', N'Append', N'QSum', N'')
                
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_02900', N'0_UDQ_UpdateUserCOADES', N'Update', N'Qsum', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_03100', N'0_UDQ_ChgCapsCRAFTS', N'Update', N'B', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_03200', N'0_UDQ_NonQuantModels', N'Update', N'QSum', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_03300', N'0_Const_REFID_ORIGIN', N'MakeTable', N'Xref_REFID_ORIGIN', N'')
                INSERT [dbo].[LstUDQ] ([ID], [Src_Qry], [Src_Qry_Type], [Tbl_Name], [Comments]) VALUES (N'ID_03400', N'0_UDQ_Field_Tank_MH', N'Update', N'Qsum', N'')";

      // Tbl_Name is spelled both 'QSum' and 'Qsum' in these rows. Whether the two compare equal
      // depends on the database collation.
      db.CreateTableAndInsertValues(sqlQuery, connection);
    }

    /// <summary>
    /// This table has no ID column. The only sequence lives in the two-digit suffix of Src_Qry,
    /// 'Indir 01' to 'Indir 25', and the leading zero makes it sort correctly as text. MakeTable
    /// rows write tables named 'P-IPM ...', and Update rows write P.
    /// </summary>
    private void CreateTable_LstUDQ_IPM(System.Data.Common.DbConnection connection) {
      // Src_Qry and Tbl_Name values contain spaces and hyphens. Wherever they are used as object
      // names in SQL they need bracket quoting, as in [P-IPM TDC].
      string sqlQuery = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[LstUDQ_IPM](
	                [Src_Qry] [nvarchar](255) NULL,
	                [Src_Qry_Type] [nvarchar](255) NULL,
	                [Tbl_Name] [nvarchar](255) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 01', N'MakeTable', N'P-IPM')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 02', N'MakeTable', N'P-IPM TDC')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 03', N'MakeTable', N'P-IPM TDM')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 04', N'MakeTable', N'P-IPM TDL')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 05', N'Update', N'P')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 06', N'MakeTable', N'P-IPM IFC')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 07', N'MakeTable', N'P-IPM TFC')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 08', N'Update', N'P')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 09', N'MakeTable', N'P-IPM TIMBE')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 10', N'MakeTable', N'P-IPM TCMBE')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 11', N'MakeTable', N'P-IPM TILBE')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 12', N'MakeTable', N'P-IPM TCLBE')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 13', N'MakeTable', N'P-IPM TIEBE')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 14', N'MakeTable', N'P-IPM TICBE')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 15', N'MakeTable', N'P-IPM FIELD')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 16', N'MakeTable', N'P-IPM ENGINEERING')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 17', N'MakeTable', N'P-IPM OVERHEAD')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 18', N'MakeTable', N'P-IPM SPREAD')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 19', N'Update', N'P')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 20', N'Update', N'P')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 21', N'Update', N'P')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 22', N'Update', N'P')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 23', N'MakeTable', N'P-IPM TIBC')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 24', N'MakeTable', N'P-IPM TCBC')
                INSERT [dbo].[LstUDQ_IPM] ([Src_Qry], [Src_Qry_Type], [Tbl_Name]) VALUES (N'0_UDQ_IPM Indir 25', N'Update', N'P')";

      // Because the table is a heap, reading it back returns rows in no guaranteed order. Callers
      // must sort on the Src_Qry suffix to get 01 through 25.
      db.CreateTableAndInsertValues(sqlQuery, connection);
    }

    /// <summary>
    /// A single nullable nvarchar(50) column holding thirteen one-letter table names. N and P are
    /// among the tables that CreateTable_N and CreateTable_P create.
    /// </summary>
    private void CreateTable_LstUDT(System.Data.Common.DbConnection connection) {
      string sqlQuery = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[LstUDT](
	                [Tbl_Name] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[LstUDT] ([Tbl_Name]) VALUES (N'A')
                INSERT [dbo].[LstUDT] ([Tbl_Name]) VALUES (N'B')
                INSERT [dbo].[LstUDT] ([Tbl_Name]) VALUES (N'C')
                INSERT [dbo].[LstUDT] ([Tbl_Name]) VALUES (N'E')
                INSERT [dbo].[LstUDT] ([Tbl_Name]) VALUES (N'F')
                INSERT [dbo].[LstUDT] ([Tbl_Name]) VALUES (N'G')
                INSERT [dbo].[LstUDT] ([Tbl_Name]) VALUES (N'H')
                INSERT [dbo].[LstUDT] ([Tbl_Name]) VALUES (N'J')
                INSERT [dbo].[LstUDT] ([Tbl_Name]) VALUES (N'K')
                INSERT [dbo].[LstUDT] ([Tbl_Name]) VALUES (N'L')
                INSERT [dbo].[LstUDT] ([Tbl_Name]) VALUES (N'M')
                INSERT [dbo].[LstUDT] ([Tbl_Name]) VALUES (N'N')
                INSERT [dbo].[LstUDT] ([Tbl_Name]) VALUES (N'P')";

      db.CreateTableAndInsertValues(sqlQuery, connection);
    }

    /// <summary>
    /// Lists the Allowed values from 30 to 49, including point releases. Only the last row gets a
    /// BuildNumber; every earlier row leaves it NULL. Allowed is float, so values such as 30.1 are
    /// stored as the nearest binary value rather than an exact decimal.
    /// </summary>
    private void CreateTable_Xref_Version(System.Data.Common.DbConnection connection) {
      // This is the only script here that interpolates a value: {_dbBuildNumber} is formatted into
      // the text of the final INSERT. The field comes from Version.MinorRevision, a short, so it
      // always fits smallint. For example, an assembly revision of 70000 (0x11170) keeps its low
      // 16 bits, 0x1170, giving 4464. An undefined revision of -1 yields -1.
      string sqlQuery = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Version](
	                [Allowed] [float] NOT NULL,
                    [BuildNumber] [smallint] NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Version] VALUES (30, NULL)
                INSERT [dbo].[Xref_Version] VALUES (30.1, NULL)
                INSERT [dbo].[Xref_Version] VALUES (31, NULL)
                INSERT [dbo].[Xref_Version] VALUES (31.1, NULL)
                INSERT [dbo].[Xref_Version] VALUES (32, NULL)
                INSERT [dbo].[Xref_Version] VALUES (33, NULL)
                INSERT [dbo].[Xref_Version] VALUES (33.1, NULL)
                INSERT [dbo].[Xref_Version] VALUES (34, NULL)
                INSERT [dbo].[Xref_Version] VALUES (35, NULL)
                INSERT [dbo].[Xref_Version] VALUES (36, NULL)
                INSERT [dbo].[Xref_Version] VALUES (36.1, NULL)
                INSERT [dbo].[Xref_Version] VALUES (37, NULL)
                INSERT [dbo].[Xref_Version] VALUES (38, NULL)
                INSERT [dbo].[Xref_Version] VALUES (38.1, NULL)
                INSERT [dbo].[Xref_Version] VALUES (39, NULL)
                INSERT [dbo].[Xref_Version] VALUES (39.1, NULL)
                INSERT [dbo].[Xref_Version] VALUES (40, NULL)
                INSERT [dbo].[Xref_Version] VALUES (41, NULL)
                INSERT [dbo].[Xref_Version] VALUES (41.1, NULL)
                INSERT [dbo].[Xref_Version] VALUES (42, NULL)
                INSERT [dbo].[Xref_Version] VALUES (42.1, NULL)
                INSERT [dbo].[Xref_Version] VALUES (42.2, NULL)
                INSERT [dbo].[Xref_Version] VALUES (43, NULL)
                INSERT [dbo].[Xref_Version] VALUES (43.1, NULL)
                INSERT [dbo].[Xref_Version] VALUES (44, NULL)
                INSERT [dbo].[Xref_Version] VALUES (44.1, NULL)
                INSERT [dbo].[Xref_Version] VALUES (45, NULL)
                INSERT [dbo].[Xref_Version] VALUES (46, NULL)
                INSERT [dbo].[Xref_Version] VALUES (47, NULL)
                INSERT [dbo].[Xref_Version] VALUES (48, NULL)
                INSERT [dbo].[Xref_Version] VALUES (49, {_dbBuildNumber})";

      // The database build number ends up in this table. It is the value that BuildDatabase later
      // compares against _dbBuildNumber through the string CheckDbBuildNumber returns.
      db.CreateTableAndInsertValues(sqlQuery, connection);
    }

    #endregion

    #endregion
  }
}
