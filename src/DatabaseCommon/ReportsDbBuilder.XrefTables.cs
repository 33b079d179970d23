/*
 * Builds the cross-reference and list tables of a reports database, one table per method, by
 * assembling a T-SQL script as text and passing it, with the caller's DbConnection, to
 * CreateTableAndInsertValues on db. CreateXRefTables is the entry point: it calls the per-table
 * methods one after another on the same connection. The two bodies shown here, for LstSave and
 * LstSkipMsg, each create one table and fill it with fixed seed rows within the same script. The
 * methods share nothing but the connection passed down and the db member they all call. Each
 * script mixes SET options, a CREATE TABLE and INSERT statements separated by GO lines, so the
 * receiving call has to run it in a form SQL Server accepts.
 */
using System.Data.Common;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        /// <summary>
        /// Runs every per-table creation step in a fixed sequence against one connection. There is
        /// no try/catch, so an exception from any step propagates to the caller and the steps after
        /// it do not run, while tables created by earlier steps are left in place by this method.
        /// The shown scripts issue a plain CREATE TABLE with no existence check, so they expect
        /// their target tables not to exist yet when this sequence runs.
        /// </summary>
        private void CreateXRefTables(DbConnection connection)
        {
            // The Xref_ tables come first, mostly in alphabetical order of their names. The two
            // scripts in this part declare no foreign keys and refer to no other table, so neither
            // depends on its place in this sequence.
            CreateTable_Xref_Account(connection);
            CreateTable_Xref_Account_Type(connection);
            CreateTable_Xref_Apptype(connection);
            CreateTable_Xref_AspenLogo(connection);
            CreateTable_Xref_Class(connection);
            CreateTable_Xref_Coamod_Civil(connection);
            CreateTable_Xref_Coamod_Conc(connection);
            CreateTable_Xref_Coamod_Elec(connection);
            CreateTable_Xref_Coamod_Equip(connection);
            CreateTable_Xref_Coamod_Inst(connection);
            CreateTable_Xref_Coamod_Pipe(connection);
            CreateTable_Xref_Coamod_Stl(connection);
            CreateTable_Xref_Craftcodes(connection);
            CreateTable_Xref_Craftnames(connection);
            CreateTable_Xref_ExecSum(connection);
            CreateTable_Xref_Icacoa(connection);
            CreateTable_Xref_Icacoa_Groups(connection);
            CreateTable_Xref_IcacoaInd(connection);
            CreateTable_Xref_Indirect_And_HO(connection);
            CreateTable_Xref_IPODKey(connection);
            CreateTable_Xref_Itmcod(connection);
            CreateTable_Xref_KeyQuant_Criteria(connection);
            CreateTable_Xref_Matl_Cast(connection);
            CreateTable_Xref_Matl_Clad(connection);
            CreateTable_Xref_Matl_Pipe(connection);
            CreateTable_Xref_Matl_Plate(connection);
            CreateTable_Xref_Matl_Tube(connection);
            CreateTable_xref_OuputFileNames(connection);
            CreateTable_Xref_Pctof(connection);
            CreateTable_Xref_Piptyp(connection);
            CreateTable_Xref_QSumCOA(connection);
            CreateTable_Xref_QSumCOA_Criteria(connection);
            CreateTable_Xref_QSumUnits(connection);
            CreateTable_Xref_Source(connection);
            CreateTable_Xref_SourceOfQuote(connection);
            CreateTable_Xref_Subtype_Civil(connection);
            CreateTable_Xref_Subtype_Elec(connection);
            CreateTable_Xref_Subtype_Equip(connection);
            CreateTable_Xref_Subtype_Inst(connection);
            CreateTable_Xref_Subtype_Insul(connection);
            CreateTable_Xref_Subtype_Pipe(connection);
            CreateTable_Xref_Version(connection);
            // From here on the methods create tables outside the Xref_ naming set, including the
            // two Lst tables whose scripts follow in this part.
            CreateTable_Groups(connection);
            CreateTable_UserGroup(connection);
            CreateTable_LstUDQ(connection);
            CreateTable_LstUDT(connection);
            CreateTable_LstUDQUnit(connection);
            CreateTable_LstUDQ_SI(connection);
            CreateTable_LstUDQ_IPM(connection);
            CreateTable_LstTrend(connection);
            // LstSkipMsg is created just before LstSave here, the reverse of their order in this
            // part. Neither script touches the other's table, so swapping these two calls would
            // not change what either creates or inserts.
            CreateTable_LstSkipMsg(connection);
            // LstSave's seed rows name many of the Xref_ tables created above, but only as text in
            // ObjSvName. No constraint ties those names to real tables, so this call does not
            // depend on the earlier tables having been created.
            CreateTable_LstSave(connection);
            CreateTable_LocInfo(connection);
            CreateTable_LicMgrGroup(connection);
            CreateTable_LstCalcQry(connection);
            CreateTable_LstItmRun(connection);
            CreateTable_KbaseApp(connection);
            CreateTable_SUMSPN(connection);
            CreateTable_Operation(connection);
            // Last step of the sequence. Returning from this method without an exception means
            // every call above returned normally, in the order listed.
            CreateTable_PostEvaluationUpdate(connection);
        }

        /// <summary>
        /// Creates the LstSave table and seeds it with a fixed list of object names, each tagged in
        /// ObjSvType as either Query or Table. The names are plain text and are not checked against
        /// real tables or queries. A rename elsewhere therefore does not update this list; it has
        /// to be edited here by hand.
        /// </summary>
        private void CreateTable_LstSave(DbConnection connection)
        {
            // The script is a $@ literal with no interpolation holes, so any { or } added to the
            // SQL must be doubled and a double quote written as two. Inside the SQL, an apostrophe
            // in a name must be doubled within its N'...' literal. GO is a batch separator
            // understood by client tools, not a T-SQL statement, so the text runs as written only
            // if it is split at each GO line. The GO inside the INSERT list splits the seed rows
            // into two batches. Both columns allow NULL and there is no key or unique constraint,
            // so a name listed twice becomes two rows.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[LstSave](
	                [ObjSvName] [nvarchar](255) NULL,
	                [ObjSvType] [nvarchar](255) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_Const_DDQFlares', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_Const_DDQPumps', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_Const_DDQSeparation', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_Const_DDQSolidsConveying', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_Const_DDQSolidsProcessing', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_Const_DDQTowers', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_Const_DDQUtilityService', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_Const_DDQVacuum', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_Const_DDQVessels', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_DDQ_DesData11', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_KQQ_ICEquip_TotCount', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_KQQ_ICEquip_TotCount', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_SLQ_MotorList', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_SLQ_NozzleList', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'3_AQ_AGPipe_AvgDiam', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'3_AQ_AGPipe_AvgDiam_MatCS', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'3_KQQ_AGPipeLength', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'3_KQQ_UGPipeLength', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'4_KQQ_ConcTot_Grout', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'4_KQQ_ConcTotQty', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'4_KQQ_PilingTotQty', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'5_KQQ_TotQty', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'6_KQQ_InstWire', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'6_KQQ_RacewayConduit', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'6_KQQ_RacewayTray', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'6_KQQ_TotCount_Insts', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'6_KQQ_TotCount_Insts_Sub1_Field', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'6_KQQ_TotCount_Insts_Sub1_FinCtrl', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'7_KQQ_AGRacewayCond', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'7_KQQ_AGRacewayTray', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'7_KQQ_AGWireTot', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'7_KQQ_UGRacewayCond', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'7_KQQ_UGWireTot', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'8_KQQ_EQFPRTotQty', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'8_KQQ_EQInsulTotQty', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'8_KQQ_PipeInsulTotQty', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'KbaseApp', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'LicMgrGroup', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Operation', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Stored Queries', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Stored Reports', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'TrendData', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'TrendDirCosts', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'TrendDirMH', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'TrendQty1', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'TrendQty2', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'UserGroup', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Users', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_0_ConstInd', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_0_Contingency', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_0_Engineering', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_0_Freight', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_0_OtherProjCosts', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_0_TaxAndPermit', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_ACCOUNT', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_APPTYPE', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_CLASS', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_COAMOD_Civil', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_COAMOD_Conc', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_COAMOD_Elec', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_COAMOD_Equip', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_COAMOD_Inst', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_COAMOD_Pipe', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_COAMOD_Stl', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_CRAFTCODES', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_CRAFTNAMES', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_ICACOA', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_ICACOAInd', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_IPODKey', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_ITEMDES_Master', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_ITMCOD', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_MATL_Cast', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_MATL_Clad', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_MATL_Pipe', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_MATL_Plate', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_MATL_Tube', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_PCTOF', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_PIPTYP', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_QSumCOA', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_QSumUnits', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_SOURCE', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_SUBTYPE_Civil', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_SUBTYPE_Elec', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_SUBTYPE_Equip', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_SUBTYPE_Inst', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_SUBTYPE_Insul', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_SUBTYPE_Pipe', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_Const_DesDataComp', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_Const_IPODKey1', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_Const_IPODKey2', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_Const_RepGrp1', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_Const_RepGrp2', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_Const_RepGrp3', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_CR_AreaSumry_Qsum (Rewrite)', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_DDQ_DesBasisProj', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_DDQ_DesBasisProj', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_ELQ_EstRunDateTime', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_ELQ_KbApp', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_ELQ_ProjectCurrency', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_ELQ_ProjectLocation', N'Query')
                GO
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_ELQ_ProjectPreparer', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_ELQ_ProjectTitle', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_ELQ_SystemVersion', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_KCQ_SummaryCosts', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_AcctSumry', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_AcctSumryContr', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_ContrSumry', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_IND_Contr', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_IND_Proj', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_KeyQtySumry', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_KeyQtySumryContr', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_COASumry', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_InstallDetsArea', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_InstallDetsContr', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_InstallDetsProj', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_InstallDetsRepGrp', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ItemSumry', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ItemSumryArea', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ItemSumryComp', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ItemSumryContr', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ItemSumryRepGrp', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_KeyQtySumry', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_KeyQtySumryArea', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_KeyQtySumryContr', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_KeyQtySumryRepGrp', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListClass', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListCompArea_Cost', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListCompContr_Cost', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListCompProj_Cost', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListCompRepGrp_Cost', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListEQArea_Cost', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListEQContr_Cost', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListEQProj_Cost', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListEQProj_Name', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListEQProj_Tag', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListEQRepGrp_Cost', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListKQOnlyArea', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListKQOnlyComp', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListKQOnlyContr', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListKQOnlyProj', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListKQOnlyProjSum', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_ListKQOnlyRepGrp', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'0_TAQ_TDC_Maxiblock', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_Const_DDQAgitators', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_Const_DDQCompressors', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_Const_DDQDrivers', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_Const_DDQDryers', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'2_Const_DDQExchangers', N'Query')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_KeyQuant_Criteria', N'Table')
                INSERT [dbo].[LstSave] ([ObjSvName], [ObjSvType]) VALUES (N'Xref_QsumCOA_Criteria', N'Table')
                ";
            // The finished script goes to CreateTableAndInsertValues on db together with the
            // caller's connection. Any exception it raises is not caught here and passes up
            // through CreateXRefTables, ending the sequence.
            db.CreateTableAndInsertValues(sql, connection);
        }
        /// <summary>
        /// Creates the LstSkipMsg table and seeds 20 rows, each pairing a display name with an
        /// integer Option. Every row carries Option 1 except 'IPA Metrics', which carries 0; the
        /// meaning of these values is up to whatever code reads the table. Names are stored and
        /// matched as exact text, so similar entries such as 'Proj Cost Sumry by Contractor' and
        /// 'Project Cost Summary by Contractor' are two separate rows. A lookup must use the exact
        /// spelling seeded here.
        /// </summary>
        private void CreateTable_LstSkipMsg(DbConnection connection)
        {
            // SET ANSI_NULLS ON is recorded with the table when it is created, and it makes a
            // comparison with NULL through = or <> yield unknown, so a NULL Option matches neither
            // 0 nor 1 in a WHERE clause. Name is nvarchar(50). The longest seeded name, 'Home
            // Office Construction Services by Contractor', is 47 characters, so a new row must
            // stay within 50. Under SQL Server's default settings a longer value makes the INSERT
            // fail with a truncation error instead of being cut short.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[LstSkipMsg](
	                [Name] [nvarchar](50) NULL,
	                [Option] [int] NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Project Metrics', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'AG Pipe Qty Analysis', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Proj Cost Sumry', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Proj Cost Sumry by Contractor', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Project Cost Summary by Contractor', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'IPA Metrics', 0)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Item Summary by Contractor', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Installation Details by Contractor', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Basic Engineering by Contractor', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Detail Engineering by Contractor', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Home Office Construction Services by Contractor', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Field Office Construction Supervision', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Construction Management by Contractor', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Plant Startup by Contractor', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Basic Engineering Drawings by Contractor', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Detail Engineering Drawings by Contractor', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Procurement by Contractor', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Module Summary by Contractor', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'Direct Cost Metrics', 1)
                INSERT [dbo].[LstSkipMsg] ([Name], [Option]) VALUES (N'L1 - Account Basis', 1)
                ";
            // Same call as at the end of the LstSave method; the two methods differ only in their
            // script text. A new list table can follow the same pattern: build its script, then
            // hand it to db with the connection received from CreateXRefTables.
            db.CreateTableAndInsertValues(sql, connection);
        }
    }


}
