/*
 * Names the tables that ResultsDb writes and fixes each table's column list in TableData;
 * ValidEngineTables and ValidTables give the same names as an array. DbTable, given such a list,
 * writes it as the INSERT's column list and pairs a row's values with it by position. A row whose
 * values come in another order therefore lands in the wrong columns, and a row shorter than the
 * list gets NULL for the rest. The list's length also sets DbTable's rows per INSERT: 2000 divided
 * by the column count, at least 1 and at most 1000.
 */
using System.Collections.Generic;
using System.Linq;

namespace ResultsDb
{
    /// <summary>
    /// The project tables that ResultsDb writes, and their columns in the order in which its Update methods list the values.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// Each value is the table's name in the reports database and a key of TableData; keys
        /// compare by exact ordinal case, so "qsum" finds nothing.
        /// </summary>
        public const string TBL_QSUM = "QSum";
        public const string TBL_P = "P";
        public const string TBL_B = "B";
        public const string TBL_DWG = "DWG";
        public const string TBL_MODUL = "MODUL";
        public const string TBL_COMCOD = "COMCOD";
        public const string TBL_DURE = "DURE";
        public const string TBL_ENG = "ENG";
        public const string TBL_PROCUR = "PROCUR";
        public const string TBL_UOM = "UOM";
        public const string TBL_R = "R";
        public const string TBL_PRCURR = "PRCURR";
        public const string TBL_L = "L";
        public const string TBL_SYS = "SYS";
        public const string TBL_D = "D";
        public const string TBL_K = "K";
        public const string TBL_S = "S";
        public const string TBL_G = "G";
        public const string TBL_H = "H";
        public const string TBL_J = "J";
        public const string TBL_C = "C";
        public const string TBL_UCLEQ = "UCLEQ";
        public const string TBL_E = "E";
        public const string TBL_F = "F";
        public const string TBL_M = "M";
        public const string TBL_N = "N";
        public const string TBL_T = "T";
        public const string TBL_Z = "Z";
        public const string TBL_U = "U";
        public const string TBL_Y = "Y";
        public const string TBL_Y_CapitalSummary = "Y_CapitalSummary";
        public const string TBL_V = "V";
        public const string TBL_X = "X";
        public const string TBL_W = "W";
        public const string TBL_W_Results = "W_Results";

