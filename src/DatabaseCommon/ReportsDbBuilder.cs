/*
 * Builds or recovers a SQL Server reports database and records where it lives. The constructor
 * stores the server and database names, reads the server's major version, and runs Initialize.
 * Initialize fixes the .MDF and _LOG.LDF paths from the data file name kept in _dbInfo, restoring
 * and re-backing up an older database when the recorded name differs. BuildDatabase then tries, in
 * order, an existing database, attaching those files, and restoring a .DB backup. It replaces a
 * database whose build number is below _dbBuildNumber, falls back to CreateDatabase, and saves the
 * result through SaveDbInfo.
 */
using System;
using System.Linq;
using System.IO;
using System.Data.SqlClient;
using System.Xml.Linq;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        /// <summary>
        /// Set once per instance from MinorRevision, the low 16 bits of the assembly version's
        /// Revision. BuildDatabase treats a stored build number below this value as out of date.
        /// For example, with 4464 here, a stored 4400 forces a drop and rebuild, while 5000 or a
        /// missing value keeps the database.
        /// </summary>
        protected int _dbBuildNumber = typeof(ReportsDbBuilder).Assembly.GetName().Version.MinorRevision;
        /// <summary>
        /// Creates M with nullable columns, no key and no rows. The ANSI_PADDING OFF set before
        /// CREATE TABLE makes these varchar columns drop trailing blanks on insert. The second SET
        /// after the last GO only changes the session.
        /// </summary>
        private void CreateTable_M(System.Data.Common.DbConnection connection)
        {
            // The $ prefix makes this an interpolated string, so any brace added to it would be
            // read as an interpolation hole. A literal brace would have to be doubled.
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[M](
	                [CNTRNO] [int] NULL,
	                [CNTRBY] [int] NULL,
	                [CNTRNM] [varchar](30) NULL,
	                [CWFNO] [int] NULL,
	                [EWFNO] [int] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        /// <summary>
        /// Same pattern as M: no key and all columns nullable, so identical rows can be inserted
        /// more than once. WEIGHT and the cost columns are float, so sums over them carry binary
        /// rounding.
        /// </summary>
        private void CreateTable_MODUL(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[MODUL](
	                [SEQNO] [int] NULL,
	                [CNTRNO] [int] NULL,
	                [RGNAME] [varchar](36) NULL,
	                [ARNAME] [varchar](36) NULL,
	                [MODTYPE] [varchar](36) NULL,
	                [SUBMOD] [int] NULL,
	                [ITEMCAT] [varchar](36) NULL,
	                [WEIGHT] [float] NULL,
	                [MATCOST] [float] NULL,
	                [ITEMMH] [float] NULL,
	                [LABCOST] [float] NULL,
	                [TOTCOST] [float] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        /// <summary>
        /// N's columns overlap UCLEQ's: both run from REFID through USEREQPCNT. N adds SRCQUOTE and
        /// DWGREF, while UCLEQ adds CESEQ instead.
        /// </summary>
        private void CreateTable_N(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[N](
	                [REFID] [int] NULL,
	                [USERDES] [varchar](30) NULL,
	                [USERTAG] [varchar](15) NULL,
	                [DUPITEMS] [int] NULL,
	                [APPTYPE] [int] NULL,
	                [INTREF] [int] NULL,
	                [COMPWBS] [varchar](5) NULL,
	                [STRUCTAG] [varchar](15) NULL,
	                [USEREQPCNT] [int] NULL,
	                [SRCQUOTE] [varchar](4) NULL,
	                [DWGREF] [varchar](16) NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        /// <summary>
        /// CESEQ is NOT NULL here but is not a key, so every insert must supply it, yet values may
        /// repeat. PERCENT is a reserved word in T-SQL, so queries must write the column as
        /// [PERCENT].
        /// </summary>
        private void CreateTable_P(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[P](
	                [COA] [int] NULL,
	                [COADES] [varchar](25) NULL,
	                [CONTRACT] [int] NULL,
	                [INDHOURS] [float] NULL,
	                [INDAMOUNT] [float] NULL,
	                [ICACOA] [int] NULL,
	                [PERCENT] [float] NULL,
	                [PCTOF] [int] NULL,
	                [INDDES] [varchar](35) NULL,
	                [CESEQ] [int] NOT NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        /// <summary>
        /// CESEQ is a clustered primary key with IGNORE_DUP_KEY = OFF. Inserting a CESEQ that
        /// already exists therefore fails the statement instead of being skipped, and the index
        /// keeps rows in CESEQ order.
        /// </summary>
        private void CreateTable_PRCURR(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[PRCURR](
	                [CESEQ] [int] NOT NULL,
	                [PRCURC] [varchar](3) NULL,
                PRIMARY KEY CLUSTERED 
                (
	                [CESEQ] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        private void CreateTable_PROCUR(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[PROCUR](
	                [SEQNO] [int] NULL,
	                [CNTRNO] [int] NULL,
	                [GRPDESC] [varchar](36) NULL,
	                [MATLCLAS] [varchar](36) NULL,
	                [EQUIPMH] [float] NULL,
	                [BULKMH] [float] NULL,
	                [SUBCONMH] [float] NULL,
	                [TOTCOST] [float] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        /// <summary>
        /// Keyed like PRCURR, so every row needs a distinct, non-null CESEQ, and a duplicate aborts
        /// the insert. LstUDQ names QSum as the target of several Append and Update queries, which
        /// therefore have to respect this key. KEYQUANTTYPE is tinyint (0 to 255) and DUPQTY is
        /// smallint, so out-of-range values fail on insert.
        /// </summary>
        private void CreateTable_QSum(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[QSum](
	                [CESEQ] [int] NOT NULL,
	                [ACCOUNT] [int] NULL,
	                [QSUMCOA] [int] NULL,
	                [ICACOA] [int] NULL,
	                [COAMOD] [int] NULL,
	                [SUBTYPE] [int] NULL,
	                [COA] [int] NULL,
	                [AREA] [int] NULL,
	                [SUBAREA] [int] NULL,
	                [REFID] [int] NULL,
	                [ORIGIN] [varchar](10) NULL,
	                [USERDES] [varchar](30) NULL,
	                [COMPONENT] [varchar](40) NULL,
	                [LOCID] [varchar](10) NULL,
	                [SOURCE] [varchar](5) NULL,
	                [LINELOOP] [int] NULL,
	                [CLASS] [int] NULL,
	                [CONTRACT] [int] NULL,
	                [ITEMDES] [varchar](30) NULL,
	                [QUANT] [float] NULL,
	                [KEYQUANTTYPE] [tinyint] NULL,
	                [UNITS] [varchar](10) NULL,
	                [ICUNIT] [int] NULL,
	                [MCOST] [float] NULL,
	                [HOURS] [float] NULL,
	                [LCOST] [float] NULL,
	                [MATL] [varchar](10) NULL,
	                [WGT] [float] NULL,
	                [DUPQTY] [smallint] NULL,
	                [DIAM] [float] NULL,
	                [PIPTYP] [int] NULL,
                PRIMARY KEY CLUSTERED 
                (
	                [CESEQ] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        /// <summary>
        /// R and S never set ANSI_PADDING, so their columns take whatever padding setting the
        /// session has when the script runs.
        /// </summary>
        private void CreateTable_R(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[R](
	                [CESEQ] [int] NULL,
	                [COAIND] [int] NULL,
	                [MCOSTRAT] [float] NULL,
	                [HOURRRAT] [float] NULL,
	                [LCOSTRAT] [float] NULL
                ) ON [PRIMARY]";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        /// <summary>
        /// Unlike most tables in this file, S uses nvarchar for its text columns. It has no key,
        /// and LINELOOP and INTREF are plain nullable ints.
        /// </summary>
        private void CreateTable_S(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[S](
	                [CESEQ] [int] NULL,
	                [INTREF] [int] NULL,
	                [LINELOOP] [int] NULL,
	                [LTYPE] [int] NULL,
	                [USERDES] [nvarchar](30) NULL,
	                [LINETAG] [nvarchar](36) NULL,
	                [LNDESEQ] [int] NULL,
	                [DIRECT] [nvarchar](3) NULL,
	                [LNDESLN] [int] NULL,
	                [STREAM] [nvarchar](36) NULL,
	                [MATL] [nvarchar](5) NULL,
	                [DIAM] [float] NULL,
	                [LINLEN] [float] NULL,
	                [PIPSPC] [nvarchar](10) NULL
                ) ON [PRIMARY]";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        private void CreateTable_SYS(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[SYS](
	                [PCSORG] [varchar](8) NULL,
	                [CUSTNM] [varchar](16) NULL,
	                [PCSTYP] [int] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        private void CreateTable_T(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[T](
	                [DUMMYCOL] [varchar](1) NULL,
	                [STREAM] [varchar](36) NULL,
	                [TEMP] [float] NULL,
	                [PRESS] [float] NULL,
	                [MWGT] [float] NULL,
	                [TOTMFLOW] [float] NULL,
	                [LIQMFLOW] [float] NULL,
	                [LIQMDEN] [float] NULL,
	                [LIQVISC] [float] NULL,
	                [LIQSTEN] [float] NULL,
	                [VAPMFLOW] [float] NULL,
	                [VAPMDEN] [float] NULL,
	                [VAPVISC] [float] NULL,
	                [SOLMFLOW] [float] NULL,
	                [SOLMDEN] [float] NULL
                ) ON [PRIMARY]
                GO
                SET ANSI_PADDING OFF";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        /// <summary>
        /// VALUES is a reserved word in T-SQL, so every query that names this column must keep it
        /// bracketed as [VALUES].
        /// </summary>
        private void CreateTable_U(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[U](
	                [ITMCOD] [int] NULL,
	                [AREA] [int] NULL,
	                [ORIGIN] [varchar](10) NULL,
	                [PARAM] [varchar](35) NULL,
	                [VALUET] [varchar](80) NULL,
	                [VALUER] [float] NULL,
	                [UNIT] [varchar](10) NULL,
	                [VALUEU] [varchar](15) NULL,
	                [UNITIN] [varchar](10) NULL,
	                [PROPNUM] [int] NULL,
	                [ICUNIT] [int] NULL,
	                [VALUES] [float] NULL,
	                [PROPNAM] [varchar](40) NULL,
	                [REFID] [int] NULL,
	                [INDLVL] [int] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        private void CreateTable_UCLEQ(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[UCLEQ](
	                [REFID] [int] NULL,
	                [USERDES] [varchar](30) NULL,
	                [USERTAG] [varchar](15) NULL,
	                [DUPITEMS] [int] NULL,
	                [APPTYPE] [int] NULL,
	                [INTREF] [int] NULL,
	                [COMPWBS] [varchar](5) NULL,
	                [STRUCTAG] [varchar](15) NULL,
	                [USEREQPCNT] [int] NULL,
	                [CESEQ] [int] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        /// <summary>
        /// INPUTUOMCF and OUTPUTUOMCF are float. The two Update entries in LstUDQUnit name UOM as
        /// their target table.
        /// </summary>
        private void CreateTable_UOM(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[UOM](
	                [UNITID] [int] NULL,
	                [PROJUNIT] [varchar](8) NULL,
	                [INPUTUOM] [varchar](8) NULL,
	                [INPUTUOMCF] [float] NULL,
	                [OUTPUTUOM] [varchar](8) NULL,
	                [OUTPUTUOMCF] [float] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        /// <summary>
        /// V and Y have the same four columns in a different order: Value comes before Units here,
        /// and Units before Value in Y. An INSERT without a column list, or a SELECT *, therefore
        /// maps columns differently between the two tables.
        /// </summary>
        private void CreateTable_V(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[V](
	                [Category] [varchar](80) NULL,
	                [Description] [varchar](500) NULL,
	                [Value] [nvarchar](1000) NULL,
                    [Units] [varchar](80) NULL
                ) ON [PRIMARY]
                GO
                SET ANSI_PADDING OFF
                GO";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        private void CreateTable_W(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[W](
	                [Variable] [varchar](80) NULL,
	                [Description] [varchar](500) NULL,
                    [Units] [varchar](80) NULL,
                    [Value] [nvarchar](1000) NULL
                ) ON [PRIMARY]
                GO
                SET ANSI_PADDING OFF";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        /// <summary>
        /// Year1 to Year50 hold one float per year. A series longer than 50 values has no column
        /// for the rest, and a shorter one leaves the remaining columns NULL.
        /// </summary>
        private void CreateTable_W_Results(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[W_Results](
	                [Category] [varchar](80) NULL,
	                [Variable] [varchar](80) NULL,
	                [Description] [varchar](80) NULL,
                    [Units] [varchar](80) NULL,
	                [Value] [float] NULL,
	                [Year1] [float] NULL,
	                [Year2] [float] NULL,
                    [Year3] [float] NULL,
	                [Year4] [float] NULL,
                    [Year5] [float] NULL,
	                [Year6] [float] NULL,
                    [Year7] [float] NULL,
	                [Year8] [float] NULL,
                    [Year9] [float] NULL,
	                [Year10] [float] NULL,
                    [Year11] [float] NULL,
	                [Year12] [float] NULL,
                    [Year13] [float] NULL,
	                [Year14] [float] NULL,
                    [Year15] [float] NULL,
	                [Year16] [float] NULL,
                    [Year17] [float] NULL,
	                [Year18] [float] NULL,
                    [Year19] [float] NULL,
	                [Year20] [float] NULL,
                    [Year21] [float] NULL,
	                [Year22] [float] NULL,
                    [Year23] [float] NULL,
	                [Year24] [float] NULL,
                    [Year25] [float] NULL,
	                [Year26] [float] NULL,
                    [Year27] [float] NULL,
	                [Year28] [float] NULL,
                    [Year29] [float] NULL,
	                [Year30] [float] NULL,
                    [Year31] [float] NULL,
	                [Year32] [float] NULL,
                    [Year33] [float] NULL,
                    [Year34] [float] NULL,
	                [Year35] [float] NULL,
                    [Year36] [float] NULL,
	                [Year37] [float] NULL,
                    [Year38] [float] NULL,
	                [Year39] [float] NULL,
                    [Year40] [float] NULL,
	                [Year41] [float] NULL,
                    [Year42] [float] NULL,
	                [Year43] [float] NULL,
                    [Year44] [float] NULL,
	                [Year45] [float] NULL,
                    [Year46] [float] NULL,
	                [Year47] [float] NULL,
                    [Year48] [float] NULL,
                    [Year49] [float] NULL,
	                [Year50] [float] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF
                GO";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        private void CreateTable_X(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[X](
	                [AreaName] [varchar](80) NULL,
	                [CompName] [varchar](80) NULL,
	                [CompType] [varchar](80) NULL,
	                [DirectCost] [float] NULL,
	                [EquipCost] [float] NULL,
	                [EquipWeight] [float] NULL,
	                [InstWeight] [float] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF
                GO";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        private void CreateTable_Y(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[Y](
	                [Category] [varchar](80) NULL,
	                [Description] [varchar](500) NULL,
	                [Units] [varchar](80) NULL,
	                [Value] [nvarchar](1000) NULL,
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF
                GO";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        private void CreateTable_Y_CapitalSummary(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[Y_CapitalSummary](
	                [Account] [varchar](80) NULL,
	                [Units] [varchar](80) NULL,
	                [TotalCost] [float] NULL,
	                [DesEngProc] [float] NULL,
	                [CosntrucMat] [float] NULL,
	                [CosntrucMH] [float] NULL,
                    [CosntrucManPower] [float] NULL,
	                [CosntrucInd] [float] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF
                GO";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        private void CreateTable_Z(System.Data.Common.DbConnection connection)
        {
            var sqlCreateTable = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[Z](
	                [REFID] [int] NULL,
	                [COMPTYPE] [varchar](10) NULL,
	                [ORIGIN] [varchar](10) NULL,
	                [FULLNAME] [varchar](256) NULL,
	                [DISPNAME] [varchar](256) NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";
            db.CreateTableAndInsertValues(sqlCreateTable, connection);
        }
        /// <summary>
        /// Static, so it is shared by every ReportsDbBuilder in the process. Each constructor
        /// overwrites it with its own projectPath, so the most recently built instance determines
        /// its value.
        /// </summary>
        public static string ProjectPath
        {
            get;
            set;
        }
        /// <summary>
        /// Assignment order matters here. _dbServerInfo must be set before
        /// GetDatabaseVersionString, which connects to that server's MASTER database. _dbInfo must
        /// be set before Initialize reads it. When the server is unreachable, the version probe can
        /// block for up to the 60-second connection timeout and leaves _dbServerVersion empty.
        /// </summary>
        public ReportsDbBuilder(string dbServer, string databaseName, string projectPath)
        {
            _dbInfo = new DbInfo(projectPath);
            _dbServerInfo = dbServer;
            _dbServerLocation = "LOCAL";
            _databaseName = databaseName;
            _dbServerVersion = GetDatabaseVersionString();
            ReportsDbBuilder.ProjectPath = projectPath;
            // Initialize is virtual and called from the constructor. An override in a derived
            // class therefore runs before that class's own constructor body.
            this.Initialize();
        }
        /// <summary>
        /// Makes the database available on the server, using an existing one, the data files, a backup or a new one
        /// </summary>
        /// <returns> returns true if the database is available else returns false </returns>
        public bool BuildDatabase()
        {
            // The conditions are tried in order, and the first one that holds decides the branch.
            // If the data file passes CheckIfDatabaseValid but attaching fails, the backup branch
            // is skipped and control goes to CreateDatabase below. CheckIfDatabaseValid can also
            // delete the data and log files when the recorded version is incompatible, which
            // leaves the backup as the next source.
            bool isDbCreated = false;
            if (CheckDatabaseExists(_dbServerInfo, _databaseName))
                isDbCreated = true;
            else if (CheckIfDatabaseValid(_dbFilePath))
                isDbCreated = db.CreateDatabaseUsingAttachDB(_dbServerInfo, _databaseName, _dbFilePath, _dbLogFilePath);
            else if (CreateDatabaseUsingBackup())
                isDbCreated = true;

            // Only a database obtained by one of the three routes is checked for staleness. If
            // none of them succeeded, control goes straight to CreateDatabase.
            if (isDbCreated)
            {
                int backupBuildNumber;
                var strBackupBuildNumber = CheckDbBuildNumber(_dbServerInfo, _databaseName);
                var isDbBackupVersionLower = false;
                // A missing or non-numeric build number leaves isDbBackupVersionLower false, so
                // that database is kept. Only a number strictly below _dbBuildNumber triggers
                // replacement; an equal or higher number never does.
                if (!string.IsNullOrEmpty(strBackupBuildNumber) && int.TryParse(strBackupBuildNumber, out backupBuildNumber))
                    isDbBackupVersionLower = _dbBuildNumber > backupBuildNumber;

                if (isDbBackupVersionLower)
                {
                    // The drop happens before CreateDatabase. If CreateDatabase then fails, the
                    // stale database is already gone and the method returns false.
                    DropDatabase(_dbServerInfo, _databaseName);
                    isDbCreated = CreateDatabase();
                }
            }
            else
                isDbCreated = CreateDatabase();

            // The port is looked up and the info saved only on success. _dbPortNumber has to be
            // set first because SaveDbInfo writes it.
            if (isDbCreated)
            {
                _dbPortNumber = GetSQLPortNumber(_dbServerInfo);
                SaveDbInfo();
            }
            return isDbCreated;
        }

        /// <summary>
        /// Runs the same check-and-attach step as the second branch of BuildDatabase on its own. It
        /// also inherits CheckIfDatabaseValid's deletion of the data and log files when the version
        /// is incompatible.
        /// </summary>
        public virtual bool CheckValidAndCreateFromAttachDB()
        {
            if (CheckIfDatabaseValid(_dbFilePath))
                return db.CreateDatabaseUsingAttachDB(_dbServerInfo, _databaseName, _dbFilePath, _dbLogFilePath);
            return false;
        }

        private void SaveDbInfo()
        {
            // Passes _dbInfo.ReplaceValueInXML a flat array of alternating names and values under
            // "Database". File names are stored upper-case without extension: a data path ending
            // in 3fa2.MDF becomes 3FA2, and a log path ending in 3fa2_LOG.LDF becomes 3FA2_LOG.
            _dbInfo.ReplaceValueInXML("Database", new string[]{
                    "Name", _databaseName,
                    "Server", _dbServerInfo,
                    "PortNumber", _dbPortNumber,
                    "Location", _dbServerLocation,
                    "Version", _dbServerVersion,
                    "DataFileName", Path.GetFileNameWithoutExtension(_dbFilePath).ToUpper(),
                    "LogFileName",Path.GetFileNameWithoutExtension(_dbLogFilePath).ToUpper() });
        }
        /// <summary>
        /// Creates database using the back up of the previous versions
        /// </summary>
        /// <returns></returns>
        protected virtual bool CreateDatabaseUsingBackup()
        {
            // The backup it looks for is <data dir>/<_databaseName>.DB, and File.Exists is
            // evaluated before the _dbInfo null check. True is returned once RestoreDatabase
            // returns, without consulting any result from it. An exception from the restore
            // propagates to BuildDatabase.
            if (File.Exists(Path.Combine(GetDataFileDir(), _databaseName + ".DB")) && _dbInfo != null)
            {
                RestoreDatabase(_databaseName, _dbInfo.GetDataFileName());
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Checks for the versions currently available and validates database to make sure it can be used
        /// Is used to check if the database can be used for a particular version
        /// </summary>
        public virtual bool CheckIfDatabaseValid(string fileName)
        {
            // fileName is only tested for existence. The compatibility test uses the version
            // recorded in _dbInfo, and a failure deletes _dbFilePath and _dbLogFilePath. In
            // BuildDatabase those are the same files that were passed in.
            if (!File.Exists(fileName))
                return false;

            // An incompatible result removes both files for good, so a later attach cannot reuse
            // them. The database must then come from a backup or from CreateDatabase.
            if (!IsDatabaseCompatible(_dbInfo.GetVersion()))
            {
                if (File.Exists(_dbFilePath))
                    File.Delete(_dbFilePath);
                if (File.Exists(_dbLogFilePath))
                    File.Delete(_dbLogFilePath);
                return false;
            }
            return true;
        }

        private bool IsDatabaseCompatible(string ver)
        {
            // Queries the server again on each call, refreshing _dbServerVersion as a side effect.
            // An empty version, returned when no connection could be made, counts as compatible.
            // Only major versions are compared: server '10' against a recorded '10.50.1600.1'
            // gives 10 >= 10, compatible, while against '11.0.2100.60' it gives 10 < 11,
            // incompatible.
            _dbServerVersion = GetDatabaseVersionString();
            return string.IsNullOrEmpty(_dbServerVersion) || GetSQLVersion(_dbServerVersion) >= GetSQLVersion(ver);
        }

        private uint GetSQLVersion(string sqlversion)
        {
            if (string.IsNullOrEmpty(sqlversion))
                return 0;
            // Returns the number before the first dot, e.g. '10.50.1600.1' gives 10. If there is
            // no dot, or the part before it is not numeric, the whole string goes to uint.Parse.
            // That returns 12 for '12' but throws for text such as 'abc', '.5' or '-1'.
            var indexOfFirstDot = sqlversion.IndexOf('.');
            uint sqlver;
            if (indexOfFirstDot > -1 && uint.TryParse(sqlversion.Substring(0, indexOfFirstDot), out sqlver))
                return sqlver;
            else
                return uint.Parse(sqlversion);
        }

        protected string CreateConnectionString()
        {
            // Targets the named database rather than MASTER, using Windows integrated
            // authentication, multiple active result sets and a 60-second connect timeout. The
            // server and database names are inserted exactly as given.
            return string.Format(@"Data Source={0};Initial Catalog={1};Integrated Security=true;MultipleActiveResultSets=True;Connection Timeout=60;",
                        _dbServerInfo, _databaseName);
        }

        /// <summary>
        /// Sets the server and database available when the application is started or a project is loaded
        /// </summary>
        protected virtual void Initialize()
        {
            // Runs before any read from _dbInfo below, so the data file name and database name are
            // read only after it has run.
            _dbInfo.CreateInfoDBXML();
            var fileName = _dbInfo.GetDataFileName();
            if (string.IsNullOrEmpty(fileName))
            {
                //generate guid and use it as file name for database files
                fileName = GetNewNameFromGUID();
            }
            else if (_dbInfo.GetDatabaseName() != _databaseName)
            {
                var oldBackUpPath = Path.Combine(GetDataFileDir(), _dbInfo.GetDatabaseName() + ".DB");
                if (File.Exists(oldBackUpPath) && UpdateDatabaseBackup(_dbInfo.GetDatabaseName(), fileName))
                {
                    // The old backup is deleted only after UpdateDatabaseBackup reports success,
                    // and the data file name is then read again from _dbInfo instead of reusing
                    // the earlier value. If the update fails, the earlier file name is kept
                    // together with the new database name.
                    File.Delete(oldBackUpPath);
                    fileName = _dbInfo.GetDataFileName();
                }
            }
            // Both paths come from one base name and sit in the data file directory: 'ABC' gives
            // ABC.MDF and ABC_LOG.LDF. UpdateDatabaseBackup uses the same naming for its MOVE
            // targets.
            _dbFilePath = Path.Combine(GetDataFileDir(), fileName + @".MDF");
            _dbLogFilePath = Path.Combine(GetDataFileDir(), fileName + @"_LOG.LDF");
        }

        private bool UpdateDatabaseBackup(string databaseName, string fileName)
        {
            // Connects to MASTER because RESTORE cannot run while connected to the database being
            // restored.
            using (var connection = new SqlConnection(@"Data Source=" + _dbServerInfo + ";"
                + @"Initial Catalog=MASTER;Integrated Security=True;Connection Timeout=60"))
            {
                try
                {
                    connection.Open();
                    var sqlCommand = connection.CreateCommand();
                    // The restore assumes the backup's logical file names are databaseName and
                    // databaseName_LOG. Any other names make MOVE fail, and the catch turns that
                    // into false. REPLACE overwrites an existing database of the same name. The
                    // files land at fileName.MDF and fileName_LOG.LDF in the data directory.
                    sqlCommand.CommandText = @"RESTORE DATABASE @databaseName FROM DISK = @backupFile
                            WITH MOVE @dataName TO @dataFile, MOVE @logName TO @logFile, RECOVERY, REPLACE, STATS = 10;";
                    var filePathWithoutExtension = Path.Combine(GetDataFileDir(), fileName);
                    sqlCommand.Parameters.AddWithValue("@databaseName", databaseName);
                    sqlCommand.Parameters.AddWithValue("@backupFile", Path.Combine(GetDataFileDir(), databaseName) + ".DB");
                    sqlCommand.Parameters.AddWithValue("@dataName", databaseName);
                    sqlCommand.Parameters.AddWithValue("@dataFile", filePathWithoutExtension + ".MDF");
                    sqlCommand.Parameters.AddWithValue("@logName", databaseName + "_LOG");
                    sqlCommand.Parameters.AddWithValue("@logFile", filePathWithoutExtension + "_LOG.LDF");

                    sqlCommand.ExecuteNonQuery();
                    connection.Close();
                }
                catch (Exception)
                {
                    if (connection != null)
                        connection.Dispose();
                    return false;
                }
                // Runs after the restore has succeeded. A null result leaves the restored database
                // on the server and reports failure.
                if (BackupDatabase(databaseName, _databaseName, GetNewNameFromGUID()) == null)
                    return false;
                // The restored old database is dropped only after BackupDatabase has returned a
                // non-null value, and only then does the method report success.
                DropDatabase(_dbServerInfo, databaseName);
                return true;
            }
        }

        private string GetDatabaseVersionString()
        {
            using (var connection = new SqlConnection(@"Data Source=" + _dbServerInfo + ";"
                + @"Initial Catalog=MASTER;Integrated Security=True;Connection Timeout=60"))
            {
                try
                {
                    connection.Open();
                    // ServerVersion has the form major.minor.build, and only the characters before
                    // the first dot are kept. If there were no dot, IndexOf would return -1, Take
                    // would yield nothing, and the result would be empty.
                    return new string(connection.ServerVersion.Take(connection.ServerVersion.IndexOf('.')).ToArray());    //10.0.2531.0
                }
                catch (Exception)
                {
                    // Any failure, including an unreachable server, returns an empty string.
                    // IsDatabaseCompatible treats that as compatible, and the constructor stores
                    // it as the server version.
                    if (connection != null)
                        connection.Dispose();
                    return string.Empty;
                }
            }
        }
    }
}
