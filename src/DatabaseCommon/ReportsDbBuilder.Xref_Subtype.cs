/*
 * Builds five SQL Server lookup tables that map numeric subtype codes to text descriptions: pipe
 * items, insulation, instruments, equipment cost basis and electrical items. Each private method
 * writes one fixed T-SQL script that sets ANSI_NULLS and QUOTED_IDENTIFIER, creates its table in
 * dbo on the PRIMARY filegroup and inserts a constant list of rows. It then passes that script,
 * with the connection it was given, to db.CreateTableAndInsertValues. The scripts do not depend on
 * one another, so the methods can run in any order. Each script issues a plain CREATE TABLE with
 * no existence check, so it expects its table to be absent.
 */
using System;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        /// <summary>
        /// create Xref_Subtype_Pipe 
        /// </summary>
        private void CreateTable_Xref_Subtype_Pipe(System.Data.Common.DbConnection connection)
        {
            // The verbatim string keeps its line breaks, and the GO lines need them: GO is a batch
            // separator read by SQL Server client tools, not a T-SQL statement, and it has to sit
            // on a line of its own. string.Format gets no arguments, so the text passes through
            // unchanged only while it holds no braces. A literal brace added to a description
            // would throw FormatException unless it is doubled. An apostrophe inside a description
            // must be written as two single quotes for SQL, and a double quote as two double
            // quotes for the C# verbatim string.
            string sql = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Subtype_Pipe](
	                [Subtype] [smallint] NOT NULL,
	                [Description] [nvarchar](26) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (0, N'Installation')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (99, N'Pipe')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (101, N'90 Degree Elbow')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (102, N'Flange')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (103, N'Reducer (next lower size)')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (104, N'Tee')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (105, N'Blind')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (106, N'Union')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (107, N'Spectacle Blind')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (108, N'Strainer')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (109, N'Threadolet')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (110, N'Expansion Joint')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (111, N'Transition Joint')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (112, N'WYE for HDPE only')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (120, N'Clamp')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (121, N'45 Deg Elbow')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (122, N'Ferrule')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (123, N'Cross')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (124, N'Eccentric Reducer')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (125, N'Hose Adapter')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (126, N'Pipe Adapter')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (127, N'Swivel Joint')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (201, N'Globe Valve')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (202, N'Ball Valve')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (203, N'Butterfly Valve')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (204, N'Gate Valve')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (205, N'Knife Gate Valve')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (206, N'Plug Valve')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (207, N'Angle Valve')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (208, N'Check Valve')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (311, N'Rotameter')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (314, N'Meter Run')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (332, N'Flow Meter (vortex)')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (333, N'Flow Meter (magnetic)')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (334, N'Flow Meter (mass)')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (390, N'Orifice Flange - Union')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (391, N'Orifice Plate')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (401, N'Control Valve (GLO)')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (402, N'On/Off Ball Valve')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (403, N'Control Valve (BUO)')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (411, N'Control Valve (GLP)')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (412, N'Control Valve (BAP)')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (413, N'Control Valve (BUP)')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (421, N'Control Valve (ANO)')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (422, N'Control Valve (ANP)')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (423, N'Control Valve (DVS)')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (424, N'Control Valve (TKS)')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (431, N'Control Valve (No reducer)')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (432, N'Control Valve')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (433, N'3 Way Valve')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (434, N'Regulating Valve')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (481, N'Slide Gate (on/off)')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (482, N'Slide Gate (positioning)')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (483, N'Diverter Valve')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (501, N'TSV')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (502, N'Relief Valve')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (503, N'Rupture Disk')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (801, N'Victaulic Coupling')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (802, N'Insulating Flange')
                INSERT [dbo].[Xref_Subtype_Pipe] ([Subtype], [Description]) VALUES (899, N'Vent/Drain')");
            // Subtype is smallint NOT NULL, so every code must lie between -32768 and 32767. The
            // table has no key or unique constraint, so a repeated code would not be rejected.
            // Description is nvarchar(26), and the row 'Control Valve (No reducer)' uses exactly
            // 26 characters. A longer text would raise a truncation error under SQL Server's usual
            // ANSI_WARNINGS ON setting. Codes group by hundreds: 101–127 fittings, 201–208 manual
            // valves, 311–391 meters and orifice parts, 401–483 control and on/off valves, 501–503
            // relief devices, and 801–899 couplings and vents.
            db.CreateTableAndInsertValues(sql, connection);
        }
        /// <summary>
        ///  create CreateTable_Xref_Subtype_Insul
        /// </summary>
        private void CreateTable_Xref_Subtype_Insul(System.Data.Common.DbConnection connection)
        {
            // ANSI_NULLS ON makes any comparison with NULL yield unknown, so a filter such as
            // Description = NULL matches no row and IS NULL has to be used instead.
            // QUOTED_IDENTIFIER ON makes double quotes delimit identifiers, so string values must
            // stay in single quotes as the N-prefixed literals here do. The N prefix makes each
            // literal Unicode, which matches the nvarchar column. Unlike the pipe table, Subtype
            // is int NOT NULL here.
            string sql = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Subtype_Insul](
	                [Subtype] [int] NOT NULL,
	                [Description] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Subtype_Insul] ([Subtype], [Description]) VALUES (1, N'Calcium Silicate (Hot) Pipe Insul')
                INSERT [dbo].[Xref_Subtype_Insul] ([Subtype], [Description]) VALUES (2, N'Mineral Wool Pipe Insul')
                INSERT [dbo].[Xref_Subtype_Insul] ([Subtype], [Description]) VALUES (3, N'Foam (Hot) Pipe Insul')
                INSERT [dbo].[Xref_Subtype_Insul] ([Subtype], [Description]) VALUES (4, N'Foam (Cold) Pipe Insul')
                INSERT [dbo].[Xref_Subtype_Insul] ([Subtype], [Description]) VALUES (5, N'Ceramical Wool Pipe Insul')
                INSERT [dbo].[Xref_Subtype_Insul] ([Subtype], [Description]) VALUES (6, N'PUIRIF (Cold) Pipe Insul')
                INSERT [dbo].[Xref_Subtype_Insul] ([Subtype], [Description]) VALUES (7, N'PUIRIF (Hot) Pipe Insul')
                INSERT [dbo].[Xref_Subtype_Insul] ([Subtype], [Description]) VALUES (8, N'Calcium Silicate (Cold) Pipe Insul')
                INSERT [dbo].[Xref_Subtype_Insul] ([Subtype], [Description]) VALUES (11, N'Concrete FPR')
                INSERT [dbo].[Xref_Subtype_Insul] ([Subtype], [Description]) VALUES (12, N'Magnesium Oxychloride FPR')
                INSERT [dbo].[Xref_Subtype_Insul] ([Subtype], [Description]) VALUES (13, N'Pyrocrete FPR')
                ");
            // Codes 1–8 are pipe insulation materials, several of them in hot and cold variants;
            // for example, 1 and 8 are the hot and cold Calcium Silicate entries. Codes 11–13 are
            // FPR materials, and 9 and 10 are not used. The longest description, 'Calcium Silicate
            // (Cold) Pipe Insul', is 34 characters, which leaves room within nvarchar(50).
            db.CreateTableAndInsertValues(sql, connection);
        }
        /// <summary>
        /// create CreateTable_Xref_Subtype_Inst
        /// </summary>
        private void CreateTable_Xref_Subtype_Inst(System.Data.Common.DbConnection connection)
        {
            // Subtype is smallint NULL, so a row without a code can be stored, and with ANSI_NULLS
            // ON such a row can be found only with IS NULL. The hundreds digit groups the codes:
            // 1xx pressure (160–190 differential pressure), 2xx temperature, 3xx flow, 4xx level,
            // 5xx analysers and property instruments, and 600–740 further instrument types. The
            // code 999 stands apart as 'Control Valve'.
            string sql = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Subtype_Inst](
	                [Subtype] [smallint] NULL,
	                [Description] [nvarchar](26) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (110, N'PI (Guage)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (111, N'PI (Guage)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (112, N'PI (Draft)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (120, N'PIT')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (121, N'PT (w/Seal)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (130, N'PIC ( Local)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (140, N'PS (Switch)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (160, N'dPI (Guage)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (170, N'dPIT')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (171, N'dPT (w/Seal)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (190, N'dPS (Switch)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (200, N'Testwell')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (210, N'TE/TC')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (211, N'TI (Dial)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (230, N'TT/TC')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (231, N'TIT/Fill')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (232, N'TT/RTD')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (233, N'TT (Wet Bulb)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (234, N'TT (Surface)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (250, N'TIC (Local)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (270, N'TS (Switch)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (310, N'FI (Guage)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (311, N'FI (Rotameter)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (312, N'FI (dP Cell)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (313, N'FQI')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (314, N'FI (Meter Run)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (330, N'FIT (dP Cell)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (331, N'FIT (w/o Sensor)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (332, N'FIT (Vortex)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (333, N'FIT (Magnet)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (334, N'FIT (Mass Flow)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (335, N'FIT (Ultra)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (336, N'FIT (Turbine)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (350, N'FIC (Local)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (360, N'FS (Switch)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (361, N'FQIS')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (390, N'Orfice Flange')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (391, N'Orfice Plate')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (410, N'LI (Guage)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (411, N'LI (Guage)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (412, N'LI (Bubbler)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (430, N'LIT (dP)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (431, N'LIT (Tape/Float)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (432, N'LIT (Displ)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (433, N'LIT (Ultra)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (434, N'LIT (Nuclear)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (435, N'LIT (Radar)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (450, N'LC (Displ)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (460, N'LS (Wet)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (461, N'LS (Dry)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (462, N'LS (Vibrating)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (463, N'LS (Cond)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (464, N'LS (Cap)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (510, N'AT (PH)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (511, N'AT (ORP)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (512, N'AT (O2)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (513, N'AET (BTU)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (514, N'Density Inst')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (515, N'Consistency Inst')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (516, N'AT (% LEL)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (517, N'AT (H2S)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (518, N'AT (CO2)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (519, N'AT (Vist)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (520, N'AT (Color)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (521, N'AT (Flame)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (522, N'AT (Cloud)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (523, N'AT (Smoke)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (524, N'AT (Flash)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (525, N'AT (Gravity)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (526, N'AT (Heating)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (527, N'AT (GC)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (528, N'AT (H2 & HC)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (529, N'AT (H2S Phy)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (530, N'AT (HC)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (531, N'AT (H2S & O2)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (532, N'AT (Sulphur)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (600, N'CT (Conducting)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (620, N'W LD (4 Cell)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (621, N'W LD (3 Cell)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (622, N'W LD (6 Cell)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (640, N'SIT')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (650, N'SS')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (660, N'XE (Axial)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (661, N'XE (Radial)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (670, N'XS (Vib)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (680, N'PNT (Variable)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (681, N'PNT (On/Off)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (690, N'PNS')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (691, N'EL (Position)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (700, N'HIC (Local)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (701, N'HIC')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (710, N'HSW')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (720, N'BS (Infrared)')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (740, N'Solenoid')
                INSERT [dbo].[Xref_Subtype_Inst] ([Subtype], [Description]) VALUES (999, N'Control Valve')
                ");
            // Two pairs of codes share a description, 110/111 'PI (Guage)' and 410/411 'LI
            // (Guage)', so a lookup from description back to code returns more than one row. Codes
            // 311, 314, 332, 333, 334, 390 and 391 also appear in Xref_Subtype_Pipe with matching
            // meanings; for example, 311 is 'FI (Rotameter)' here and 'Rotameter' there. The
            // longest descriptions are 16 characters, well within nvarchar(26).
            db.CreateTableAndInsertValues(sql, connection);
        }
        /// <summary>
        /// Create Xref_Subtype_Equip
        /// </summary>
        private void CreateTable_Xref_Subtype_Equip(System.Data.Common.DbConnection connection)
        {
            // There are only two rows, so Subtype works as a two-valued switch: 0 means the cost
            // is calculated by the system and 1 means the cost is given by the user. The column is
            // int NULL, so a NULL value is allowed and matches neither row in a join.
            string sql = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Subtype_Equip](
	                [Subtype] [int] NULL,
	                [Description] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Subtype_Equip] ([Subtype], [Description]) VALUES (0, N'System calculated cost')
                INSERT [dbo].[Xref_Subtype_Equip] ([Subtype], [Description]) VALUES (1, N'User specified cost')");
            // The script and the connection received by this method go to the same call that the
            // other methods use. This method neither opens nor disposes the connection, so that
            // stays with its caller.
            db.CreateTableAndInsertValues(sql, connection);
        }
        /// <summary>
        /// Create Xref_Subtype_Elec 
        /// </summary>
        private void CreateTable_Xref_Subtype_Elec(System.Data.Common.DbConnection connection)
        {
            // Codes 1–5 are wire and cable by voltage class, and codes 11–15 are the matching
            // terminations. Each termination code is the cable code plus 10, in the same order;
            // for example, 3 'High Voltage Wire/Cable' pairs with 13 'High Voltage Termination'.
            // Codes 650–657 name system cabinets and codes 658–661 name cables, most of them given
            // with both an AWG size and a metric size.
            string sql = string.Format(@"SET ANSI_NULLS ON
                GO
                SET QUOTED_IDENTIFIER ON
                GO
                CREATE TABLE [dbo].[Xref_Subtype_Elec](
	                [Subtype] [int] NULL,
	                [Description] [nvarchar](50) NULL
                ) ON [PRIMARY]

                GO
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (1, N'Low Voltage Wire/Cable')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (2, N'Med Voltage Wire/Cable')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (3, N'High Voltage Wire/Cable')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (4, N'Control Voltage Wire/Cable')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (5, N'Lighting Wire/Cable')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (11, N'Low Voltage Termination')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (12, N'Med Voltage Termination')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (13, N'High Voltage Termination')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (14, N'Control Voltage Termination')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (15, N'Lighting Termination')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (650, N'PAGA System Cabinets')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (651, N'CCTV System Cabinets')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (652, N'Telephone System Cabinets')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (653, N'Area network System Cabinets')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (654, N'Radio System Cabinets')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (655, N'Access Control System Cabinets')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (656, N'Intrusion Detection System Cabinets')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (657, N'Meteorological Monitoring System Cabinets')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (658, N'7C 16 AWG Cable/7C 1.25 mm2 Cable')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (659, N'4 Pair Phone Cable')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (660, N'12 Pair 18 AWG cable/12 pair 0.8 mm2 Cable')
                INSERT [dbo].[Xref_Subtype_Elec] ([Subtype], [Description]) VALUES (661, N'3C 14 AWG Cable/3C 1.5 mm2 Cable')");
            // The longest descriptions are '12 Pair 18 AWG cable/12 pair 0.8 mm2 Cable' at 42
            // characters and 'Meteorological Monitoring System Cabinets' at 41, both within
            // nvarchar(50). The slashes and the period in these rows need no escaping in either C#
            // or SQL, and no row contains a brace, so string.Format leaves the script unchanged.
            db.CreateTableAndInsertValues(sql, connection);
        }
    }
}