        /// <summary>
        /// Built once, when Constants is first used; a duplicated key makes Add throw and the class
        /// fails to load. Each list is split on commas only, so a space after a comma would become
        /// part of a column name. With DbTable's limits, QSum's 31 columns give 64 rows per INSERT
        /// (2000 / 31), Y's 4 give 500 and COMCOD's 2 give 1000. W_Results has its five named
        /// columns and then Year1 through Year50, 55 in all, so 36 rows.
        /// </summary>
        public static readonly Dictionary<string, string[]> TableData = new Dictionary<string, string[]>
        {
            { TBL_QSUM, "CESEQ,ACCOUNT,QSUMCOA,ICACOA,COAMOD,SUBTYPE,COA,AREA,SUBAREA,REFID,ORIGIN,USERDES,COMPONENT,LOCID,SOURCE,LINELOOP,CLASS,CONTRACT,ITEMDES,QUANT,KEYQUANTTYPE,UNITS,ICUNIT,MCOST,HOURS,LCOST,MATL,WGT,DUPQTY,DIAM,PIPTYP".Split(',') },
            { TBL_P, "COA,COADES,CONTRACT,INDHOURS,INDAMOUNT,ICACOA,PERCENT,PCTOF,INDDES,CESEQ".Split(',') },
            { TBL_B, "ITMCOD,AREA,ORIGIN,PARAM,VALUET,VALUER,UNIT,VALUEU,UNITIN,PROPNUM,ICUNIT,VALUES,PROPNAM,REFID,INDLVL,BTSEQ".Split(',') },
            { TBL_DWG, "SEQNO,ACTVCOD,CNTRNO,DWGNO,DWGCAT,NUMDWG".Split(',') },
            { TBL_MODUL, "SEQNO,CNTRNO,RGNAME,ARNAME,MODTYPE,SUBMOD,ITEMCAT,WEIGHT,MATCOST,ITEMMH,LABCOST,TOTCOST".Split(',') },
            { TBL_COMCOD, "CESEQ,COMCOD".Split(',') },
            { TBL_DURE, "CESEQ,DUREFLAG".Split(',') },
            { TBL_ENG, "SEQNO,ACTVCOD,CNTRNO,GRPDESC,ITEMCAT,LABRAT,ITEMMH,ITEMCOST".Split(',') },
            { TBL_PROCUR, "SEQNO,CNTRNO,GRPDESC,MATLCLAS,EQUIPMH,BULKMH,SUBCONMH,TOTCOST".Split(',') },
            { TBL_UOM, "UNITID,PROJUNIT,INPUTUOM,INPUTUOMCF,OUTPUTUOM,OUTPUTUOMCF".Split(',') },
            { TBL_R, "CESEQ,COAIND,MCOSTRAT,HOURRRAT,LCOSTRAT".Split(',') },
            { TBL_PRCURR, "CESEQ,PRCURC".Split(',') },
            { TBL_L, "ATYPE,REPGRP,RPGSEQ,TITLE,AREAWBS,SCHAREA,RGARLOCN".Split(',') },
            { TBL_SYS, "PCSORG,CUSTNM,PCSTYP".Split(',') },
            { TBL_D, "COA,ITEM,PERCENT,PCTOF,AMOUNT,RESULT".Split(',') },
            { TBL_K, "CESEQ,PIPSPC,SCHED,PCLASS,TYPSCT,CATLNO,CONTYP,PIPTYP,XRAYS,PDEGF,PPSIG,TRACEM,NPRIMR,NFINAL,INSMTL,INSTHK".Split(',') },
            { TBL_S, "CESEQ,INTREF,LINELOOP,LTYPE,USERDES,LINETAG,LNDESEQ,DIRECT,LNDESLN,STREAM,MATL,DIAM,LINLEN,PIPSPC".Split(',') },
            { TBL_G, "CESEQ,ACTTYP,ACTSEQ,ACTSRT,ACTCOA,SCHAREA,DAYPWK,SHIFTS,HRSPDA,NOITEM,NPCT01,NPCT02,NPCT03,NPCT04,NPCT05,NPCT06,NPCT07,NPCT08,NPCT09,NPCT10,NPCT11,NPCT12".Split(',') },
            { TBL_H, "CESEQ,NOITEM,NPCT01,NPCT02,NPCT03,NPCT04,NPCT05,NPCT06,NPCT07,NPCT08,NPCT09,NPCT10,NPCT11,NPCT12,NPCT13,NPCT14,NPCT15".Split(',') },
            { TBL_J, "CESEQ,ACTTYP,ACTSEQ,ACTSRT,ACTCOA,NOITEM,NPCT01".Split(',') },
            { TBL_C, "ITMCOD,AREA,ORIGIN,DESCR,REFID".Split(',') },
            { TBL_UCLEQ, "REFID,USERDES,USERTAG,DUPITEMS,APPTYPE,INTREF,COMPWBS,STRUCTAG,USEREQPCNT,CESEQ".Split(',') },
            { TBL_E, "CCOA,CCOADES,CCOAACT".Split(',') },
            { TBL_F, "CEFLAG,CENUM,CNTWKF,CEAMT,CEDESC,CEDUR,CEAMOUNT,CEALLOC".Split(',') },
            { TBL_M, "CNTRNO,CNTRBY,CNTRNM,CWFNO,EWFNO".Split(',') },
            { TBL_N, "REFID,USERDES,USERTAG,DUPITEMS,APPTYPE,INTREF,COMPWBS,STRUCTAG,USEREQPCNT,SRCQUOTE,DWGREF".Split(',') },
            { TBL_T, "DUMMYCOL,STREAM,TEMP,PRESS,MWGT,TOTMFLOW,LIQMFLOW,LIQMDEN,LIQVISC,LIQSTEN,VAPMFLOW,VAPMDEN,VAPVISC,SOLMFLOW,SOLMDEN".Split(',') },
            { TBL_Z, "REFID,COMPTYPE,ORIGIN,FULLNAME,DISPNAME".Split(',') },
            { TBL_U, "ITMCOD,AREA,ORIGIN,PARAM,VALUET,VALUER,UNIT,VALUEU,UNITIN,PROPNUM,ICUNIT,VALUES,PROPNAM,REFID,INDLVL".Split(',') },
            { TBL_Y, "Category,Description,Units,Value".Split(',') },
            { TBL_Y_CapitalSummary, "Account,Units,TotalCost,DesEngProc,CosntrucMat,CosntrucMH,CosntrucManPower,CosntrucInd".Split(',') },
            { TBL_V, "Category,Value,Units".Split(',') },
            { TBL_X, "AreaName,CompName,CompType,DirectCost,EquipCost,EquipWeight,InstWeight".Split(',') },
            { TBL_W, "Variable,Description,Units,Value".Split(',') },
            { TBL_W_Results, "Category,Variable,Description,Units,Value".Split(',').Concat(Enumerable.Range(1, 50).Select(year => "Year" + year)).ToArray() }
        };

        /// <summary>
        /// Must stay below TableData, because static fields are set in textual order: above it,
        /// TableData would still be null and this line would throw. It copies the keys as they are
        /// at that moment, so entries added to TableData later are missing here.
        /// </summary>
        public static readonly string[] ValidEngineTables = TableData.Keys.ToArray();

        /// <summary>
        /// This is the same array object as ValidEngineTables, not a copy, so a change to an
        /// element of one shows in the other.
        /// </summary>
        public static readonly string[] ValidTables = ValidEngineTables;
    }
}
