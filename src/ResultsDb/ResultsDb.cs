/*
 * Buffers result rows for many report tables and writes them to a project database in batches. A
 * subclass connects with CreateConnection, then registers one DbTable per table through
 * CreateTablesDictionary. Each Update method turns its arguments into one positional row,
 * converting numeric text to int, double or null, and hands that row to its table.
 * UpdateTablesBulk flushes every table that holds rows, and AwaitTasks waits on the task list
 * every DbTable was given. CloseConnection empties the table and task lists, so tables must be
 * registered again before more rows are added.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.XPath;

namespace ResultsDb
{
    public abstract class ResultsDb
    {
        #region Members
        /// <summary>
        /// Replaced on every CreateConnection call and null until the first one, so the
        /// parameterless CreateConnection, DetatchDatabase and RunQuery need an earlier connect.
        /// </summary>
        private Database DB { get; set; }
        /// <summary>
        /// Indicates if the database connection was established or not.
        /// </summary>
        public bool IsValid { get; set; }
        /// <summary>
        /// One list shared with every DbTable created below; AwaitTasks waits on whatever it holds.
        /// </summary>
        private List<Task> _tasks = new List<Task>();
        #endregion
        public bool CreateConnection(string projectName, string scenarioName)
        {
            // Both names are required; a null or empty one marks the instance invalid without
            // touching DB.
            if (string.IsNullOrEmpty(projectName) || string.IsNullOrEmpty(scenarioName))
                return IsValid = false;

            DB = new Database(projectName, scenarioName, false);
            // IsValid records the result of Connect, and that same value is returned.
            return IsValid = DB.Connect();
        }
        /// <summary>
        /// Reconnects with the project and scenario of the current DB, building a fresh Database
        /// object for the same pair; DB.DbCommon supplies the names, so this throws while DB is
        /// still null.
        /// </summary>
        public bool CreateConnection()
        {
            string projectName = DB.DbCommon.ProjectName;
            string scenarioName = DB.DbCommon.ScenarioName;

            if (string.IsNullOrEmpty(projectName) || string.IsNullOrEmpty(scenarioName))
                return IsValid = false;

            DB = new Database(projectName, scenarioName, false);
            return IsValid = DB.Connect();
        }
        public void CloseConnection()
        {
            // Only the in-memory lists are emptied. Update calls then fail to find their table
            // until CreateTablesDictionary runs again, and tasks still running are no longer
            // awaited by AwaitTasks.
            _tables.Clear();
            _tasks.Clear();
        }
        public void DetatchDatabase()
        {
            // Works on the current DB, so a connection must have been created first.
            DB.DetachDatabase();
        }

        /// <summary>
        /// Called once per structure piece in Reporter 2.0 (CE)
        /// </summary>
        public void UpdateQSum(int CESEQ, int ACCOUNT, int QSUMCOA, int ICACOA, int COAMOD, int SUBTYPE, int COA, int AREA, string SUBAREA, int REFID, string ORIGIN, string USERDES, string LOCID, string SOURCE, int LINELOOP, int CLASS, int CONTRACT, string ITEMDES, double QUANT, int KEYQUANTTYPE, string UNITS, int ICUNIT, double MCOST, double HOURS, double LCOST, string MATL, double WGT, int DUPQTY, double DIAM, int PIPTYP)
        {
            // Each Update method looks up its table by name, so the table must have been
            // registered; a missing key throws KeyNotFoundException.
            var table = _tables[Constants.TBL_QSUM];

            // Tags the description with the reference id: P-101 with REFID 7 gives P-101(ID:7).
            string USERTAG = string.Format("{0}(ID:{1})", USERDES, REFID);

            object iSUBAREA = TryParseToNumber(SUBAREA, NumType.Int);

            // Values are passed by position, so their order must follow the table's column layout;
            // USERTAG goes right after USERDES, and SUBAREA is sent as an int or null.
            object[] itemsToInsert = new object[] {
                CESEQ, ACCOUNT, QSUMCOA, ICACOA, COAMOD, SUBTYPE, COA, AREA, iSUBAREA, REFID, ORIGIN,
                USERDES, USERTAG, LOCID, SOURCE, LINELOOP, CLASS, CONTRACT, ITEMDES, QUANT, KEYQUANTTYPE, UNITS, ICUNIT,
                MCOST, HOURS, LCOST, MATL, WGT, DUPQTY, DIAM, PIPTYP};

            table.AddData(itemsToInsert);

        }
        /// <summary>
        /// Called twice per COA in Reporter 2.0 (CE)
        /// </summary>
        public void UpdateP(int COA, string COADES, int CONTRACT, double INDHOURS, double INDAMOUNT, int ICACOA, double PERCENT, int PCTOF, string INDDES, int CESEQ)
        {
            var table = _tables[Constants.TBL_P];

            object[] itemsToInsert = new object[] {
                COA, COADES, CONTRACT, INDHOURS, INDAMOUNT, ICACOA, PERCENT, PCTOF, INDDES,CESEQ};

            table.AddData(itemsToInsert);
        }

        /// <summary>
        /// Called once for each piece in Reporter 2.0 (CE).
        /// </summary>
        public void UpdateB(string ITMCOD, int AREA, string ORIGIN, string PARAM, string VALUET, string VALUER, string UNIT, string VALUEU,
            string UNITIN, int PROPNUM, int ICUNIT, string VALUES, string PROPNAM, int REFID, int INDLVL, int BTSEQ)
        {
            var table = _tables[Constants.TBL_B];

            // ITMCOD, VALUES and VALUER arrive as text and are stored as numbers, or as null when
            // they do not parse. VALUER sits before UNIT while VALUES sits after ICUNIT, which
            // differs from the parameter order.
            object iITMCOD = TryParseToNumber(ITMCOD, NumType.Int);
            object fVALUES = TryParseToNumber(VALUES, NumType.Double);
            object fVALUER = TryParseToNumber(VALUER, NumType.Double);

            object[] itemsToInsert = new object[] { iITMCOD, AREA, ORIGIN, PARAM, VALUET, fVALUER, UNIT,
                VALUEU, UNITIN, PROPNUM, ICUNIT, fVALUES, PROPNAM, REFID, INDLVL,BTSEQ};

            table.AddData(itemsToInsert);
        }
        #region Calc 2.0 tables below

        /// <summary>
        /// Called once for each piece in Reporter 2.0 (CE)
        /// </summary>
        public void UpdateDWG(int SEQNO, int ACTVCOD, int CNTRNO, int DWGNO, string DWGCAT, int NUMDWG)
        {
            var table = _tables[Constants.TBL_DWG];

            object[] itemsToInsert = new object[] { SEQNO, ACTVCOD, CNTRNO, DWGNO, DWGCAT, NUMDWG};

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called once for each piece in Reporter 2.0 (CE)
        /// </summary>
        public void UpdateMOD(int SEQNO, int CNTRNO, string RGNAME, string ARNAME, string MODTYPE, string SUBMOD,
            string ITEMCAT, string WEIGHT, string MATCOST, string ITEMMH, string LABCOST, string TOTCOST)
        {
            var table = _tables[Constants.TBL_MODUL];
            
            // SUBMOD becomes an int and the weight and cost fields become doubles, each null when
            // empty or not numeric.
            object iSUBMOD = TryParseToNumber(SUBMOD, NumType.Int);
            object fWEIGHT = TryParseToNumber(WEIGHT, NumType.Double);

            object fMATCOST = TryParseToNumber(MATCOST, NumType.Double);
            object fITEMMH = TryParseToNumber(ITEMMH, NumType.Double);
            object fLABCOST = TryParseToNumber(LABCOST, NumType.Double);
            object fTOTCOST = TryParseToNumber(TOTCOST, NumType.Double);
            
            object[] itemsToInsert = new object[] { SEQNO, CNTRNO, RGNAME, ARNAME, MODTYPE, iSUBMOD,
                    ITEMCAT, fWEIGHT, fMATCOST, fITEMMH, fLABCOST, fTOTCOST };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called once for each piece in Reporter 2.0 (CE)
        /// </summary>
        public void UpdateCOMCOD(int SEQNO, string COMCOD)
        {
            var table = _tables[Constants.TBL_COMCOD];

            object[] itemsToInsert = new object[] { SEQNO, COMCOD };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called once for each piece in Reporter 2.0 (CE)
        /// </summary>
        public void UpdateDURE(int SEQNO, int DUREFLAG)
        {
            var table = _tables[Constants.TBL_DURE];

            object[] itemsToInsert = new object[] { SEQNO, DUREFLAG };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called once for each piece in Reporter 2.0 (CE)
        /// </summary>
        public void UpdateENG(int SEQNO, int ACTVCOD, int CNTRNO, string GRPDESC, string ITEMCAT, string LABRAT, string ITEMMH, string ITEMCOST)
        {
            var table = _tables[Constants.TBL_ENG];

            // Rate, hours and cost text become doubles or null.
            object fLABRAT = TryParseToNumber(LABRAT, NumType.Double);
            object fITEMMH = TryParseToNumber(ITEMMH, NumType.Double);
            object fITEMCOST = TryParseToNumber(ITEMCOST, NumType.Double);
            object[] itemsToInsert = new object[] { SEQNO, ACTVCOD, CNTRNO, GRPDESC, ITEMCAT, fLABRAT, fITEMMH, fITEMCOST };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called once for each piece in Reporter 2.0 (CE)
        /// </summary>
        public void UpdatePROC(int SEQNO, int CNTRNO, string GRPDESC, string MATLCLAS, string EQUIPMH, string BULKMH,
            string SUBCONMH, string TOTCOST)
        {
            var table = _tables[Constants.TBL_PROCUR];

            // Hour and cost text become doubles or null.
            object fEQUIPMH = TryParseToNumber(EQUIPMH, NumType.Double);
            object fBULKMH = TryParseToNumber(BULKMH, NumType.Double);
            object fSUBCONMH = TryParseToNumber(SUBCONMH, NumType.Double);
            object fTOTCOST = TryParseToNumber(TOTCOST, NumType.Double);

            object[] itemsToInsert = new object[] { SEQNO, CNTRNO, GRPDESC, MATLCLAS, fEQUIPMH, fBULKMH, fSUBCONMH, fTOTCOST };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called once for each piece in Reporter 2.0 (CE)
        /// </summary>
        public void UpdateUOM(int UNITID, string PROJUNIT, string INPUTUOM, string INPUTUOMCF, string OUTPUTUOM, string OUTPUTUOMCF)
        {
            var table = _tables[Constants.TBL_UOM];

            // Conversion factors become doubles or null, while the unit names stay text.
            object fINPUTUOMCF = TryParseToNumber(INPUTUOMCF, NumType.Double);
            object fOUTPUTUOMCF = TryParseToNumber(OUTPUTUOMCF, NumType.Double);

            object[] itemsToInsert = new object[] { UNITID, PROJUNIT, INPUTUOM, fINPUTUOMCF, OUTPUTUOM, fOUTPUTUOMCF };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called once for each piece in Reporter 2.0 (CE)
        /// </summary>
        public void UpdateR(int CESEQ, int COAIND, double MCOSTRAT, double HOURSRAT, double LCOSTRAT)
        {
            var table = _tables[Constants.TBL_R];

            object[] itemsToInsert = new object[] { CESEQ, COAIND, MCOSTRAT, HOURSRAT, LCOSTRAT };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called once for each piece in Reporter 2.0 (CE)
        /// </summary>
        public void UpdatePRCURR(int CESEQ, string PRCURC)
        {
            var table = _tables[Constants.TBL_PRCURR];

            object[] itemsToInsert = new object[] { CESEQ, PRCURC };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called once for each piece in Reporter 2.0 (CE)
        /// </summary>
        public void UpdateL(int ATYPE, int REPGRP, int RPGSEQ, string TITLE, string AREAWBS, int SCHAREA, string RAGALOCN)
        {
            var table = _tables[Constants.TBL_L];

            object[] itemsToInsert = new object[] { ATYPE, REPGRP, RPGSEQ, TITLE, AREAWBS, SCHAREA, RAGALOCN };

            table.AddData(itemsToInsert);
        }
        
        /// <summary>
        /// Called once per CE 
        /// </summary>
        public void UpdateSYS(string PCSORG, string CUSTNM, int PCSTYP)
        {
            var table = _tables[Constants.TBL_SYS];

            object[] itemsToInsert = new object[] { PCSORG, CUSTNM, PCSTYP };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called once for each COA
        /// </summary>
        public void UpdateD(int COA, string ITEM, double PERCENT, int PCTOF, string AMOUNT, string RESULT)
        {
            var table = _tables[Constants.TBL_D];

            // AMOUNT and RESULT become doubles or null; PERCENT arrives already numeric.
            object fAMOUNT = TryParseToNumber(AMOUNT, NumType.Double);
            object fRESULT = TryParseToNumber(RESULT, NumType.Double);

            object[] itemsToInsert = new object[] { COA, ITEM, PERCENT, PCTOF, fAMOUNT, fRESULT };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called  once per CE
        /// </summary>
        public void UpdateK(int CESEQ, string PIPSPC, string SCHED, string PCLASS, int TYPSCT, string CATLNO, string CONTYP,
            string PIPTYP, double XRAYS, double PDEGF, double PPSIG, string TRACEM, string NPRIMR, string NFINAL, string INSMTL, string INSTHK)
        {
            var table = _tables[Constants.TBL_K];

            // Every value arrives already typed, so none is converted; all sixteen are passed in
            // parameter order.
            object[] itemsToInsert = new object[] { CESEQ, PIPSPC, SCHED, PCLASS, TYPSCT, CATLNO, CONTYP, PIPTYP,
                    XRAYS, PDEGF, PPSIG, TRACEM, NPRIMR, NFINAL, INSMTL, INSTHK };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called once for each stream
        /// </summary>
        public void UpdateS(int CESEQ, int INTREF, int LINELOOP, int LTYPE, string USERDES, string LINETAG, int LNDESEQ, string DIRECT,
            int LNDESLN, string STREAM, string MATL, double DIAM, double LINLEN, string PIPSPC)
        {
            var table = _tables[Constants.TBL_S];

            // The fourteen values are passed in parameter order, with none converted.
            object[] itemsToInsert = new object[] { CESEQ, INTREF, LINELOOP, LTYPE, USERDES, LINETAG, LNDESEQ, DIRECT,
                    LNDESLN, STREAM, MATL, DIAM, LINLEN, PIPSPC };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called  once per RGA
        /// </summary>
        public void UpdateG(int CESEQ, int ACTTYP, int ACTSEQ, int ACTSRT, int ACTCOA, int SCHAREA, int DAYPWK, int SHIFTS, double HRSPDA, int NOITEM, int[] NPCT)
        {
            var table = _tables[Constants.TBL_G];

            // The row is ten fixed values followed by every NPCT entry, so its width follows the
            // array: three percentages make a thirteen-value row.
            var itemsToInsert = new List<object> { CESEQ, ACTTYP, ACTSEQ, ACTSRT, ACTCOA, SCHAREA, DAYPWK, SHIFTS,
                HRSPDA, NOITEM };

            // A null NPCT makes Count throw ArgumentNullException before anything is added.
            for (int i = 0; i < NPCT.Count(); ++i)
            {
                itemsToInsert.Add(NPCT[i]);
            }

            table.AddData(itemsToInsert.ToArray());
        }
        /// <summary>
        /// Called  once per RGA
        /// </summary>
        public void UpdateH(int CESEQ, int NOITEM, int[] NPCT)
        {
            var table = _tables[Constants.TBL_H];

            // Two fixed values come first, then every NPCT entry; an empty array gives a two-value
            // row.
            var itemsToInsert = new List<object> { CESEQ, NOITEM };

            for (int i = 0; i < NPCT.Count(); ++i)
            {
                itemsToInsert.Add(NPCT[i]);
            }

            table.AddData(itemsToInsert.ToArray());
        }
        /// <summary>
        /// Called once per field engineering workface
        /// </summary>
        public void UpdateJ(int CESEQ, int ACTTYP, int ACTSEQ, int ACTSRT, int ACTCOA, int NOITEM, int NPCT01)
        {
            var table = _tables[Constants.TBL_J];

            // NPCT01 is a single value here, unlike the arrays of UpdateG and UpdateH, so the row
            // always has seven values.
            object[] itemsToInsert = new object[] { CESEQ, ACTTYP, ACTSEQ, ACTSRT, ACTCOA, NOITEM, NPCT01 };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called once per Eqipment
        /// </summary>
        public void UpdateC(int ITMCOD, int AREA, string ORIGIN, string DESCR, int REFID)
        {
            var table = _tables[Constants.TBL_C];

            object[] itemsToInsert = new object[] { ITMCOD, AREA, ORIGIN, DESCR, REFID };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called once per Eqipment
        /// </summary>
        public void UpdateUCLEQ(int REFID, string USERDES, string USERTAG, int DUPITEMS, int APPTYPE, int INTREF, string COMPWBS,
            string STRUCTAG, int USEREQPCNT, int CESEQ)
        {
            var table = _tables[Constants.TBL_UCLEQ];

            object[] itemsToInsert = new object[] { REFID, USERDES, USERTAG, DUPITEMS, APPTYPE, INTREF, COMPWBS,
                    STRUCTAG, USEREQPCNT , CESEQ};

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called event  once per CE
        /// </summary>
        public void UpdateE(int CCOA, string CCOADES, string CCOAACT)
        {
            var table = _tables[Constants.TBL_E];

            object[] itemsToInsert = new object[] { CCOA, CCOADES, CCOAACT };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called  once for each COA
        /// </summary>
        public void UpdateF(string CEFLAG, int CENUM, int CNTWKF, double CEAMT, string CEDESC, string CEDUR, string CEAMOUNT,
            string CEALLOC)
        {
            var table = _tables[Constants.TBL_F];

            object fCEDUR = TryParseToNumber(CEDUR, NumType.Double);
            object fCEAMOUNT = TryParseToNumber(CEAMOUNT, NumType.Double);
            // CEALLOC is parsed as an int, not a double like its neighbours, so 1.5 is stored as
            // null.
            object fCEALLOC = TryParseToNumber(CEALLOC, NumType.Int);

            object[] itemsToInsert = new object[] { CEFLAG, CENUM, CNTWKF, CEAMT, CEDESC,
                    fCEDUR, fCEAMOUNT, fCEALLOC };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called  once per CE
        /// </summary>
        public void UpdateM(int CNTRNO, int CNTRBY, string CNTRNM, int CWFNO, int EWFNO)
        {
            var table = _tables[Constants.TBL_M];

            object[] itemsToInsert = new object[] { CNTRNO, CNTRBY, CNTRNM, CWFNO, EWFNO };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called once for each area
        /// </summary>
        public void UpdateN(int REFID, string USERDES, string USERTAG, int DUPITEMS, int APPTYPE, int INTREF, string COMPWBS,
            string STRUCTAG, string USEREQPCNT, string SRCQUOTE, string DWGREF)
        {
            var table = _tables[Constants.TBL_N];

            // USEREQPCNT arrives as text here and is stored as an int or null.
            object iUSEREQPCNT = TryParseToNumber(USEREQPCNT, NumType.Int);

            object[] itemsToInsert = new object[] { REFID, USERDES, USERTAG, DUPITEMS, APPTYPE, INTREF, COMPWBS,
                    STRUCTAG, iUSEREQPCNT, SRCQUOTE, DWGREF };

            table.AddData(itemsToInsert);
        }
        
        /// <summary>
        /// Once per stream
        /// </summary>
        public void UpdateT(string STREAM, string TEMP, string PRESS, string MWGT, string TOTMFLOW, string LIQMFLOW, string LIQMDEN, string LIQVISC,
            string LIQSTEN, string VAPMFLOW, string VAPMDEN, string VAPVISC, string SOLMFLOW, string SOLMDEN)
        {
            var table = _tables[Constants.TBL_T];

            object fTEMP = TryParseToNumber(TEMP, NumType.Double);
            object fPRESS = TryParseToNumber(PRESS, NumType.Double);

            object fMWGT = TryParseToNumber(MWGT, NumType.Double);

            object fTOTMFLOW = TryParseToNumber(TOTMFLOW, NumType.Double);
            object fLIQMFLOW = TryParseToNumber(LIQMFLOW, NumType.Double);
            object fLIQMDEN = TryParseToNumber(LIQMDEN, NumType.Double);
            object fLIQVISC = TryParseToNumber(LIQVISC, NumType.Double);
            object fLIQSTEN = TryParseToNumber(LIQSTEN, NumType.Double);

            object fVAPMFLOW = TryParseToNumber(VAPMFLOW, NumType.Double);
            object fVAPMDEN = TryParseToNumber(VAPMDEN, NumType.Double);
            object fVAPVISC = TryParseToNumber(VAPVISC, NumType.Double);

            object fSOLMFLOW = TryParseToNumber(SOLMFLOW, NumType.Double);
            object fSOLMDEN = TryParseToNumber(SOLMDEN, NumType.Double);

            // The leading null fills the first position, so STREAM lands in the second column;
            // every other value is a double or null.
            object[] itemsToInsert = new object[] { null, STREAM, fTEMP, fPRESS, fMWGT, fTOTMFLOW, fLIQMFLOW, fLIQMDEN, fLIQVISC,
                    fLIQSTEN, fVAPMFLOW, fVAPMDEN, fVAPVISC, fSOLMFLOW, fSOLMDEN, };

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called once for each material.
        /// </summary>
        public void UpdateZ(int REFID, string COMPTYPE, string ORIGIN, string FULLNAME, string DISPNAME)
        {
            var table = _tables[Constants.TBL_Z];

            object[] itemsToInsert = new object[] { REFID, COMPTYPE, ORIGIN, FULLNAME, DISPNAME};

            table.AddData(itemsToInsert);
        }
        /// <summary>
        /// Called once for each piece in Reporter 2.0 (CE).  updated property bags (where a field can have multiple values)
        /// </summary>
        public void UpdateU(int ITMCOD, int AREA, string ORIGIN, string PARAM, string VALUET, string VALUER, string UNIT, string VALUEU,
            string UNITIN, int PROPNUM, string ICUNIT, string VALUES, string PROPNAM, string REFID, int INDLVL)
        {
            var table = _tables[Constants.TBL_U];

            // REFID and ICUNIT are text here, unlike in UpdateB, and become ints or null; VALUER
            // and VALUES become doubles.
            object iREFID = TryParseToNumber(REFID, NumType.Int);
            object iICUNIT = TryParseToNumber(ICUNIT, NumType.Int);
            object fVALUER = TryParseToNumber(VALUER, NumType.Double);
            object fVALUES = TryParseToNumber(VALUES, NumType.Double);

            object[] itemsToInsert = new object[] { ITMCOD, AREA, ORIGIN, PARAM, VALUET, fVALUER, UNIT,
                VALUEU, UNITIN, PROPNUM, iICUNIT, fVALUES, PROPNAM, iREFID, INDLVL};

            table.AddData(itemsToInsert);
        }

        /// <summary>
        /// Called once for GatherDataForCsvOutput
        /// </summary>
        public void UpdateY(string category, string description, string units, string value)
        {
            var table = _tables[Constants.TBL_Y];

            // Empty units and value are stored as null, while category and description pass
            // through unchanged.
            object[] itemsToInsert = new object[] {category, description, NullIfEmpty(units), NullIfEmpty(value) };

            table.AddData(itemsToInsert);
        }

        /// <summary>
        /// Called once for AreaRpt
        /// </summary>
        public void UpdateY_CapitalSummary(string account, string units, string totalCost, string desEngProc, string constrMat, string constrMH, string constrMPower, string constrInd)
        {
            var table = _tables[Constants.TBL_Y_CapitalSummary];

            // Each cost and manpower figure becomes a double or null; account and units stay text.
            object fTotalCost = TryParseToNumber(totalCost, NumType.Double);
            object fDesEngProc = TryParseToNumber(desEngProc, NumType.Double);
            object fConstrMat = TryParseToNumber(constrMat, NumType.Double);
            object fConstrMH = TryParseToNumber(constrMH, NumType.Double);
            object fConstrMPower = TryParseToNumber(constrMPower, NumType.Double);
            object fConstrInd = TryParseToNumber(constrInd, NumType.Double);

            object[] itemsToInsert = new object[] { account, units, fTotalCost, fDesEngProc, fConstrMat, fConstrMH, fConstrMPower, fConstrInd };

            table.AddData(itemsToInsert);
        }

        /// <summary>
        /// Called once for GatherDataForCsvOutput
        /// </summary>
        public void UpdateV(string category, string description, string value, string units)
        {
            var table = _tables[Constants.TBL_V];

            // The row holds three values, category, value and units, with an empty value or unit
            // stored as null.
            object[] itemsToInsert = new object[] { category, NullIfEmpty(value), NullIfEmpty(units) };

            table.AddData(itemsToInsert);
        }

        /// <summary>
        /// Called once for AreaRpt
        /// </summary>
        public void UpdateX(string areaName, string compName, string compType, string directCost, string equipCost, string equipWeight, string instWeight)
        {
            var table = _tables[Constants.TBL_X];

            // Cost and weight text become doubles or null.
            object fDirectCost = TryParseToNumber(directCost, NumType.Double);
            object fEquipCost = TryParseToNumber(equipCost, NumType.Double);
            object fEquipWeight = TryParseToNumber(equipWeight, NumType.Double);
            object fInstWeight = TryParseToNumber(instWeight, NumType.Double);

            object[] itemsToInsert = new object[] { areaName, compName, compType, fDirectCost, fEquipCost, fEquipWeight, fInstWeight };

            table.AddData(itemsToInsert);
        }

        /// <summary>
        /// Called once for GatherDataForCsvOutput
        /// </summary>
        public void UpdateW(string variable, string description, string units, string value)
        {
            var table = _tables[Constants.TBL_W];

            // All four values are stored as given, and empty strings stay empty instead of
            // becoming null as they do in UpdateY.
            object[] itemsToInsert = new object[] {variable, description, units, value};

            table.AddData(itemsToInsert);
        }

        /// <summary>
        /// Called once for AreaRpt
        /// </summary>
        public void UpdateW_Results(string category, string variable, string description, string[] values)
        {
            var table = _tables[Constants.TBL_W_Results];

            // Check string for their value, and if they are numeric, then cast it to the right value
            List<object> itemsToInsert = new List<object> { NullIfEmpty(category), NullIfEmpty(variable), NullIfEmpty(description), NullIfEmpty(values[0]) };
            // values must hold at least one element. The first stays text and each later one
            // becomes a double or null: {"Unit","12.5","n/a"} yields Unit, 12.5, null after the
            // three labels.
            for (var i = 1; i < values.Length; i++)
            {
                itemsToInsert.Add(TryParseToNumber(values[i], NumType.Double));
            }

            table.AddData(itemsToInsert.ToArray());
        }
        #endregion

        public void UpdateTablesBulk()
        {
            // ProcessBatch must not add or remove entries in _tables while this loop enumerates
            // its keys.
            foreach (var tableName in _tables.Keys)
            {
                // Tables with no buffered rows are skipped.
                if (_tables[tableName].RowCount > 0)
                {
                    _tables[tableName].ProcessBatch();
                }
            }
        }

        /// <summary>
        /// Simple wrapper for DB.RunQuery.  Needed b/c DB is private.
        /// </summary>
        public bool RunQuery(string query)
        {
            // DB must have been set by CreateConnection; the result is whatever Database.RunQuery
            // reports.
            return DB.RunQuery(query, null);
        }

        /// <summary>
        /// Can be called to assert that no pending operations are in-flight before shutting down program, etc.
        /// </summary>
        public void AwaitTasks()
        {
            try
            {
                // Blocks the calling thread until every task in the list has finished; a failed
                // task makes Wait throw an AggregateException.
                System.Threading.Tasks.Task.WhenAll(_tasks).Wait();
            }
            catch (Exception)
            {
                // the tasks are done: a write that failed is the caller's to know of
                _tasks.Clear();
                // On success the finished tasks stay in the list, so a later call waits on them
                // again at no cost until CloseConnection empties it.
                throw;
            }
        }

        /// <summary>
        /// Attempts to cast the string (strVal) into either a double or int (depending on the NumType).
        /// </summary>
        private object TryParseToNumber(string strVal, NumType type)
        {
            // Empty text and text that does not parse both give null, so the column gets NULL
            // rather than zero; null input also gives null because TryParse fails on it. Parsing
            // uses the current culture, and 12.0 with NumType.Int gives null because int.TryParse
            // accepts no decimal point.
            if (type == NumType.Int)
            {
                if (strVal != string.Empty)
                {
                    int iVal;
                    if (int.TryParse(strVal, out iVal))
                        return iVal;
                }
            }
            else if (type == NumType.Double)
            {
                if (strVal != string.Empty)
                {
                    double dVal;
                    // double.TryParse also accepts exponents and thousands separators, so 1e3 is
                    // stored as 1000.
                    if (double.TryParse(strVal, out dVal))
                        return dVal;
                }
            }

            return null;
        }

        /// <summary>
        /// Initializes a non-specific "DbTable" object for each relevant project database table.
        /// </summary>
        protected void CreateTablesDictionary()
        {
            // Registers every engine table; Dictionary.Add throws on a name already present, so
            // this runs only against an empty dictionary.
            foreach (string tableName in Constants.ValidEngineTables)
            {
                // Each DbTable gets the shared DB and _tasks plus the table's entry from
                // Constants.TableData; a name with no entry there throws KeyNotFoundException.
                _tables.Add(tableName, new DbTable(tableName, DB, _tasks, Constants.TableData[tableName]));
            }
        }

        protected void CreateTablesDictionary(string[] tableNames)
        {
            // Clears first, so it can be called again. Names not in Constants.ValidTables are
            // skipped without error, and a name repeated in tableNames throws on Add.
            _tables.Clear();

            foreach (string tableName in tableNames)
            {
                if(Constants.ValidTables.Contains(tableName))
                {
                    _tables.Add(tableName, new DbTable(tableName, DB, _tasks, Constants.TableData[tableName]));
                }
            }
        }

        /// <summary>
        /// Keyed by table name; each Update method indexes it directly, and UpdateTablesBulk walks
        /// all of it.
        /// </summary>
        private Dictionary<string, DbTable> _tables = new Dictionary<string, DbTable>();

        /// <summary>
        /// Maps both null and empty to null so the column is stored as NULL.
        /// </summary>
        private string NullIfEmpty(string value)
        {
            return String.IsNullOrEmpty(value) ? null : value;
        }
    }
}
