/*
 * Builds the SQL Server schema for two kinds of database: a dashboard database with milestone
 * tables, and a project results database with many short-named tables, one view and the trending
 * tables. Each CreateTable_ or CreateView_ method holds one fixed T-SQL script and hands it, with
 * the caller's open DbConnection, to the shared db helper's CreateTableAndInsertValues. Every
 * script is split into batches by GO lines, which are a client-side separator rather than T-SQL,
 * so running them relies on that helper. Creation order matters: Milestones must exist before the
 * three tables whose foreign keys point at it, and table C before the view that reads it.
 */
using System;
using System.Data.Common;
using System.Windows;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        /// <summary>
        /// Connection and server details held as strings; the builder methods below take everything
        /// they need from their connection argument and the db helper and do not read or set these
        /// fields.
        /// </summary>
        protected string _databaseName;
        protected string _dbFilePath;
        protected string _dbLogFilePath;
        protected string _dbServerInfo;
        protected string _dbServerVersion;
        protected string _dbPortNumber;
        /// <summary>
        /// Public, unlike the other server fields, so code outside the class can read or assign it
        /// directly.
        /// </summary>
        public string _dbServerLocation;

        #region Create Dashboard Database

        /// <summary>
        /// Creates the six dashboard tables on the given connection, one script per table, each
        /// passed to db.CreateTableAndInsertValues in turn. There is no IF NOT EXISTS guard in any
        /// script, so running this against a database that already holds these tables makes the
        /// CREATE statements fail.
        /// </summary>
        void CreateDashboardTables(DbConnection connection)
        {
            // dashboard tables
            CreateTable_DashboardMetaData(connection);
            // DashboardMetrics and DashboardIndirectMetrics have no foreign keys, so these first
            // three calls could run in any order.
            CreateTable_DashboardMetrics(connection);
            CreateTable_DashboardIndirectMetrics(connection);

            // dashboard milestone tables
            CreateTable_Milestones(connection);
            // The three milestone child tables are created only after Milestones, because each
            // adds a foreign key on MilestoneId that references Milestones; moving any of them
            // above CreateTable_Milestones would make its ALTER TABLE fail.
            CreateTable_MilestoneMetaData(connection);
            CreateTable_MilestoneMetrics(connection);
            CreateTable_MilestoneIndirectMetrics(connection);
        }

        /// <summary>
        /// Name/value table for dashboard metadata; it has no primary key, so duplicate Description
        /// rows are accepted.
        /// </summary>
        void CreateTable_DashboardMetaData(DbConnection connection)
        {
            // The $ prefix makes this an interpolated string even though it has no placeholders,
            // so any literal brace added to this SQL must be doubled. MetaDataId is IDENTITY(1,1):
            // the first inserted row gets 1, the next 2, and inserts must leave the column out.
            string sql = $@"SET ANSI_NULLS ON
                                         GO
                                         
                                         SET QUOTED_IDENTIFIER ON
                                         GO
                                         
                                         CREATE TABLE [dbo].[DashboardMetaData](
                                         	[MetaDataId] [int] IDENTITY(1,1) NOT NULL,
                                         	[Description] [nvarchar](50) NOT NULL,
                                         	[Value] [nvarchar](128) NULL
                                         ) ON [PRIMARY]";
            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Dashboard metric rows keyed by an identity MetricId but, like DashboardMetaData, with no
        /// primary key or unique constraint.
        /// </summary>
        void CreateTable_DashboardMetrics(DbConnection connection)
        {
            // SQL Server float is an 8-byte double, so ISBLValue and OSBLValue read back as
            // double; both may be NULL, while Description, Type, Account and MetricLevel must be
            // supplied on every insert.
            string sql = $@"SET ANSI_NULLS ON
                                         GO
                                         
                                         SET QUOTED_IDENTIFIER ON
                                         GO
                                         
                                         CREATE TABLE [dbo].[DashboardMetrics](
	                                         [MetricId] [int] IDENTITY(1,1) NOT NULL,
	                                         [Description] [nvarchar](50) NOT NULL,
	                                         [Type] [nvarchar](50) NOT NULL,
	                                         [Account] [nvarchar](50) NOT NULL,
                                             [MetricLevel] [nvarchar](50) NOT NULL,
	                                         [ISBLValue] [float] NULL,
	                                         [OSBLValue] [float] NULL,
	                                         [UoM] [nvarchar](50) NULL
                                         ) ON [PRIMARY]";
            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates the indirect metrics table with no keys or constraints beyond NOT NULL.
        /// </summary>
        void CreateTable_DashboardIndirectMetrics(DbConnection connection)
        {
            // Group is a reserved word and Acct Number and Acct Name contain spaces, so every
            // query against these columns must keep the square brackets. Acct Name is capped at 30
            // characters; a longer value makes the insert fail with a truncation error rather than
            // storing part of it.
            string sql = $@"SET ANSI_NULLS ON
                                         GO
                                         
                                         SET QUOTED_IDENTIFIER ON
                                         GO
                                         
                                         CREATE TABLE [dbo].[DashboardIndirectMetrics](
	                                        [IndMetricId] [int] IDENTITY(1,1) NOT NULL,
	                                        [Contractor] [nvarchar](255) NOT NULL,
	                                        [Group] [nvarchar](255) NOT NULL,
	                                        [Acct Number] [int] NULL,
	                                        [Acct Name] [nvarchar](30) NOT NULL,
	                                        [MH] [float] NULL,
	                                        [Cost] [float] NULL
                                         ) ON [PRIMARY]";
            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Milestones is the parent table for the milestone metadata, metrics and indirect metrics
        /// tables, and is the only dashboard table with a primary key.
        /// </summary>
        void CreateTable_Milestones(DbConnection connection)
        {
            // MilestoneId is both IDENTITY(1,1) and the clustered primary key, so rows are stored
            // in creation order. IGNORE_DUP_KEY = OFF makes a duplicate key an error instead of a
            // silently skipped row. TimeStamp is datetime2(7), which keeps 100-nanosecond
            // precision, and UserName and MachineName are required on every insert.
            string sql = $@"SET ANSI_NULLS ON
                                        GO

                                        SET QUOTED_IDENTIFIER ON
                                        GO

                                        CREATE TABLE [dbo].[Milestones](
	                                        [MilestoneId] [int] IDENTITY(1,1) NOT NULL,
	                                        [Name] [nvarchar](50) NOT NULL,
	                                        [TimeStamp] [datetime2](7) NOT NULL,
	                                        [Tags] [nvarchar](1024) NULL,
	                                        [Comments] [nvarchar](2048) NULL,
	                                        [UserName] [nvarchar](50) NOT NULL,
	                                        [MachineName] [nvarchar](50) NOT NULL,
                                         CONSTRAINT [PK_Milestones] PRIMARY KEY CLUSTERED 
                                        (
	                                        [MilestoneId] ASC
                                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                                        ) ON [PRIMARY]";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Same columns as DashboardMetaData plus a MilestoneId that ties each row to one
        /// Milestones row.
        /// </summary>
        void CreateTable_MilestoneMetaData(DbConnection connection)
        {
            // WITH CHECK validates existing rows when the foreign key is added, and the later
            // CHECK CONSTRAINT enables it, so the constraint is trusted. With no ON DELETE clause,
            // deleting a Milestones row fails while metadata rows still reference it, and
            // inserting a row whose MilestoneId is missing from Milestones fails too.
            string sql = $@"SET ANSI_NULLS ON
                                        GO

                                        SET QUOTED_IDENTIFIER ON
                                        GO

                                        CREATE TABLE [dbo].[MilestoneMetaData](
	                                        [MetaDataId] [int] IDENTITY(1,1) NOT NULL,
	                                        [Description] [nvarchar](50) NOT NULL,
	                                        [Value] [nvarchar](128) NULL,
                                            [MilestoneId] [int] NOT NULL,
                                        ) ON [PRIMARY]
                                        GO

                                        ALTER TABLE [dbo].[MilestoneMetaData]  WITH CHECK ADD  CONSTRAINT [FK_MilestoneMetaData_Milestones] FOREIGN KEY([MilestoneId])
                                        REFERENCES [dbo].[Milestones] ([MilestoneId])
                                        GO

                                        ALTER TABLE [dbo].[MilestoneMetaData] CHECK CONSTRAINT [FK_MilestoneMetaData_Milestones]
                                        GO";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Same columns as DashboardMetrics, one for one, with MilestoneId added as a required link
        /// to Milestones.
        /// </summary>
        void CreateTable_MilestoneMetrics(DbConnection connection)
        {
            // The foreign key has the same effect as on MilestoneMetaData: a metric row can only
            // be inserted for an existing MilestoneId, such as 3 only after Milestones holds a row
            // with id 3, and that milestone cannot be deleted until its metric rows are removed.
            string sql = $@"SET ANSI_NULLS ON
                                        GO

                                        SET QUOTED_IDENTIFIER ON
                                        GO

                                        CREATE TABLE [dbo].[MilestoneMetrics](
	                                        [MetricId] [int] IDENTITY(1,1) NOT NULL,
	                                        [Description] [nvarchar](50) NOT NULL,
	                                        [Type] [nvarchar](50) NOT NULL,
	                                        [Account] [nvarchar](50) NOT NULL,
                                            [MetricLevel] [nvarchar](50) NOT NULL,
	                                        [ISBLValue] [float] NULL,
	                                        [OSBLValue] [float] NULL,
	                                        [UoM] [nvarchar](50) NULL,
                                            [MilestoneId] [int] NOT NULL,
                                        ) ON [PRIMARY]
                                        GO

                                        ALTER TABLE [dbo].[MilestoneMetrics]  WITH CHECK ADD  CONSTRAINT [FK_MilestoneMetrics_Milestones] FOREIGN KEY([MilestoneId])
                                        REFERENCES [dbo].[Milestones] ([MilestoneId])
                                        GO

                                        ALTER TABLE [dbo].[MilestoneMetrics] CHECK CONSTRAINT [FK_MilestoneMetrics_Milestones]
                                        GO";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Same columns as DashboardIndirectMetrics plus a required MilestoneId linked to
        /// Milestones.
        /// </summary>
        void CreateTable_MilestoneIndirectMetrics(DbConnection connection)
        {
            // The bracketed names Group, Acct Number and Acct Name must stay bracketed in queries
            // here as well. The foreign key is added and enabled in the same way as for the other
            // two milestone child tables.
            string sql = $@"SET ANSI_NULLS ON
                                        GO

                                        SET QUOTED_IDENTIFIER ON
                                        GO

                                        CREATE TABLE [dbo].[MilestoneIndirectMetrics](
	                                        [IndMetricId] [int] IDENTITY(1,1) NOT NULL,
	                                        [Contractor] [nvarchar](255) NOT NULL,
	                                        [Group] [nvarchar](255) NOT NULL,
	                                        [Acct Number] [int] NULL,
	                                        [Acct Name] [nvarchar](30) NOT NULL,
	                                        [MH] [float] NULL,
	                                        [Cost] [float] NULL,
	                                        [MilestoneId] [int] NOT NULL
                                        ) ON [PRIMARY]
                                        GO

                                        ALTER TABLE [dbo].[MilestoneIndirectMetrics]  WITH CHECK ADD  CONSTRAINT [FK_MilestoneIndirectMetrics_Milestones] FOREIGN KEY([MilestoneId])
                                        REFERENCES [dbo].[Milestones] ([MilestoneId])
                                        GO

                                        ALTER TABLE [dbo].[MilestoneIndirectMetrics] CHECK CONSTRAINT [FK_MilestoneIndirectMetrics_Milestones]
                                        GO";

            db.CreateTableAndInsertValues(sql, connection);
        }
        #endregion

        #region Create Main Results Database
        /// <summary>
        /// Creates every results table in a fixed sequence on one connection, then the trending
        /// tables. The only dependency that this order must keep is that table C exists before
        /// CreateView_0_ELQ_EstRunDateTime runs, since SQL Server checks at CREATE VIEW time that
        /// the referenced table exists. Any failure in one script stops the sequence only if the
        /// helper throws; later tables are then not created.
        /// </summary>
        void CreateProjTables(DbConnection connection)
        {
            // DatabaseState is the only results table whose script also inserts a row.
            CreateTable_DatabaseState(connection);
            CreateTable_B(connection);
            // Table C has to be created before the view call further down, which selects from it.
            CreateTable_C(connection);
            CreateTable_COMCOD(connection);
            CreateTable_D(connection);
            CreateTable_DURE(connection);
            CreateTable_DWG(connection);
            CreateTable_E(connection);
            CreateTable_ENG(connection);
            CreateTable_F(connection);
            CreateTable_G(connection);
            CreateTable_H(connection);
            CreateTable_J(connection);
            CreateTable_K(connection);
            CreateTable_L(connection);
            CreateTable_M(connection);
            CreateTable_MODUL(connection);
            CreateTable_N(connection);
            CreateTable_P(connection);
            CreateTable_PRCURR(connection);
            CreateTable_PROCUR(connection);
            CreateTable_QSum(connection);
            CreateTable_R(connection);
            CreateTable_S(connection);
            CreateTable_SYS(connection);
            CreateTable_T(connection);
            CreateTable_U(connection);
            CreateTable_UCLEQ(connection);
            CreateTable_UOM(connection);
            CreateTable_V(connection);
            CreateTable_W(connection);
            CreateTable_W_Results(connection);
            CreateTable_X(connection);
            CreateTable_Y(connection);
            CreateTable_Y_CapitalSummary(connection);
            CreateTable_Z(connection);
            // The view is created after all the single-letter tables, so table C already exists by
            // this point.
            CreateView_0_ELQ_EstRunDateTime(connection);
            CreateTable_AccountSummary(connection);
            CreateTable_SkipMsgTable(connection);
            CreateTable_SI_TIC(connection);
            CreateTable_Utilities(connection);
            CreateTable_Properties_Bag(connection);
            CreateTable_Paste_Errors(connection);
            // Trending tables are created last by TrendingBuilder on the same connection, after
            // every table in this class.
            TrendingBuilder.CreateTrendingDataTables(connection);
        }

        /// <summary>
        /// Adds a view listing run date/time text taken from table C.
        /// </summary>
        void CreateView_0_ELQ_EstRunDateTime(DbConnection connection)
        {
            // The view name begins with a digit, so queries must bracket it as
            // [0_ELQ_EstRunDateTime]. GROUP BY DESCR and ORIGIN together with HAVING ORIGIN =
            // 'RUNDTE' keeps only rows with that ORIGIN and collapses repeated DESCR values. For
            // example, three C rows with that ORIGIN, two of which share one DESCR, yield two view
            // rows. ANSI_NULLS and QUOTED_IDENTIFIER are stored with the view as they are set at
            // creation.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE VIEW [dbo].[0_ELQ_EstRunDateTime] AS SELECT [C].[DESCR] AS [Kbase Run Date/Time]
                FROM C
                GROUP BY [C].[DESCR], C.ORIGIN
                HAVING ((([C].[ORIGIN])='RUNDTE'))";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates DatabaseState and seeds it with exactly one row.
        /// </summary>
        void CreateTable_DatabaseState(DbConnection connection)
        {
            // Both columns are varchar(1) NOT NULL, so each holds a single character and cannot be
            // empty of a value. The script ends with an INSERT of the fixed pair Y and E, so after
            // creation the table holds one row and readers can expect it to be present.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[DatabaseState](
	                [EVALSTATE] [varchar](1) NOT NULL,
                    [REPSTATE]  [varchar](1) NOT NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF
                GO
                INSERT [dbo].[DatabaseState] ([EVALSTATE], [REPSTATE]) VALUES (N'Y', N'E')";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates a one-column table whose name contains a space, so queries must write it as
        /// [Paste Errors].
        /// </summary>
        void CreateTable_Paste_Errors(DbConnection connection)
        {
            // Field0 is nvarchar(max), which has no length limit, and TEXTIMAGE_ON names the
            // filegroup that SQL Server uses for such large values.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Paste Errors](
	                [Field0] [nvarchar](max) NULL
                ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates a property name/value table keyed by a numeric ID.
        /// </summary>
        void CreateTable_Properties_Bag(DbConnection connection)
        {
            // ID is NOT NULL but carries no primary key or unique constraint, so two rows with the
            // same ID are both accepted. ANSI_PADDING OFF at creation time is fixed into the
            // varchar columns, so trailing blanks in stored names and values are trimmed.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[Properties_Bag](
	                [ID] [int] NOT NULL,
	                [Property_Name] [varchar](255) NULL,
	                [Property_Value] [varchar](255) NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates a general-purpose table of category, data type and field columns, all nullable.
        /// </summary>
        void CreateTable_Utilities(DbConnection connection)
        {
            // Field4 is declared before Field3, so an INSERT without a column list, or a
            // positional read of the row, gets them in that order.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[Utilities](
	                [Cat1] [varchar](255) NULL,
	                [Cat2] [varchar](255) NULL,
	                [DataType] [varchar](255) NULL,
	                [Field1] [int] NULL,
	                [Field2] [varchar](255) NULL,
	                [Field4] [varchar](255) NULL,
	                [Field3] [varchar](255) NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates a per-account table of man-hours, wage rate and cost figures, all nullable
        /// floats apart from the Account text.
        /// </summary>
        void CreateTable_SI_TIC(DbConnection connection)
        {
            // Columns whose names contain spaces, such as Wage Rate and Total Cost, must be
            // bracketed in queries. No computed columns or constraints tie Total Cost to the labor
            // and material columns; whatever values are inserted are stored unchanged.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[SI_TIC](
	                [Account] [varchar](255) NULL,
	                [MH] [float] NULL,
	                [Wage Rate] [float] NULL,
	                [Labor Cost] [float] NULL,
	                [Matl Cost] [float] NULL,
	                [Total Cost] [float] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates a two-column table pairing a table name with an integer option.
        /// </summary>
        void CreateTable_SkipMsgTable(DbConnection connection)
        {
            // Table and Option are both reserved words in T-SQL, so every query must bracket them
            // as [Table] and [Option].
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[SkipMsgTable](
	                [Table] [varchar](50) NULL,
	                [Option] [int] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates the account summary table, the one results table built with ANSI_PADDING ON.
        /// </summary>
        void CreateTable_AccountSummary(DbConnection connection)
        {
            // Because padding is ON when this table is created, its varchar columns LOCID and
            // KEYUNITS keep trailing blanks; for example, 'AB  ' is stored with both spaces. The
            // trailing SET ANSI_PADDING OFF restores the session setting and does not change these
            // columns. DUPQTY is smallint, so it holds only -32768 to 32767.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING ON
                GO
                CREATE TABLE [dbo].[AccountSummary](
	                [ACCOUNT] [int] NULL,
	                [QSUMCOA] [int] NULL,
	                [ICACOA] [int] NULL,
	                [COA] [int] NULL,
	                [CONTRACT] [int] NULL,
	                [REPORTGROUP] [int] NULL,
	                [AREA] [int] NULL,
	                [LOCID] [varchar](10) NULL,
	                [KEYQUANT] [float] NULL,
	                [KEYUNITS] [varchar](10) NULL,
	                [MH] [float] NULL,
	                [LCOST] [float] NULL,
	                [MCOST] [float] NULL,
	                [WGT] [float] NULL,
	                [ICUNIT] [int] NULL,
	                [COAMOD] [int] NULL,
	                [DUPQTY] [smallint] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates table B, a wide row of code, origin, parameter, value and unit columns with no
        /// keys.
        /// </summary>
        void CreateTable_B(DbConnection connection)
        {
            // VALUES is a reserved word, so that column must be written as [VALUES] in queries.
            // Value columns come in both text and float form: VALUET, VALUEU and PROPNAM are
            // varchar, while VALUER and VALUES are float.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[B](
	                [ITMCOD] [int] NULL,
	                [AREA] [int] NULL,
	                [ORIGIN] [varchar](10) NULL,
	                [PARAM] [varchar](35) NULL,
	                [VALUET] [varchar](15) NULL,
	                [VALUER] [float] NULL,
	                [UNIT] [varchar](10) NULL,
	                [VALUEU] [varchar](15) NULL,
	                [UNITIN] [varchar](10) NULL,
	                [PROPNUM] [int] NULL,
	                [ICUNIT] [int] NULL,
	                [VALUES] [float] NULL,
	                [PROPNAM] [varchar](40) NULL,
	                [REFID] [int] NULL,
	                [INDLVL] [int] NULL,
	                [BTSEQ] [int] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates table C, which the 0_ELQ_EstRunDateTime view reads through its ORIGIN and DESCR
        /// columns.
        /// </summary>
        void CreateTable_C(DbConnection connection)
        {
            // DESCR is limited to 80 characters and is what the view returns; ORIGIN, at 10
            // characters, is what the view filters on.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[C](
	                [ITMCOD] [int] NULL,
	                [AREA] [int] NULL,
	                [ORIGIN] [varchar](10) NULL,
	                [DESCR] [varchar](80) NULL,
	                [REFID] [int] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates COMCOD, keyed by CESEQ.
        /// </summary>
        void CreateTable_COMCOD(DbConnection connection)
        {
            // The table and one of its columns are both named COMCOD. CESEQ is the clustered
            // primary key with IGNORE_DUP_KEY OFF, so inserting the same CESEQ twice raises an
            // error instead of dropping the second row.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[COMCOD](
	                [CESEQ] [int] NOT NULL,
	                [COMCOD] [varchar](36) NULL,
                PRIMARY KEY CLUSTERED 
                (
	                [CESEQ] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates table D of percentage, base, amount and result figures per COA.
        /// </summary>
        void CreateTable_D(DbConnection connection)
        {
            // PERCENT is a reserved word and must stay bracketed in queries. No SET ANSI_PADDING
            // appears in this script, so it runs under whatever padding setting the session
            // already has.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[D](
	                [COA] [int] NULL,
	                [ITEM] [nvarchar](30) NULL,
	                [PERCENT] [float] NULL,
	                [PCTOF] [int] NULL,
	                [AMOUNT] [float] NULL,
	                [RESULT] [float] NULL
                ) ON [PRIMARY]";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates DURE, one integer flag per CESEQ.
        /// </summary>
        void CreateTable_DURE(DbConnection connection)
        {
            // CESEQ is the clustered primary key and DUREFLAG is NOT NULL, so each CESEQ has
            // exactly one row and every insert must supply a flag value.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[DURE](
	                [CESEQ] [int] NOT NULL,
	                [DUREFLAG] [int] NOT NULL,
                PRIMARY KEY CLUSTERED 
                (
	                [CESEQ] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                ) ON [PRIMARY]";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates DWG, with sequence, activity, contract and drawing number columns and a
        /// 36-character drawing category.
        /// </summary>
        void CreateTable_DWG(DbConnection connection)
        {
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[DWG](
	                [SEQNO] [int] NULL,
	                [ACTVCOD] [int] NULL,
	                [CNTRNO] [int] NULL,
	                [DWGNO] [int] NULL,
	                [DWGCAT] [varchar](36) NULL,
	                [NUMDWG] [int] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates table E with a code, a 30-character description and a 5-character text column.
        /// </summary>
        void CreateTable_E(DbConnection connection)
        {
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[E](
	                [CCOA] [int] NULL,
	                [CCOADES] [varchar](30) NULL,
	                [CCOAACT] [varchar](5) NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates ENG, which pairs group and category text with labor-rate, man-hour and cost
        /// floats.
        /// </summary>
        void CreateTable_ENG(DbConnection connection)
        {
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[ENG](
	                [SEQNO] [int] NULL,
	                [ACTVCOD] [int] NULL,
	                [CNTRNO] [int] NULL,
	                [GRPDESC] [varchar](28) NULL,
	                [ITEMCAT] [varchar](28) NULL,
	                [LABRAT] [float] NULL,
	                [ITEMMH] [float] NULL,
	                [ITEMCOST] [float] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates table F, mixing short flags, numbers, an 80-character description and float
        /// amounts and durations.
        /// </summary>
        void CreateTable_F(DbConnection connection)
        {
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[F](
	                [CEFLAG] [varchar](5) NULL,
	                [CENUM] [int] NULL,
	                [CNTWKF] [int] NULL,
	                [CEAMT] [float] NULL,
	                [CEDESC] [varchar](80) NULL,
	                [CEDUR] [float] NULL,
	                [CEAMOUNT] [float] NULL,
	                [CEALLOC] [int] NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates table G: sequence and activity columns, schedule columns for days per week,
        /// shifts and hours per day, then twelve columns NPCT01 to NPCT12.
        /// </summary>
        void CreateTable_G(DbConnection connection)
        {
            // HRSPDA is float, so it can hold fractional hours, while DAYPWK and SHIFTS are int.
            // No SET ANSI_PADDING appears because every column is int or float.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[G](
	                [CESEQ] [int] NULL,
	                [ACTTYP] [int] NULL,
	                [ACTSEQ] [int] NULL,
	                [ACTSRT] [int] NULL,
	                [ACTCOA] [int] NULL,
	                [SCHAREA] [int] NULL,
	                [DAYPWK] [int] NULL,
	                [SHIFTS] [int] NULL,
	                [HRSPDA] [float] NULL,
	                [NOITEM] [int] NULL,
	                [NPCT01] [int] NULL,
	                [NPCT02] [int] NULL,
	                [NPCT03] [int] NULL,
	                [NPCT04] [int] NULL,
	                [NPCT05] [int] NULL,
	                [NPCT06] [int] NULL,
	                [NPCT07] [int] NULL,
	                [NPCT08] [int] NULL,
	                [NPCT09] [int] NULL,
	                [NPCT10] [int] NULL,
	                [NPCT11] [int] NULL,
	                [NPCT12] [int] NULL
                ) ON [PRIMARY]";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates table H: CESEQ, NOITEM and fifteen columns NPCT01 to NPCT15, three more than
        /// table G.
        /// </summary>
        void CreateTable_H(DbConnection connection)
        {
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[H](
	                [CESEQ] [int] NULL,
	                [NOITEM] [int] NULL,
	                [NPCT01] [int] NULL,
	                [NPCT02] [int] NULL,
	                [NPCT03] [int] NULL,
	                [NPCT04] [int] NULL,
	                [NPCT05] [int] NULL,
	                [NPCT06] [int] NULL,
	                [NPCT07] [int] NULL,
	                [NPCT08] [int] NULL,
	                [NPCT09] [int] NULL,
	                [NPCT10] [int] NULL,
	                [NPCT11] [int] NULL,
	                [NPCT12] [int] NULL,
	                [NPCT13] [int] NULL,
	                [NPCT14] [int] NULL,
	                [NPCT15] [int] NULL
                ) ON [PRIMARY]";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates table J with the same leading activity columns as G but only one NPCT column,
        /// NPCT01.
        /// </summary>
        void CreateTable_J(DbConnection connection)
        {
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[J](
	                [CESEQ] [int] NULL,
	                [ACTTYP] [int] NULL,
	                [ACTSEQ] [int] NULL,
	                [ACTSRT] [int] NULL,
	                [ACTCOA] [int] NULL,
	                [NOITEM] [int] NULL,
	                [NPCT01] [int] NULL
                ) ON [PRIMARY]";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates table K of pipe-related specification columns keyed loosely by CESEQ, with no
        /// primary key.
        /// </summary>
        void CreateTable_K(DbConnection connection)
        {
            // Several varchar columns are very short, such as PIPTYP at 1 character and CONTYP at
            // 2; longer values make the insert fail. XRAYS, PDEGF and PPSIG are the only float
            // columns.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[K](
	                [CESEQ] [int] NULL,
	                [PIPSPC] [varchar](10) NULL,
	                [SCHED] [varchar](10) NULL,
	                [PCLASS] [varchar](5) NULL,
	                [TYPSCT] [int] NULL,
	                [CATLNO] [varchar](20) NULL,
	                [CONTYP] [varchar](2) NULL,
	                [PIPTYP] [varchar](1) NULL,
	                [XRAYS] [float] NULL,
	                [PDEGF] [float] NULL,
	                [PPSIG] [float] NULL,
	                [TRACEM] [varchar](4) NULL,
	                [NPRIMR] [varchar](4) NULL,
	                [NFINAL] [varchar](4) NULL,
	                [INSMTL] [varchar](5) NULL,
	                [INSTHK] [varchar](5) NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";

            db.CreateTableAndInsertValues(sql, connection);
        }

        /// <summary>
        /// Creates table L of report group rows: types, sequence, a 35-character title and area
        /// codes.
        /// </summary>
        void CreateTable_L(DbConnection connection)
        {
            // ANSI_PADDING is OFF when the table is created, so its varchar columns such as TITLE
            // and AREAWBS trim trailing blanks on insert.
            string sql = $@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                SET ANSI_PADDING OFF
                GO
                CREATE TABLE [dbo].[L](
	                [ATYPE] [int] NULL,
	                [REPGRP] [int] NULL,
	                [RPGSEQ] [int] NULL,
	                [TITLE] [varchar](35) NULL,
	                [AREAWBS] [varchar](5) NULL,
	                [SCHAREA] [int] NULL,
                    [RGARLOCN] [varchar](5) NULL
                ) ON [PRIMARY]

                GO
                SET ANSI_PADDING OFF";

            db.CreateTableAndInsertValues(sql, connection);
        }
        #endregion
    }
}
