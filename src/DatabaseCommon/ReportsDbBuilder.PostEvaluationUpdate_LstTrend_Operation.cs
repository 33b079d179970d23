/*
 * Creates three SQL Server tables and fills each with fixed rows, one private method per table.
 * Each method builds a complete T-SQL script as a verbatim string, containing session settings, a
 * CREATE TABLE and a block of INSERTs. It then hands that script, with the caller's DbConnection,
 * to db.CreateTableAndInsertValues, the only database call in these methods. The methods share no
 * state beyond that db member, and none reads another's table, so their order relative to each
 * other does not matter. Each one does need its own table to be absent beforehand, because the
 * CREATE TABLE has no existence check and SQL Server rejects a table name that is already taken.
 */
using System.Data.Common;
using System.Data.SqlClient;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        /// <summary>
        /// Creates PostEvaluationUpdate, a list of table-name and query-name pairs, and seeds four
        /// pairs. ID is an IDENTITY(1,1) clustered primary key, so the database numbers the rows
        /// itself. On a freshly created table the four seed rows get IDs 1 to 4 in the order
        /// written: AccountSummary gets 1 and DashboardIndirectMetrics gets 4. Both name columns
        /// are NOT NULL, so any pair added to the seed list must supply both values or the INSERT
        /// fails.
        /// </summary>
        private void CreateTable_PostEvaluationUpdate(DbConnection connection)
        {
            // string.Format gets no arguments, so the text comes back unchanged only while it
            // contains no braces. A literal { or } added to the SQL must be written twice, or the
            // call throws FormatException. Because this is a verbatim string, any double quote
            // inside it must also be doubled. The GO lines are batch separators in the style of
            // the SQL Server tools, not T-SQL statements. They place the SET lines, the CREATE
            // TABLE and the INSERT in separate batches. The INSERT names no columns, so the
            // identity ID is skipped and each pair of values fills TableName and then QueryName,
            // in declared order.
            string sql = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[PostEvaluationUpdate](
	                [ID] [int] IDENTITY(1,1) NOT NULL,
	                [TableName] [nvarchar](100) NOT NULL,
	                [QueryName] [nvarchar](255) NOT NULL,
                PRIMARY KEY CLUSTERED 
                (
	                [ID] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                GO
                INSERT INTO [PostEvaluationUpdate] Values
                ('AccountSummary', N'0_UDQ_AppendAccountSummary'),
                ('DashboardMetaData',N'0_UpdateDashboardMetaData'),
                ('DashboardMetrics',N'0_UpdateDashboardMetrics'),
                ('DashboardIndirectMetrics',N'0_UpdateDashboardIndirectMetrics')
                ");
            // The whole script goes out in a single call, not step by step. This method neither
            // opens nor closes the connection it passes on, and it returns nothing, so its caller
            // gets no result from it to check.
            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates LstTrend and seeds it with 75 rows. Each row pairs a target table and field
        /// (Tbl_Name, TblFld_Name) with a source query, a field label from that query, a query type
        /// and a field type. The rows ID01 to ID75 fall into six target tables in contiguous runs:
        /// TrendData has 13 rows, TrendQty1 19, TrendQty2 13, TrendDirCosts 10, TrendDirMH 10 and
        /// TrendSpec 10, for 75 in total. Every run opens with a ProjName row taken from 'Project
        /// Title' of 0_ELQ_ProjectTitle. A new row added to a group should keep that group's block
        /// contiguous and take the next free ID.
        /// </summary>
        private void CreateTable_LstTrend(DbConnection connection)
        {
            // ID is the only NOT NULL column, but it has no primary key or unique constraint, so
            // the ID01 to ID75 sequence holds only because these rows are written that way.
            // nvarchar(10) leaves room beyond the four characters used now. Src_Qry_Type is
            // 'Select' in every row, and Src_Fld_Type is either 'Text' or 'Value'. Target and
            // source field names are independent: ID02, for example, fills EstTime from 'Kbase Run
            // Date/Time'. One query often feeds several rows. ID08 to ID13 take six fields from
            // 0_KCQ_SummaryCosts, and ID17 and ID18 take a quantity and its 'Units' from
            // 3_KQQ_AGPipeLength.
            string sql = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[LstTrend](
	                [ID] [nvarchar](10) NOT NULL,
	                [Tbl_Name] [nvarchar](255) NULL,
	                [TblFld_Name] [nvarchar](255) NULL,
	                [Src_Qry_Type] [nvarchar](255) NULL,
	                [Src_Qry] [nvarchar](255) NULL,
	                [Src_Qry_Fld] [nvarchar](255) NULL,
	                [Src_Fld_Type] [nvarchar](255) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID01', N'TrendData', N'ProjName', N'Select', N'0_ELQ_ProjectTitle', N'Project Title', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID02', N'TrendData', N'EstTime', N'Select', N'0_ELQ_EstRunDateTime', N'Kbase Run Date/Time', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID03', N'TrendData', N'ProjLoc', N'Select', N'0_ELQ_ProjectLocation', N'Project Location', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID04', N'TrendData', N'ProjPrep', N'Select', N'0_ELQ_ProjectPreparer', N'ProjPreparer', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID05', N'TrendData', N'ProjCurr', N'Select', N'0_ELQ_ProjectCurrency', N'Project Currency', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID06', N'TrendData', N'SysVer', N'Select', N'0_ELQ_SystemVersion', N'SysVer', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID07', N'TrendData', N'ICEquipCnt', N'Select', N'2_KQQ_ICEquip_TotCount', N'IC Equip Qty - Total', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID08', N'TrendData', N'TIC', N'Select', N'0_KCQ_SummaryCosts', N'TIC', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID09', N'TrendData', N'INDCost', N'Select', N'0_KCQ_SummaryCosts', N'INDCost', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID10', N'TrendData', N'TDC', N'Select', N'0_KCQ_SummaryCosts', N'TDC', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID11', N'TrendData', N'TDMH', N'Select', N'0_KCQ_SummaryCosts', N'TDMH', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID12', N'TrendData', N'TDM', N'Select', N'0_KCQ_SummaryCosts', N'TDM', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID13', N'TrendData', N'EQCost', N'Select', N'0_KCQ_SummaryCosts', N'EQCost', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID14', N'TrendQty1', N'ProjName', N'Select', N'0_ELQ_ProjectTitle', N'Project Title', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID15', N'TrendQty1', N'ICEquipCnt', N'Select', N'2_KQQ_ICEquip_TotCount', N'IC Equip Qty - Total', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID16', N'TrendQty1', N'UGPipeQty', N'Select', N'3_KQQ_UGPipeLength', N'Tot UG Pipe Qty', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID17', N'TrendQty1', N'AGPipeQty', N'Select', N'3_KQQ_AGPipeLength', N'Tot AG Pipe Qty', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID18', N'TrendQty1', N'PipeUnits', N'Select', N'3_KQQ_AGPipeLength', N'Units', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID19', N'TrendQty1', N'PilingQty', N'Select', N'4_KQQ_PilingTotQty', N'Piling Tot Qty', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID20', N'TrendQty1', N'ConcQty', N'Select', N'4_KQQ_ConcTotQty', N'Tot Qty Conc', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID21', N'TrendQty1', N'ConcUnits', N'Select', N'4_KQQ_ConcTotQty', N'Units', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID22', N'TrendQty1', N'GroutQty', N'Select', N'4_KQQ_ConcTot_Grout', N'Tot Grout Qty', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID23', N'TrendQty1', N'SteelQty', N'Select', N'5_KQQ_TotQty', N'Tot Wgt-All Steel', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID24', N'TrendQty1', N'SteelUnits', N'Select', N'5_KQQ_TotQty', N'Units', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID25', N'TrendQty1', N'InstQty', N'Select', N'6_KQQ_TotCount_Insts', N'Tot Inst Qty', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID26', N'TrendQty1', N'UGElecQty', N'Select', N'7_KQQ_UGWireTot', N'Tot UG Elec Wire', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID27', N'TrendQty1', N'AGElecQty', N'Select', N'7_KQQ_AGWireTot', N'Tot AG Elec Wire', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID28', N'TrendQty1', N'ElecUnits', N'Select', N'7_KQQ_AGWireTot', N'Units', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID29', N'TrendQty1', N'PipeInslQty', N'Select', N'8_KQQ_PipeInsulTotQty', N'Pipe Insul Tot Qty', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID30', N'TrendQty1', N'PipeInslUnits', N'Select', N'8_KQQ_PipeInsulTotQty', N'Units', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID31', N'TrendQty1', N'EQInslQty', N'Select', N'8_KQQ_EQInsulTotQty', N'EQ Insul Tot Qty', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID32', N'TrendQty1', N'EQInslUnits', N'Select', N'8_KQQ_EQInsulTotQty', N'Units', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID33', N'TrendQty2', N'ProjName', N'Select', N'0_ELQ_ProjectTitle', N'Project Title', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID34', N'TrendQty2', N'AvgAG', N'Select', N'3_AQ_Acct3Pipe_AvgDiam', N'Avg Diam - Pipe (AG & UG)', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID35', N'TrendQty2', N'AvgCS', N'Select', N'3_AQ_AGPipe_AvgDiam_MatCS', N'Avg Diam - Pipe (AG) - CS', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID36', N'TrendQty2', N'FieldInstQty', N'Select', N'6_KQQ_TotCount_Insts_Sub1_Field', N'Tot Field Inst Qty', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID37', N'TrendQty2', N'CtrlInstQty', N'Select', N'6_KQQ_TotCount_Insts_Sub1_FinCtrl', N'Tot Final Ctrl Element Qty', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID38', N'TrendQty2', N'InstWireQty', N'Select', N'6_KQQ_InstWire', N'Tot Inst Wire Qty', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID39', N'TrendQty2', N'InstCondQty', N'Select', N'6_KQQ_RacewayCond', N'Tot Inst Cond Qty', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID40', N'TrendQty2', N'InstTrayQty', N'Select', N'6_KQQ_RacewayTray', N'Tot Inst Tray Qty', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID41', N'TrendQty2', N'UGElecCondQty', N'Select', N'7_KQQ_UGRacewayCond', N'UG Elec Cond', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID42', N'TrendQty2', N'AGElecCondQty', N'Select', N'7_KQQ_AGRacewayCond', N'AG Elec Cond', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID43', N'TrendQty2', N'AGElecTrayQty', N'Select', N'7_KQQ_AGRacewayTray', N'AG Elec Tray', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID44', N'TrendQty2', N'EQFPRQty', N'Select', N'8_KQQ_EQFPRTotQty', N'EQ FPR Tot Qty', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID45', N'TrendQty2', N'EQFPRUnits', N'Select', N'8_KQQ_EQFPRTotQty', N'Units', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID46', N'TrendDirCosts', N'ProjName', N'Select', N'0_ELQ_ProjectTitle', N'Project Title', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID47', N'TrendDirCosts', N'EQTot', N'Select', N'0_KCQ_SummaryDirectCosts', N'EQTot', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID48', N'TrendDirCosts', N'PIPTot', N'Select', N'0_KCQ_SummaryDirectCosts', N'PIPTot', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID49', N'TrendDirCosts', N'CIVTot', N'Select', N'0_KCQ_SummaryDirectCosts', N'CIVTot', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID50', N'TrendDirCosts', N'STLTot', N'Select', N'0_KCQ_SummaryDirectCosts', N'STLTot', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID51', N'TrendDirCosts', N'INSTTot', N'Select', N'0_KCQ_SummaryDirectCosts', N'INSTTot', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID52', N'TrendDirCosts', N'ELCTot', N'Select', N'0_KCQ_SummaryDirectCosts', N'ELCTot', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID53', N'TrendDirCosts', N'INSLTot', N'Select', N'0_KCQ_SummaryDirectCosts', N'INSLTot', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID54', N'TrendDirCosts', N'PNTTot', N'Select', N'0_KCQ_SummaryDirectCosts', N'PNTTot', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID55', N'TrendDirCosts', N'TDC', N'Select', N'0_KCQ_SummaryDirectCosts', N'TDC', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID56', N'TrendDirMH', N'ProjName', N'Select', N'0_ELQ_ProjectTitle', N'Project Title', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID57', N'TrendDirMH', N'EQMH', N'Select', N'0_MHQ_SummaryDirectMH', N'EQMH', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID58', N'TrendDirMH', N'PIPMH', N'Select', N'0_MHQ_SummaryDirectMH', N'PIPMH', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID59', N'TrendDirMH', N'CIVMH', N'Select', N'0_MHQ_SummaryDirectMH', N'CIVMH', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID60', N'TrendDirMH', N'STLMH', N'Select', N'0_MHQ_SummaryDirectMH', N'STLMH', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID61', N'TrendDirMH', N'INSTMH', N'Select', N'0_MHQ_SummaryDirectMH', N'INSTMH', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID62', N'TrendDirMH', N'ELCTMH', N'Select', N'0_MHQ_SummaryDirectMH', N'ELCTMH', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID63', N'TrendDirMH', N'INSLMH', N'Select', N'0_MHQ_SummaryDirectMH', N'INSLMH', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID64', N'TrendDirMH', N'PNTMH', N'Select', N'0_MHQ_SummaryDirectMH', N'PNTMH', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID65', N'TrendDirMH', N'TDMH', N'Select', N'0_MHQ_SummaryDirectMH', N'TDMH', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID66', N'TrendSpec', N'ProjName', N'Select', N'0_ELQ_ProjectTitle', N'Project Title', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID67', N'TrendSpec', N'ProjDesc', N'Select', N'0_SLQ_TrendSpec', N'ProjDesc', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID68', N'TrendSpec', N'ProjLoc', N'Select', N'0_SLQ_TrendSpec', N'ProjLoc', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID69', N'TrendSpec', N'ProdDesc', N'Select', N'0_SLQ_TrendSpec', N'ProdDesc', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID70', N'TrendSpec', N'ProdLicensor', N'Select', N'0_SLQ_TrendSpec', N'ProdLicensor', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID71', N'TrendSpec', N'ProdCapy', N'Select', N'0_SLQ_TrendSpec', N'ProdCapy', N'Value')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID72', N'TrendSpec', N'ProjCapyUnit', N'Select', N'0_SLQ_TrendSpec', N'ProdCapyUnit', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID73', N'TrendSpec', N'ProjDefCurr', N'Select', N'0_SLQ_TrendSpec', N'ProjDefCurr', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID74', N'TrendSpec', N'ProjRepCurr', N'Select', N'0_SLQ_TrendSpec', N'ProjRepCurr', N'Text')
                INSERT [dbo].[LstTrend] ([ID], [Tbl_Name], [TblFld_Name], [Src_Qry_Type], [Src_Qry], [Src_Qry_Fld], [Src_Fld_Type]) VALUES (N'ID75', N'TrendSpec', N'CurrExchRate', N'Select', N'0_SLQ_TrendSpec', N'CurrExchRate', N'Value')
                ");
            // Sends the CREATE TABLE and all 75 INSERTs through the same helper and connection as
            // the other two tables. No GO follows the one before the first INSERT, so the 75
            // INSERTs travel as one batch. Within that batch they run in the order written. The
            // brace rule of string.Format applies here too; the '&', '/' and '-' characters in the
            // source field labels need no escaping.
            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates Operation, a five-row table that pairs a short operation Name with a TreeView2
        /// label and a Prompt text. For example, ID 2 is ExR_Open, listed under 'Excel Reports'.
        /// Unlike PostEvaluationUpdate, ID here is a plain nullable int with no identity and no
        /// key. That is why the values 1 to 5 are given explicitly, and nothing in the table itself
        /// prevents a duplicate, a gap or a NULL ID in rows added later.
        /// </summary>
        private void CreateTable_Operation(DbConnection connection)
        {
            // The column widths bound the seed text: Name and TreeView2 hold at most 50 characters
            // each, and Prompt holds 150. The longest prompt here, the one for ExR_Open, is about
            // 70 characters, so it fits with room to spare. All text values are N'' Unicode
            // literals, so a single quote inside a prompt must be written as two. The same
            // no-braces rule for string.Format holds. The prompts contain colons and periods,
            // which need no escaping inside the verbatim string.
            string sql = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Operation](
	                [ID] [int] NULL,
	                [Name] [nvarchar](50) NULL,
	                [TreeView2] [nvarchar](50) NULL,
	                [Prompt] [nvarchar](150) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Operation] ([ID], [Name], [TreeView2], [Prompt]) VALUES (1, N'DoD_View', N'Data On Demand', N'Data on Demand: view query in viewer')
                INSERT [dbo].[Operation] ([ID], [Name], [TreeView2], [Prompt]) VALUES (2, N'ExR_Open', N'Excel Reports', N'Excel Report: run and export reports into excel workbook then open it.')
                INSERT [dbo].[Operation] ([ID], [Name], [TreeView2], [Prompt]) VALUES (3, N'CrR_Run', N'Standard Reports', N'Standard Reports: run report.')
                INSERT [dbo].[Operation] ([ID], [Name], [TreeView2], [Prompt]) VALUES (4, N'Htm_Run', N'HTML Reports', N'HTML Reports: run report.')
                INSERT [dbo].[Operation] ([ID], [Name], [TreeView2], [Prompt]) VALUES (5, N'UoD_Run', N'Update On Demand', N'Update On Demand:  Execute user specific data manipulation')");
            // Hands the Operation script to the same helper, passing the caller's connection
            // through unchanged, just as the other two methods do. A failure in any batch, such as
            // Operation already existing, is not caught here and surfaces only through whatever
            // CreateTableAndInsertValues does with it.
            db.CreateTableAndInsertValues(sql, connection);
        }
    }
}
