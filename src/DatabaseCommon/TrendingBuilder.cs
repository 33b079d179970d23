/*
 * Builds the SQL Server database that holds trending data. The constructor stores the server,
 * folder and name, then fixes the data and log file paths. BuildDatabase keeps an existing
 * database, or else attaches files already on disk, or else creates new files, sets database
 * options and adds seven tables. Every step shares one static Db and sets its connectionString
 * before use: creation and configuration talk to master, while table creation talks to the new
 * database, so CreateTrendingTables can only run after the CREATE has succeeded.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.IO;

/// <summary>
/// Builds the database, adds tables and sets some configuration 
/// </summary>
namespace DatabaseCommon
{
    public class TrendingBuilder
    {
        /// <summary>
        /// Shared by every instance, and its connectionString is rewritten by each method, so each
        /// method sets it before opening a connection instead of relying on an earlier value.
        /// </summary>
        private static Db db = new Db();
        protected string _databaseName;
        protected string _trendingDir;
        /// <summary>
        /// Full paths of the data and log files, set once by Initialize and used by both the create
        /// command and the attach command.
        /// </summary>
        protected string _dbFilePath;
        protected string _dbLogFilePath;
        protected string _dbServerInfo;
        protected string _dbServerVersion;

        public TrendingBuilder(string dbServer, string trendingDir, string databaseName)
        {
            _dbServerInfo = dbServer;
            _databaseName = databaseName;
            _trendingDir = trendingDir;
            // Runs last so that GetDataFileDir can read the server and folder just stored.
            Initialize();
        }

        /// <summary>
        /// Check if exists, create the database and  configure it
        /// </summary>
        public bool BuildDatabase()
        {
            bool bResult = false;
            // Order matters: an existing database is kept as it is, and attach comes before create
            // so that files left on disk are reused instead of colliding with new files of the
            // same name.
            if (db.CheckDatabaseExists(_dbServerInfo, _databaseName))
            {
                bResult = true;
            }
            else
            if (CreateDatabaseUsingAttachDB())
            {
                bResult = true;
            }
            else
            {
                // Reached only when attach failed, for example because the files do not exist yet.
                bResult = CreateDatabase();
            }

            return bResult;
        }

        public bool CheckIfFilesExists(string fileName)
        {
            return true;
        }

        /// <summary>
        /// Create URI as string
        /// </summary>
        protected string CreateConnectionString()
        {
            // Points at the trending database itself, unlike the master strings used to create it;
            // MultipleActiveResultSets lets several commands share one open connection.
            return $"Data Source={_dbServerInfo};Initial Catalog={_databaseName};Integrated Security=true;MultipleActiveResultSets=True;Connection Timeout=60;";
        }

        /// <summary>
        /// Set the database name and location where it will be saved
        /// </summary>
        protected void Initialize()
        {
            // The file names are fixed and do not follow _databaseName: a local server with
            // trending folder T gives T\IC_TREND120.MDF and T\IC_TREND120_LOG.LDF.
            _dbFilePath = Path.Combine(GetDataFileDir(), "IC_TREND120.MDF");
            // The log path also comes from GetDataFileDir, the same folder that GetLogFileDir
            // returns.
            _dbLogFilePath = Path.Combine(GetDataFileDir(), "IC_TREND120_LOG.LDF");
        }

        /// <summary>
        /// Create the database then configure it
        /// </summary>
        public bool CreateDatabase()
        {
            // The database does not exist yet, so the connection goes to master.
            db.connectionString = $"Data Source={_dbServerInfo};Initial Catalog=MASTER;Integrated Security=True;Connection Timeout=60";
            try
            {
                using (var conn = db.CreateConnection())
                {
                    using (var dbCmd = db.CreateCommand(GetCreateDatabaseCommandText(), conn))
                    {
                        dbCmd.ExecuteNonQuery();
                    }

                    // Configuration reuses the master connection because every ALTER DATABASE
                    // statement names its target; table creation then opens its own connection to
                    // the new database.
                    ConfigureDatabase(conn);
                    CreateTrendingTables();
                }
            }
            catch(Exception ex)
            {
                // A failure whose message says something already exists falls back to attaching.
                // Every other failure returns false, including one raised after the CREATE while
                // configuring the database or adding tables.
                if(ex.Message.Contains("it already exists"))
                {
                    return CreateDatabaseUsingAttachDB();
                }
                return false;
            }


            return true;
        }

        /// <summary>
        /// Create and attach the database
        /// </summary>
        public bool CreateDatabaseUsingAttachDB()
        {
            // Attaching also runs against master. The command refers to the data and log files by
            // path, so a missing file makes the server raise an error and this method returns
            // false.
            db.connectionString = $"Data Source={_dbServerInfo};Initial Catalog=MASTER;Integrated Security=True;Connection Timeout=60";
            try
            {
                using (var conn = db.CreateConnection())
                {
                    using (var dbCmd = db.CreateCommand(GetCreateDatabaseForAttachCommandText(), conn))
                    {
                        dbCmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// Log files always share the data folder.
        /// </summary>
        protected string GetLogFileDir()
        {
            return GetDataFileDir();
        }

        protected string GetDataFileDir()
        {
            // The server itself creates the files, so for a remote server the folder comes from
            // the server; a local server uses the trending folder given to the constructor.
            if (db.IsRemoteSQLServer(_dbServerInfo))
            {
                return db.GetDataFileDir(_dbServerInfo);
            }

            return _trendingDir;
        }

        /// <summary>
        /// Command for creating database
        /// </summary>
        protected string GetCreateDatabaseCommandText()
        {
            // The name goes into both a string literal and an identifier, each escaped its own
            // way: Trend'A]1 becomes 'Trend''A]1' and [Trend'A]]1].
            var nameLiteral = EscapeLiteral(_databaseName);
            var nameIdentifier = EscapeIdentifier(_databaseName);

            // The DB_ID guard makes the statement do nothing when a database of that name already
            // exists. Data starts at 5120KB and log at 1024KB, both growing by 10% with no size
            // cap; the logical names are the database name and that name plus _Log.
            return $"IF DB_ID('{nameLiteral}') IS NULL \n" +
                        $"CREATE DATABASE [{nameIdentifier}] CONTAINMENT = NONE ON PRIMARY" +
                        $"(NAME = N'{nameLiteral}', FILENAME = '{EscapeLiteral(_dbFilePath)}', " +
                        "SIZE = 5120KB, MAXSIZE = UNLIMITED, FILEGROWTH = 10%) \n" +
                        "LOG ON \n" +
                        "(NAME = N'" + nameLiteral + "_Log', " +
                        "FILENAME = '" + EscapeLiteral(_dbLogFilePath) + "', " +
                        "SIZE = 1024KB , MAXSIZE = UNLIMITED, FILEGROWTH = 10%)";
        }

        /// <summary>
        /// Command for creating attached database
        /// </summary>
        protected string GetCreateDatabaseForAttachCommandText()
        {
            // Attaches the existing data and log files under _databaseName; the same DB_ID guard
            // skips the statement when the name is already in use.
            return $"IF DB_ID('{EscapeLiteral(_databaseName)}') IS NULL " +
                        $"CREATE DATABASE [{EscapeIdentifier(_databaseName)}] " +
                        $"ON(FILENAME = '{EscapeLiteral(_dbFilePath)}'), (FILENAME = '{EscapeLiteral(_dbLogFilePath)}') FOR ATTACH";          
        }

        /// <summary>
        /// Doubles each closing bracket so the value stays a single identifier inside [ ]; null
        /// stays null.
        /// </summary>
        private static string EscapeIdentifier(string value)
        {
            return value?.Replace("]", "]]");
        }

        /// <summary>
        /// Doubles each single quote so the value stays a single literal inside ' '; null stays
        /// null.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Create all the tables neccessary
        /// </summary>
        public void CreateTrendingTables()
        {
            // Switches the shared Db from master to the trending database so the tables are
            // created there.
            db.connectionString = CreateConnectionString();

            using (var conn = db.CreateConnection())
            {
               CreateTrendingDataTables(conn);
            }
        }

        /// <summary>
        /// Create the table and insert some values
        /// </summary>
        public static void CreateTrendingDataTables(DbConnection connection)
        {
            // Creates seven tables with no keys or indexes; all of them except Trending start with
            // ID, ProjName and ScenarioName. Batches are split by GO lines, which are a
            // client-side separator rather than T-SQL, so the script only runs as written if
            // CreateTableAndInsertValues splits it at those lines. No CREATE TABLE has an
            // existence check, so running this twice on one database hits tables that already
            // exist.
            var strCmd = $@"/****** Object:  Table [dbo].[TrendData]    Script Date: 3/12/2020 7:55:29 AM ******/
                SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[TrendData](
	                [ID] [int] NOT NULL,
	                [ProjName] [nvarchar](255) NULL,
	                [ScenarioName] [nvarchar](250) NULL,
	                [EstTime] [nvarchar](25) NULL,
	                [ProjLoc] [nvarchar](35) NULL,
	                [ProjPrep] [nvarchar](35) NULL,
	                [ProjCurr] [nvarchar](15) NULL,
	                [SysVer] [nvarchar](25) NULL,
	                [TIC] [float] NULL,
	                [INDCost] [float] NULL,
	                [TDC] [float] NULL,
	                [TDMH] [float] NULL,
	                [TDM] [float] NULL,
	                [EQCost] [float] NULL,
	                [ICEquipCnt] [float] NULL
                ) ON [PRIMARY]

                GO
                /****** Object:  Table [dbo].[TrendDirCosts]    Script Date: 3/12/2020 7:55:29 AM ******/
                SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[TrendDirCosts](
	                [ID] [int] NOT NULL,
	                [ProjName] [nvarchar](255) NULL,
	                [ScenarioName] [nvarchar](250) NULL,
	                [EQTot] [float] NULL,
	                [PIPTot] [float] NULL,
	                [CIVTot] [float] NULL,
	                [STLTot] [float] NULL,
	                [INSTTot] [float] NULL,
	                [ELCTot] [float] NULL,
	                [INSLTot] [float] NULL,
	                [PNTTot] [float] NULL,
	                [TDC] [float] NULL
                ) ON [PRIMARY]

                GO
                /****** Object:  Table [dbo].[TrendDirMH]    Script Date: 3/12/2020 7:55:29 AM ******/
                SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[TrendDirMH](
	                [ID] [int] NOT NULL,
	                [ProjName] [nvarchar](255) NULL,
	                [ScenarioName] [nvarchar](250) NULL,
	                [EQMH] [float] NULL,
	                [PIPMH] [float] NULL,
	                [CIVMH] [float] NULL,
	                [STLMH] [float] NULL,
	                [INSTMH] [float] NULL,
	                [ELCTMH] [float] NULL,
	                [INSLMH] [float] NULL,
	                [PNTMH] [float] NULL,
	                [TDMH] [float] NULL
                ) ON [PRIMARY]

                GO
                /****** Object:  Table [dbo].[Trending]    Script Date: 3/12/2020 7:55:29 AM ******/
                SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Trending](
	                [Id] [int] NOT NULL,
	                [UserID] [nvarchar](255) NOT NULL,
	                [TimeStamp] [smalldatetime] NOT NULL,
	                [Account] [nvarchar](255) NOT NULL,
	                [MH] [int] NOT NULL,
	                [Labor Cost] [int] NOT NULL,
	                [Matl Cost] [int] NULL,
	                [Total Cost] [int] NULL,
	                [Kbase RunTime] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                /****** Object:  Table [dbo].[TrendQty1]    Script Date: 3/12/2020 7:55:29 AM ******/
                SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[TrendQty1](
	                [ID] [int] NOT NULL,
	                [ProjName] [nvarchar](255) NULL,
	                [ScenarioName] [nvarchar](250) NULL,
	                [ICEquipCnt] [int] NULL,
	                [UGPipeQty] [float] NULL,
	                [AGPipeQty] [float] NULL,
	                [PipeUnits] [nvarchar](10) NULL,
	                [PilingQty] [int] NULL,
	                [ConcQty] [float] NULL,
	                [ConcUnits] [nvarchar](10) NULL,
	                [GroutQty] [float] NULL,
	                [SteelQty] [float] NULL,
	                [SteelUnits] [nvarchar](10) NULL,
	                [InstQty] [int] NULL,
	                [UGElecQty] [float] NULL,
	                [AGElecQty] [float] NULL,
	                [ElecUnits] [nvarchar](10) NULL,
	                [PipeInslQty] [float] NULL,
	                [PipeInslUnits] [nvarchar](10) NULL,
	                [EQInslQty] [float] NULL,
	                [EQInslUnits] [nvarchar](10) NULL
                ) ON [PRIMARY]

                GO
                /****** Object:  Table [dbo].[TrendQty2]    Script Date: 3/12/2020 7:55:29 AM ******/
                SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[TrendQty2](
	                [ID] [int] NOT NULL,
	                [ProjName] [nvarchar](255) NULL,
	                [ScenarioName] [nvarchar](250) NULL,
	                [AvgAG] [real] NULL,
	                [AvgCS] [real] NULL,
	                [FieldInstQty] [int] NULL,
	                [CtrlInstQty] [int] NULL,
	                [InstWireQty] [float] NULL,
	                [InstCondQty] [float] NULL,
	                [InstTrayQty] [float] NULL,
	                [UGElecCondQty] [float] NULL,
	                [AGElecCondQty] [float] NULL,
	                [AGElecTrayQty] [float] NULL,
	                [EQFPRQty] [float] NULL,
	                [EQFPRUnits] [nvarchar](10) NULL,
	                [STLFPRQty] [float] NULL,
	                [STLFPRUnits] [nvarchar](10) NULL
                ) ON [PRIMARY]

                GO
                /****** Object:  Table [dbo].[TrendSpec]    Script Date: 3/12/2020 7:55:29 AM ******/
                SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[TrendSpec](
	                [ID] [int] NOT NULL,
	                [ProjName] [nvarchar](255) NULL,
	                [ScenarioName] [nvarchar](250) NULL,
	                [ProjDesc] [nvarchar](255) NULL,
	                [ProjLoc] [nvarchar](50) NULL,
	                [ProdDesc] [nvarchar](50) NULL,
	                [ProdLicensor] [nvarchar](255) NULL,
	                [ProdCapy] [int] NULL,
	                [ProjCapyUnit] [nvarchar](50) NULL,
	                [ProjDefCurr] [nvarchar](50) NULL,
	                [ProjRepCurr] [nvarchar](255) NULL,
	                [CurrExchRate] [int] NULL
                ) ON [PRIMARY]
                ";

            // The interpolated string has no placeholders, so the script is the same for every
            // database.
            db.CreateTableAndInsertValues(strCmd, connection);
        }

        /// <summary>
        /// Sets the recovery level of the database and
        /// other configuration options
        /// </summary>
        public void ConfigureDatabase(DbConnection connection)
        {
            // Escaped once, then placed inside brackets in every statement below.
            var databaseName = EscapeIdentifier(_databaseName);
            // Sets compatibility level 120 and enables full-text indexing only where the service
            // is installed. The remaining options are set explicitly, among them SIMPLE recovery,
            // AUTO_CLOSE on and page checksums, and the last statements leave the database
            // MULTI_USER and READ_WRITE. Like the table script, it is split by GO lines.
            var strSqlconfig = $@"ALTER DATABASE [{databaseName}] SET COMPATIBILITY_LEVEL = 120
                            GO
                            IF(1 = FULLTEXTSERVICEPROPERTY('IsFullTextInstalled'))
                            begin
                            EXEC [{databaseName}].[dbo].[sp_fulltext_database] @action = 'enable'
                            end
                            GO
                            ALTER DATABASE [{databaseName}] SET ANSI_NULL_DEFAULT OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET ANSI_NULLS OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET ANSI_PADDING OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET ANSI_WARNINGS OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET ARITHABORT OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET AUTO_CLOSE ON
                            GO
                            ALTER DATABASE [{databaseName}] SET AUTO_SHRINK OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET AUTO_UPDATE_STATISTICS ON
                            GO
                            ALTER DATABASE [{databaseName}] SET CURSOR_CLOSE_ON_COMMIT OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET CURSOR_DEFAULT  GLOBAL
                            GO
                            ALTER DATABASE [{databaseName}] SET CONCAT_NULL_YIELDS_NULL OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET NUMERIC_ROUNDABORT OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET QUOTED_IDENTIFIER OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET RECURSIVE_TRIGGERS OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET DISABLE_BROKER
                            GO
                            ALTER DATABASE [{databaseName}] SET AUTO_UPDATE_STATISTICS_ASYNC OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET DATE_CORRELATION_OPTIMIZATION OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET TRUSTWORTHY OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET ALLOW_SNAPSHOT_ISOLATION OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET PARAMETERIZATION SIMPLE
                            GO
                            ALTER DATABASE [{databaseName}] SET READ_COMMITTED_SNAPSHOT OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET HONOR_BROKER_PRIORITY OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET RECOVERY SIMPLE
                            GO
                            ALTER DATABASE [{databaseName}] SET  MULTI_USER
                            GO
                            ALTER DATABASE [{databaseName}] SET PAGE_VERIFY CHECKSUM
                            GO
                            ALTER DATABASE [{databaseName}] SET DB_CHAINING OFF
                            GO
                            ALTER DATABASE [{databaseName}] SET FILESTREAM(NON_TRANSACTED_ACCESS = OFF)
                            GO
                            ALTER DATABASE [{databaseName}] SET TARGET_RECOVERY_TIME = 0 SECONDS
                            GO
                            ALTER DATABASE [{databaseName}] SET DELAYED_DURABILITY = DISABLED
                            GO
                            ALTER DATABASE [{databaseName}] SET  READ_WRITE";
            // Runs on the connection passed in, which CreateDatabase made against master.
            db.AlterDatabase(strSqlconfig, connection);
        }
    }
}
