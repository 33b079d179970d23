/*
 * Builds one SQL Server script that creates the dbo.Xref_Icacoa_Groups lookup table and fills it
 * with fixed rows, then passes that script and the caller's connection to
 * db.CreateTableAndInsertValues. The script sets two session options, creates a table with four
 * nullable columns and no key, and inserts each row with its own single-row INSERT. GO lines
 * between the inserts split the rows into several batches. All row data is written into the code,
 * so changing the mapping means editing the string below.
 */
using System.Data.Common;

namespace DatabaseCommon
{
    public partial class ReportsDbBuilder
    {
        /// <summary>
        /// Nothing is read from or checked on connection here; it is only passed on with the script
        /// in the last step. Nothing catches errors, so any exception from that call reaches the
        /// caller. The script does not drop the table or check whether it exists. The rows
        /// therefore assume no dbo.Xref_Icacoa_Groups table is present when the script runs.
        /// </summary>
        private void CreateTable_Xref_Icacoa_Groups(DbConnection connection)
        {
            // Each row line starts with this prefix and ends with "\r\n", so every row becomes a
            // separate INSERT with one VALUES tuple. The tuple order (ICACOA, Account Type, COA
            // Name, COA Group) comes from this column list. Brackets are needed because three of
            // the column names contain spaces. Values must fit the declared types. ICACOA is
            // float, so 191 is stored as 191.0. Account Type holds 5 characters, and the codes
            // used have at most 2. COA Name and COA Group hold 40 each, and the longest group,
            // 'Paint Module Equip., Piping, Structure', uses 38.
            const string Insert = "                INSERT [dbo].[Xref_Icacoa_Groups] ([ICACOA], [Account Type], [COA Name], [COA Group]) VALUES ";
            // GO is not a T-SQL statement. It is the batch separator used by SQL Server tools such
            // as sqlcmd, written here on its own line. The script as built depends on whatever
            // runs it treating these lines as separators between batches. A row's batch is set
            // only by which GO lines surround it, so moving a row across a GO changes its batch
            // but not the rows that end up in the table.
            const string Go = "                GO\r\n";

            // Account Type follows the hundreds digit of ICACOA: 1xx–2xx 'EQ', 3xx 'P', 4xx 'C',
            // 5xx 'ST', 6xx 'I', 7xx 'E', 8xx 'IN', 9xx 'PT'. For example, 611 maps to 'I' with
            // group 'Flow Instruments'. Many codes share one COA Group, and some groups span codes
            // that are not next to each other. 'Miscellaneous Steel' covers 530–535 and 590, and
            // 'Solids Separation Equipment' includes 190 and 191–197. Rows are not in code order:
            // 191–270 come before 100–190. The table has no key or ORDER BY, so insertion order
            // carries no meaning.
            string sql =
                "SET ANSI_NULLS ON\r\n" +
                Go +
                "                SET QUOTED_IDENTIFIER ON\r\n" +
                Go +
                "                CREATE TABLE [dbo].[Xref_Icacoa_Groups](\r\n" +
                "\t                [ICACOA] [float] NULL,\r\n" +
                "\t                [Account Type] [nvarchar](5) NULL,\r\n" +
                "\t                [COA Name] [nvarchar](40) NULL,\r\n" +
                "\t                [COA Group] [nvarchar](40) NULL\r\n" +
                "                ) ON [PRIMARY]\r\n" +
                "\r\n" +
                Go +
                Insert + "(191, N'EQ', N'SCREENS AND GRIZZLIES', N'Solids Separation Equipment')\r\n" +
                Insert + "(192, N'EQ', N'FILTERS', N'Solids Separation Equipment')\r\n" +
                Insert + "(193, N'EQ', N'CENTRIFUGES', N'Solids Separation Equipment')\r\n" +
                Insert + "(194, N'EQ', N'DRYERS', N'Solids Separation Equipment')\r\n" +
                Insert + "(195, N'EQ', N'LIQUID CYCLONES', N'Solids Separation Equipment')\r\n" +
                Insert + "(196, N'EQ', N'FLOATATION CELLS', N'Solids Separation Equipment')\r\n" +
                Insert + "(197, N'EQ', N'THICKENERS,CLARIFIERS', N'Solids Separation Equipment')\r\n" +
                Insert + "(200, N'EQ', N'FLUID SEPARATION EQUIP.', N'Fluid Separation Equipment')\r\n" +
                Insert + "(201, N'EQ', N'DUST COLLECTORS', N'Fluid Separation Equipment')\r\n" +
                Insert + "(202, N'EQ', N'SCRUBBERS', N'Fluid Separation Equipment')\r\n" +
                Insert + "(203, N'EQ', N'BAG HOUSES', N'Fluid Separation Equipment')\r\n" +
                Insert + "(204, N'EQ', N'PRECIPITATORS', N'Fluid Separation Equipment')\r\n" +
                Insert + "(205, N'EQ', N'SEPARATORS', N'Fluid Separation Equipment')\r\n" +
                Insert + "(210, N'EQ', N'MATERIALS HANDLING EQUIP', N'Material Handling Equipment')\r\n" +
                Insert + "(211, N'EQ', N'CONVEYORS', N'Material Handling Equipment')\r\n" +
                Insert + "(212, N'EQ', N'FEEDERS', N'Material Handling Equipment')\r\n" +
                Insert + "(213, N'EQ', N'CRANES,HOISTS,ETC', N'Material Handling Equipment')\r\n" +
                Insert + "(214, N'EQ', N'ELEVATORS', N'Material Handling Equipment')\r\n" +
                Insert + "(215, N'EQ', N'SCALES', N'Material Handling Equipment')\r\n" +
                Insert + "(216, N'EQ', N'MAGNETS', N'Material Handling Equipment')\r\n" +
                Insert + "(217, N'EQ', N'CAR DUMPERS & SHAKERS', N'Material Handling Equipment')\r\n" +
                Insert + "(220, N'EQ', N'ELECTRICAL GENERATORS', N'Generators')\r\n" +
                Insert + "(221, N'EQ', N'GAS TURBINE GENERATORS', N'Generators')\r\n" +
                Insert + "(222, N'EQ', N'DIESEL GENERATORS', N'Generators')\r\n" +
                Insert + "(223, N'EQ', N'STEAM TURBINE GENERATORS', N'Generators')\r\n" +
                Insert + "(224, N'EQ', N'PORTABLE GENERATORS', N'Generators')\r\n" +
                Insert + "(225, N'EQ', N'GENERATORS NO DRIVER', N'Generators')\r\n" +
                Insert + "(240, N'EQ', N'BOILER PLANT EQUIPMENT', N'Boiler Plant Equipment')\r\n" +
                Insert + "(241, N'EQ', N'BOILERS', N'Boiler Plant Equipment')\r\n" +
                Insert + "(242, N'EQ', N'PACKAGE BOILER', N'Boiler Plant Equipment')\r\n" +
                Insert + "(243, N'EQ', N'ECONOMIZERS', N'Boiler Plant Equipment')\r\n" +
                Insert + "(244, N'EQ', N'PREHEATERS', N'Boiler Plant Equipment')\r\n" +
                Insert + "(250, N'EQ', N'PROCESS HEATERS', N'Furnaces, Heaters')\r\n" +
                Insert + "(251, N'EQ', N'FURNACES,HEATERS', N'Furnaces, Heaters')\r\n" +
                Insert + "(252, N'EQ', N'WASTE HEAT BOILERS', N'Furnaces, Heaters')\r\n" +
                Insert + "(253, N'EQ', N'INCINERATORS', N'Furnaces, Heaters')\r\n" +
                Insert + "(254, N'EQ', N'KILNS', N'Furnaces, Heaters')\r\n" +
                Insert + "(255, N'EQ', N'STACKS', N'Furnaces, Heaters')\r\n" +
                Insert + "(260, N'EQ', N'HEAT EXCHANGERS', N'Heat Exchangers')\r\n" +
                Insert + "(261, N'EQ', N'SHELL & TUBE EXCHANGERS', N'Heat Exchangers')\r\n" +
                Insert + "(262, N'EQ', N'REBOILERS', N'Heat Exchangers')\r\n" +
                Insert + "(263, N'EQ', N'DOUBLE PIPE EXCHANGERS', N'Heat Exchangers')\r\n" +
                Insert + "(264, N'EQ', N'AIR COOLERS', N'Heat Exchangers')\r\n" +
                Insert + "(265, N'EQ', N'COOLING TOWERS', N'Heat Exchangers')\r\n" +
                Insert + "(266, N'EQ', N'MISC. HEAT EXCHANGERS', N'Heat Exchangers')\r\n" +
                Insert + "(267, N'EQ', N'PLATE FIN EXCHANGERS', N'Heat Exchangers')\r\n" +
                Insert + "(270, N'EQ', N'LININGS', N'Vessel, Furnace Linings')\r\n" +
                Insert + "(100, N'EQ', N'EQUIPMENT AND SETTING', N'Other Equipment Items')\r\n" +
                Insert + "(103, N'EQ', N'SPECIAL PLANT ITEM', N'Other Equipment Items')\r\n" +
                Insert + "(104, N'EQ', N'SPECIAL EQUIPMENT ITEM', N'Other Equipment Items')\r\n" +
                Insert + "(105, N'EQ', N'MISC. ITEM ALLOWANCE', N'Other Equipment Items')\r\n" +
                Insert + "(106, N'EQ', N'OTHER EQUIPMENT ITEMS', N'Other Equipment Items')\r\n" +
                Insert + "(107, N'EQ', N'WAREHOUSE SPARES', N'Other Equipment Items')\r\n" +
                Insert + "(109, N'EQ', N'EQUIPMENT DEMOLITION', N'Equipment Demolition')\r\n" +
                Insert + "(110, N'EQ', N'PROCESS VESSELS', N'Process Vessels')\r\n" +
                Insert + "(111, N'EQ', N'TRAY TOWERS & TRAYS', N'Process Vessels')\r\n" +
                Insert + "(112, N'EQ', N'PACKED TOWERS & PACKING', N'Process Vessels')\r\n" +
                Insert + "(113, N'EQ', N'VERTICAL VESSELS', N'Process Vessels')\r\n" +
                Insert + "(114, N'EQ', N'HORIZONTAL VESSELS', N'Process Vessels')\r\n" +
                Insert + "(115, N'EQ', N'VACUUM VESSELS', N'Process Vessels')\r\n" +
                Insert + "(116, N'EQ', N'CRYSTALLIZERS', N'Process Vessels')\r\n" +
                Insert + "(117, N'EQ', N'EVAPORATORS', N'Process Vessels')\r\n" +
                Insert + "(120, N'EQ', N'STORAGE VESSELS', N'Storage Vessels')\r\n" +
                Insert + "(121, N'EQ', N'ATMOSPHERIC STORAGE TANK', N'Storage Vessels')\r\n" +
                Insert + "(122, N'EQ', N'PRESSURIZED STORAGE TANK', N'Storage Vessels')\r\n" +
                Insert + "(123, N'EQ', N'SILOS', N'Storage Vessels')\r\n" +
                Insert + "(124, N'EQ', N'BINS AND HOPPERS', N'Storage Vessels')\r\n" +
                Insert + "(125, N'EQ', N'GAS HOLDERS', N'Storage Vessels')\r\n" +
                Insert + "(126, N'EQ', N'STOCK CHESTS', N'Storage Vessels')\r\n" +
                Insert + "(130, N'EQ', N'REACTION,MIXING EQUIP.', N'Reactors, Mixers')\r\n" +
                Insert + "(131, N'EQ', N'REACTORS & AUTOCLAVES', N'Reactors, Mixers')\r\n" +
                Insert + "(132, N'EQ', N'AGITATED VESSELS', N'Reactors, Mixers')\r\n" +
                Insert + "(133, N'EQ', N'BLENDERS', N'Reactors, Mixers')\r\n" +
                Insert + "(134, N'EQ', N'MIXERS', N'Reactors, Mixers')\r\n" +
                Insert + "(150, N'EQ', N'COMPRESSORS & BLOWERS', N'Compressors, Fans, Blowers')\r\n" +
                Insert + "(151, N'EQ', N'CENTRIFUGAL COMPRESSORS', N'Centrifugal Compressors')\r\n" +
                Insert + "(152, N'EQ', N'RECIPROCATING COMPRESSOR', N'Reciprocating Compressors')\r\n" +
                Insert + "(153, N'EQ', N'TURBO-EXPAND. COMPRESSOR', N'Turbo Expanders')\r\n" +
                Insert + "(154, N'EQ', N'FANS AND BLOWERS', N'Fans, Blowers')\r\n" +
                Insert + "(160, N'EQ', N'PUMPS', N'Pumps')\r\n" +
                Insert + "(161, N'EQ', N'CENTRIFUGAL PUMPS', N'Pumps')\r\n" +
                Insert + "(162, N'EQ', N'RECIPROCATING PUMPS', N'Pumps')\r\n" +
                Insert + "(163, N'EQ', N'VACUUM PUMPS', N'Pumps')\r\n" +
                Insert + "(164, N'EQ', N'ROTARY,GEAR PUMPS', N'Pumps')\r\n" +
                Insert + "(165, N'EQ', N'VERTICAL PUMPS', N'Pumps')\r\n" +
                Insert + "(166, N'EQ', N'SUMP & WELL PUMPS', N'Pumps')\r\n" +
                Insert + "(167, N'EQ', N'SLURRY PUMPS', N'Pumps')\r\n" +
                Insert + "(170, N'EQ', N'DRIVERS & GEAR REDUCERS', N'Drivers')\r\n" +
                Insert + "(171, N'EQ', N'ELECTRIC MOTORS', N'Drivers')\r\n" +
                Insert + "(172, N'EQ', N'STEAM TURBINES', N'Drivers')\r\n" +
                Insert + "(173, N'EQ', N'GAS TURBINES', N'Drivers')\r\n" +
                Insert + "(174, N'EQ', N'GAS & DIESEL ENGINES', N'Drivers')\r\n" +
                Insert + "(175, N'EQ', N'GEAR REDUCERS', N'Drivers')\r\n" +
                Insert + "(180, N'EQ', N'SIZE REDUCTION EQUIPMENT', N'Crushers, Mills')\r\n" +
                Insert + "(181, N'EQ', N'CRUSHERS,BREAKERS', N'Crushers, Mills')\r\n" +
                Insert + "(182, N'EQ', N'MILLS', N'Crushers, Mills')\r\n" +
                Insert + "(183, N'EQ', N'PULVERIZERS', N'Crushers, Mills')\r\n" +
                Insert + "(184, N'EQ', N'CUTTERS,FLAKERS', N'Crushers, Mills')\r\n" +
                Insert + "(185, N'EQ', N'STOCK TREATMENT', N'Crushers, Mills')\r\n" +
                Insert + "(190, N'EQ', N'SOLIDS SEPARATION EQUIP.', N'Solids Separation Equipment')\r\n" +
                Go +
                Insert + "(271, N'EQ', N'REFRACTORY LININGS', N'Vessel, Furnace Linings')\r\n" +
                Insert + "(272, N'EQ', N'ACID BRICK LININGS', N'Vessel, Furnace Linings')\r\n" +
                Insert + "(273, N'EQ', N'CAST LININGS', N'Vessel, Furnace Linings')\r\n" +
                Insert + "(274, N'EQ', N'POND LININGS', N'Vessel, Furnace Linings')\r\n" +
                Insert + "(275, N'EQ', N'OTHER LININGS', N'Vessel, Furnace Linings')\r\n" +
                Insert + "(280, N'EQ', N'MISC. PACKAGE UNITS', N'Package Units')\r\n" +
                Insert + "(281, N'EQ', N'REFRIGERATION UNITS', N'Package Units')\r\n" +
                Insert + "(282, N'EQ', N'HVAC EQUIPMENT', N'Package Units')\r\n" +
                Insert + "(283, N'EQ', N'WATER TREATING UNITS', N'Package Units')\r\n" +
                Insert + "(284, N'EQ', N'INSTRUMENT AIR SYSTEMS', N'Package Units')\r\n" +
                Insert + "(285, N'EQ', N'MODULE SETTING', N'Package Units')\r\n" +
                Insert + "(290, N'EQ', N'MISCELLANEOUS EQUIPMENT', N'Miscellaneous Equipment')\r\n" +
                Insert + "(291, N'EQ', N'EJECTORS', N'Miscellaneous Equipment')\r\n" +
                Insert + "(292, N'EQ', N'PROPRIETARY EQUIPMENT', N'Miscellaneous Equipment')\r\n" +
                Insert + "(293, N'EQ', N'FLARES', N'Flares')\r\n" +
                Insert + "(300, N'P', N'PIPING', N'Other Piping Items')\r\n" +
                Insert + "(302, N'P', N'SUBCONTRACT PIPING', N'Other Piping Items')\r\n" +
                Insert + "(303, N'P', N'SPECIAL PLANT PIPING', N'Other Piping Items')\r\n" +
                Insert + "(304, N'P', N'SPECIAL EQUIP. PIPING', N'Other Piping Items')\r\n" +
                Insert + "(305, N'P', N'OTHER EQUIPMENT PIPE', N'Other Piping Items')\r\n" +
                Insert + "(306, N'P', N'PIPING SYSTEM TESTING', N'Other Piping Items')\r\n" +
                Insert + "(307, N'P', N'PREFAB PIPE REWORK', N'Other Piping Items')\r\n" +
                Insert + "(309, N'P', N'PIPING DEMOLITION', N'Piping Demolition')\r\n" +
                Insert + "(310, N'P', N'CARBON STL PIPE/FITTINGS', N'CS Pipe, Fittings')\r\n" +
                Insert + "(311, N'P', N'CS FIELD MATERIAL', N'CS Pipe, Fittings')\r\n" +
                Insert + "(312, N'P', N'CS FIELD SHOP FAB', N'CS Pipe, Fittings')\r\n" +
                Insert + "(313, N'P', N'CS REMOTE SHOP MATERIAL', N'CS Pipe, Fittings')\r\n" +
                Insert + "(314, N'P', N'CS REMOTE SHOP FAB', N'CS Pipe, Fittings')\r\n" +
                Insert + "(315, N'P', N'CS VALVES: FLANGED', N'CS Valves')\r\n" +
                Insert + "(316, N'P', N'CS VALVES: NON-FLANGED', N'CS Valves')\r\n" +
                Insert + "(317, N'P', N'CS PIPE ERECTION', N'CS Pipe, Fittings')\r\n" +
                Insert + "(320, N'P', N'STAINLESS PIPE/FITTINGS', N'SS Pipe, Fittings')\r\n" +
                Insert + "(321, N'P', N'SS FIELD MATERIAL', N'SS Pipe, Fittings')\r\n" +
                Insert + "(322, N'P', N'SS FIELD SHOP FAB', N'SS Pipe, Fittings')\r\n" +
                Insert + "(323, N'P', N'SS REMOTE SHOP MATERIAL', N'SS Pipe, Fittings')\r\n" +
                Insert + "(324, N'P', N'SS REMOTE SHOP FAB', N'SS Pipe, Fittings')\r\n" +
                Insert + "(325, N'P', N'SS VALVES: FLANGED', N'SS Valves')\r\n" +
                Insert + "(326, N'P', N'SS VALVES: NON-FLANGED', N'SS Valves')\r\n" +
                Insert + "(327, N'P', N'SS PIPE ERECTION', N'SS Pipe, Fittings')\r\n" +
                Insert + "(330, N'P', N'MISC.METAL PIPE/FITTINGS', N'Non-ferrous Pipe, Fittings')\r\n" +
                Insert + "(331, N'P', N'MISC.METAL FIELD MATL', N'Non-ferrous Pipe, Fittings')\r\n" +
                Insert + "(332, N'P', N'MISC.METAL FIELDSHOP FAB', N'Non-ferrous Pipe, Fittings')\r\n" +
                Insert + "(333, N'P', N'MISC.METAL RMT SHOP MATL', N'Non-ferrous Pipe, Fittings')\r\n" +
                Insert + "(334, N'P', N'MISC.METAL RMT SHOP FAB', N'Non-ferrous Pipe, Fittings')\r\n" +
                Insert + "(335, N'P', N'MISC.METAL VALVE:FLANGED', N'Non-ferrous Valves')\r\n" +
                Insert + "(336, N'P', N'MISC.METAL VALVE:NOFLANG', N'Non-ferrous Valves')\r\n" +
                Insert + "(337, N'P', N'MISC.METAL PIPE ERECTION', N'Non-ferrous Pipe, Fittings')\r\n" +
                Insert + "(340, N'P', N'LINED PIPE/FITTINGS', N'Lined Pipe, Fittings')\r\n" +
                Insert + "(341, N'P', N'LINED PIPE FIELD MATL', N'Lined Pipe, Fittings')\r\n" +
                Insert + "(342, N'P', N'LINED FIELD SHOP FAB', N'Lined Pipe, Fittings')\r\n" +
                Insert + "(343, N'P', N'LINED REMOTE SHOP MATL', N'Lined Pipe, Fittings')\r\n" +
                Insert + "(344, N'P', N'LINED REMOTE SHOP FAB', N'Lined Pipe, Fittings')\r\n" +
                Insert + "(345, N'P', N'LINED VALVES', N'Lined Valves')\r\n" +
                Insert + "(347, N'P', N'LINED PIPE ERECTION', N'Lined Pipe, Fittings')\r\n" +
                Insert + "(350, N'P', N'NON-METAL PIPE/FITTINGS', N'Non-metallic Pipe, Fittings')\r\n" +
                Insert + "(351, N'P', N'NON-METAL FIELD MATERIAL', N'Non-metallic Pipe, Fittings')\r\n" +
                Insert + "(352, N'P', N'NON-METAL FIELD SHOP FAB', N'Non-metallic Pipe, Fittings')\r\n" +
                Insert + "(353, N'P', N'NON-METAL RMT SHOP MATL', N'Non-metallic Pipe, Fittings')\r\n" +
                Insert + "(354, N'P', N'NON-METAL RMT SHOP FAB', N'Non-metallic Pipe, Fittings')\r\n" +
                Insert + "(355, N'P', N'NON-METAL VALVES', N'Non-metallic Valves')\r\n" +
                Insert + "(357, N'P', N'NON-METAL PIPE ERECTION', N'Non-metallic Pipe, Fittings')\r\n" +
                Insert + "(360, N'P', N'PIPING SPECIALTIES', N'Specialty Piping Items')\r\n" +
                Insert + "(361, N'P', N'TRAPS & VACUUM BREAKERS', N'Specialty Piping Items')\r\n" +
                Insert + "(362, N'P', N'TRACING TUBING & FITTING', N'Specialty Piping Items')\r\n" +
                Insert + "(363, N'P', N'JACKET INTERCONNECTIONS', N'Specialty Piping Items')\r\n" +
                Insert + "(365, N'P', N'HAND CONTROLS', N'Specialty Piping Items')\r\n" +
                Insert + "(366, N'P', N'PIPE HANGERS, SHOES ETC.', N'Specialty Piping Items')\r\n" +
                Insert + "(368, N'P', N'MECHANICAL CONNECTIONS', N'Specialty Piping Items')\r\n" +
                Insert + "(369, N'P', N'FLOW DIVERSION PANELS', N'Specialty Piping Items')\r\n" +
                Insert + "(370, N'P', N'FIREWATER, BURIED PIPE', N'Firewater Piping')\r\n" +
                Insert + "(371, N'P', N'FIREWATER PIPING', N'Firewater Piping')\r\n" +
                Insert + "(372, N'P', N'HYDRANTS,HOSE,NOZZLE,ETC', N'Firewater Piping')\r\n" +
                Insert + "(373, N'P', N'DELUGE SYSTEMS', N'Firewater Piping')\r\n" +
                Insert + "(374, N'P', N'SHOWER, EYEWASH, ETC.', N'Firewater Piping')\r\n" +
                Insert + "(376, N'P', N'BURIED PIPE INSTALLATION', N'Underground Piping')\r\n" +
                Insert + "(377, N'P', N'PIPE TRENCH & BACKFILL', N'Underground Piping')\r\n" +
                Insert + "(378, N'P', N'COAT AND WRAP PIPE', N'Underground Piping')\r\n" +
                Insert + "(380, N'P', N'DUCTWORK/LAUNDERS', N'Ductwork, Launders')\r\n" +
                Insert + "(381, N'P', N'PROCESS DUCTWORK', N'Ductwork, Launders')\r\n" +
                Insert + "(382, N'P', N'HVAC DUCTWORK', N'Ductwork, Launders')\r\n" +
                Insert + "(383, N'P', N'LAUNDERS', N'Ductwork, Launders')\r\n" +
                Insert + "(390, N'P', N'PIPELINES', N'Pipelines')\r\n" +
                Insert + "(391, N'P', N'PIPELINE-MAINLINE PIPE', N'Pipelines')\r\n" +
                Insert + "(392, N'P', N'PIPELINE-VALVES,FITTINGS', N'Pipelines')\r\n" +
                Insert + "(393, N'P', N'PIPELINE-FAB. & INSTALL', N'Pipelines')\r\n" +
                Insert + "(394, N'P', N'PIPELINE-SCRAPER L/R', N'Pipelines')\r\n" +
                Insert + "(395, N'P', N'PIPELINE-DBL JOINT/COAT', N'Pipelines')\r\n" +
                Insert + "(396, N'P', N'PIPELINE-SUPPORTS', N'Pipelines')\r\n" +
                Insert + "(397, N'P', N'PIPELINE-RADIOGRAPH TEST', N'Pipelines')\r\n" +
                Insert + "(398, N'P', N'PIPELINE-MARINE WORK', N'Pipelines')\r\n" +
                Insert + "(399, N'P', N'PIPELINE MISC. PIPING', N'Pipelines')\r\n" +
                Insert + "(400, N'C', N'CIVIL', N'Other Civil Items')\r\n" +
                Insert + "(402, N'C', N'SUBCONTRACT CIVIL', N'Other Civil Items')\r\n" +
                Insert + "(403, N'C', N'SPECIAL PLANT CIVIL', N'Other Civil Items')\r\n" +
                Insert + "(404, N'C', N'SPECIAL EQUIP. CIVIL', N'Other Civil Items')\r\n" +
                Insert + "(405, N'C', N'SCAFFOLDING', N'Other Civil Items')\r\n" +
                Insert + "(409, N'C', N'CIVIL DEMOLITION', N'Civil Demolition')\r\n" +
                Insert + "(410, N'C', N'EARTHWORK', N'Earthwork')\r\n" +
                Insert + "(411, N'C', N'CLEAR SITE', N'Earthwork')\r\n" +
                Insert + "(412, N'C', N'BULK EXCAVATION', N'Earthwork')\r\n" +
                Go +
                Insert + "(413, N'C', N'ROCK EXCAVATION', N'Earthwork')\r\n" +
                Insert + "(414, N'C', N'BLASTING', N'Earthwork')\r\n" +
                Insert + "(415, N'C', N'HAULING & DUMPING', N'Earthwork')\r\n" +
                Insert + "(416, N'C', N'SITE FILL & COMPACT', N'Earthwork')\r\n" +
                Insert + "(417, N'C', N'DEWATERING', N'Earthwork')\r\n" +
                Insert + "(418, N'C', N'STABILIZATION', N'Earthwork')\r\n" +
                Insert + "(419, N'C', N'CONTAINMENT,EMBANKMENTS', N'Earthwork')\r\n" +
                Insert + "(420, N'C', N'ROADS,RAILROADS', N'Roads, Railroads')\r\n" +
                Insert + "(421, N'C', N'GRADE,COMPACT BASE', N'Roads, Railroads')\r\n" +
                Insert + "(422, N'C', N'ROADS', N'Roads, Railroads')\r\n" +
                Insert + "(423, N'C', N'PAVING', N'Roads, Railroads')\r\n" +
                Insert + "(424, N'C', N'RAILROADS', N'Roads, Railroads')\r\n" +
                Insert + "(425, N'C', N'BOARD ROADS', N'Roads, Railroads')\r\n" +
                Insert + "(430, N'C', N'OTHER SITEWORK', N'Sitework')\r\n" +
                Insert + "(431, N'C', N'TEST BORINGS', N'Sitework')\r\n" +
                Insert + "(432, N'C', N'DEMOLITION & RELOCATION', N'Sitework')\r\n" +
                Insert + "(433, N'C', N'LANDSCAPING', N'Sitework')\r\n" +
                Insert + "(434, N'C', N'FENCING', N'Sitework')\r\n" +
                Insert + "(435, N'C', N'RETAINING WALLS', N'Sitework')\r\n" +
                Insert + "(436, N'C', N'PILING', N'Sitework')\r\n" +
                Insert + "(437, N'C', N'SHORING', N'Sitework')\r\n" +
                Insert + "(438, N'C', N'DRILLED WELLS', N'Sitework')\r\n" +
                Insert + "(439, N'C', N'DRAINAGE', N'Sitework')\r\n" +
                Insert + "(440, N'C', N'CONCRETE', N'Concrete')\r\n" +
                Insert + "(441, N'C', N'AGGREGATE', N'Concrete')\r\n" +
                Insert + "(442, N'C', N'CEMENT', N'Concrete')\r\n" +
                Insert + "(443, N'C', N'SAND', N'Concrete')\r\n" +
                Insert + "(444, N'C', N'POURED CONCRETE', N'Concrete')\r\n" +
                Insert + "(445, N'C', N'GROUT', N'Concrete')\r\n" +
                Insert + "(446, N'C', N'CONCRETE POUR AND FINISH', N'Concrete')\r\n" +
                Insert + "(447, N'C', N'EXCAVATION', N'Detail Excavation')\r\n" +
                Insert + "(448, N'C', N'MISCELLANEOUS CONCRETE', N'Concrete')\r\n" +
                Insert + "(449, N'C', N'OTHER EQUIP. CONCRETE', N'Concrete')\r\n" +
                Insert + "(450, N'C', N'REBAR, FORMWORK, ETC.', N'Rebar, Formwork, etc.')\r\n" +
                Insert + "(451, N'C', N'REBAR', N'Rebar, Formwork, etc.')\r\n" +
                Insert + "(452, N'C', N'FOUNDATION ACCESSORIES', N'Rebar, Formwork, etc.')\r\n" +
                Insert + "(453, N'C', N'INSTALL REBAR', N'Rebar, Formwork, etc.')\r\n" +
                Insert + "(454, N'C', N'FORMWORK MATERIALS', N'Rebar, Formwork, etc.')\r\n" +
                Insert + "(455, N'C', N'FIELD FABRICATE FORMWORK', N'Rebar, Formwork, etc.')\r\n" +
                Insert + "(456, N'C', N'INSTALL FORMWORK', N'Rebar, Formwork, etc.')\r\n" +
                Insert + "(457, N'C', N'STRIP & CLEAN FORMWORK', N'Rebar, Formwork, etc.')\r\n" +
                Insert + "(458, N'C', N'BACKFILL', N'Rebar, Formwork, etc.')\r\n" +
                Insert + "(460, N'C', N'PRECAST CONCRETE', N'Precast Concrete')\r\n" +
                Insert + "(461, N'C', N'PRECAST PIPERACK', N'Precast Concrete')\r\n" +
                Insert + "(462, N'C', N'PRECAST BEAMS & COLUMNS', N'Precast Concrete')\r\n" +
                Insert + "(470, N'C', N'BUILDINGS', N'Buildings')\r\n" +
                Insert + "(471, N'C', N'SUBCONTRACT BUILDINGS', N'Buildings')\r\n" +
                Insert + "(472, N'C', N'BLDG STRUCTURE/FINISHES', N'Buildings')\r\n" +
                Insert + "(473, N'C', N'BUILDING FURNISHINGS', N'Buildings')\r\n" +
                Insert + "(474, N'C', N'BUILDING ELECTRICAL', N'Buildings')\r\n" +
                Insert + "(475, N'C', N'BUILDING PLUMBING', N'Buildings')\r\n" +
                Insert + "(476, N'C', N'BUILDING HVAC', N'Buildings')\r\n" +
                Insert + "(480, N'C', N'MISCELLANEOUS CIVIL', N'Miscellaneous Civil Work')\r\n" +
                Insert + "(481, N'C', N'LININGS & COATINGS', N'Miscellaneous Civil Work')\r\n" +
                Insert + "(485, N'C', N'OFFSHORE CIVIL', N'Miscellaneous Civil Work')\r\n" +
                Insert + "(490, N'C', N'PIPELINE CIVIL WORK', N'Pipeline Civil Work')\r\n" +
                Insert + "(491, N'C', N'PIPELINE-ROW & SITE WORK', N'Pipeline Civil Work')\r\n" +
                Insert + "(492, N'C', N'PIPELINE-ROW CROSSINGS', N'Pipeline Civil Work')\r\n" +
                Insert + "(493, N'C', N'PIPELINE-DITCHING', N'Pipeline Civil Work')\r\n" +
                Insert + "(494, N'C', N'PIPELINE-ANCHORS/SUPPORT', N'Pipeline Civil Work')\r\n" +
                Insert + "(499, N'C', N'PIPELINE MISC. CIVIL', N'Pipeline Civil Work')\r\n" +
                Insert + "(500, N'ST', N'STEEL', N'Other Steel Items')\r\n" +
                Insert + "(502, N'ST', N'SUBCONTRACT STEEL', N'Other Steel Items')\r\n" +
                Insert + "(503, N'ST', N'SPECIAL PLANT STEEL', N'Other Steel Items')\r\n" +
                Insert + "(504, N'ST', N'SPECIAL EQUIP. STEEL', N'Other Steel Items')\r\n" +
                Insert + "(509, N'ST', N'STEEL DEMOLITION', N'Steel Demolition')\r\n" +
                Insert + "(510, N'ST', N'EQUIPMENT STEEL', N'Equipment Steel')\r\n" +
                Insert + "(511, N'ST', N'EQUIPMENT SUPPORT STEEL', N'Equipment Steel')\r\n" +
                Insert + "(512, N'ST', N'LADDERS', N'Equipment Steel')\r\n" +
                Insert + "(513, N'ST', N'PLATFORMS', N'Equipment Steel')\r\n" +
                Insert + "(519, N'ST', N'OTHER EQUIPMENT STEEL', N'Equipment Steel')\r\n" +
                Insert + "(520, N'ST', N'STRUCTURAL STEEL', N'Structural Steel')\r\n" +
                Insert + "(521, N'ST', N'STEEL STRUCTURES', N'Structural Steel')\r\n" +
                Insert + "(522, N'ST', N'PIPERACK STEEL', N'Structural Steel')\r\n" +
                Insert + "(523, N'ST', N'PIPE SUPPORTS', N'Structural Steel')\r\n" +
                Insert + "(524, N'ST', N'TUBULAR STEEL', N'Structural Steel')\r\n" +
                Insert + "(530, N'ST', N'OTHER STEEL ITEMS', N'Miscellaneous Steel')\r\n" +
                Insert + "(531, N'ST', N'FLOORING & STAIR TREADS', N'Miscellaneous Steel')\r\n" +
                Insert + "(532, N'ST', N'HANDRAIL AND TOE PLATE', N'Miscellaneous Steel')\r\n" +
                Insert + "(533, N'ST', N'OTHER BLDG/STRUCT STEEL', N'Miscellaneous Steel')\r\n" +
                Insert + "(534, N'ST', N'BUILDING SIDING', N'Miscellaneous Steel')\r\n" +
                Insert + "(535, N'ST', N'MISCELLANEOUS STEEL ITEM', N'Miscellaneous Steel')\r\n" +
                Insert + "(540, N'ST', N'TOWERS AND TRUSSES', N'Towers, Trusses')\r\n" +
                Insert + "(541, N'ST', N'STEEL TOWERS', N'Towers, Trusses')\r\n" +
                Insert + "(542, N'ST', N'STEEL TRUSSES', N'Towers, Trusses')\r\n" +
                Insert + "(550, N'ST', N'STEEL PLATE ITEMS', N'Steel Plate')\r\n" +
                Insert + "(551, N'ST', N'FABRICATED PLATE', N'Steel Plate')\r\n" +
                Insert + "(580, N'ST', N'OFFSHORE STEELWORK', N'Offshore Steel')\r\n" +
                Insert + "(581, N'ST', N'OFFSHORE JACKETS', N'Offshore Steel')\r\n" +
                Insert + "(582, N'ST', N'OFFSHORE TUBULAR STEEL', N'Offshore Steel')\r\n" +
                Insert + "(590, N'ST', N'OTHER STEELWORK', N'Miscellaneous Steel')\r\n" +
                Insert + "(591, N'ST', N'STEEL UNLOAD & HANDLING', N'Steel Unload and Handling')\r\n" +
                Insert + "(592, N'ST', N'THRUST ANCHORS', N'Anchors')\r\n" +
                Insert + "(593, N'ST', N'DEFLECTION ANCHORS', N'Anchors')\r\n" +
                Insert + "(600, N'I', N'INSTRUMENTATION', N'Other Instrumentation Items')\r\n" +
                Insert + "(602, N'I', N'SUBCON. INSTRUMENTATION', N'Other Instrumentation Items')\r\n" +
                Insert + "(603, N'I', N'SPECIAL PLANT INSTRUMENT', N'Other Instrumentation Items')\r\n" +
                Insert + "(604, N'I', N'SPECIAL EQUIP INSTRUMENT', N'Other Instrumentation Items')\r\n" +
                Insert + "(609, N'I', N'INSTRUMENT DEMOLITION', N'Instrumentation Demolition')\r\n" +
                Insert + "(610, N'I', N'FIELD INSTRUMENTATION', N'Field Instrumentation')\r\n" +
                Go +
                Insert + "(611, N'I', N'FLOW INSTRUMENTS', N'Flow Instruments')\r\n" +
                Insert + "(612, N'I', N'LEVEL INSTRUMENTS', N'Level Instruments')\r\n" +
                Insert + "(613, N'I', N'PRESSURE INSTRUMENTS', N'Pressure Instruments')\r\n" +
                Insert + "(614, N'I', N'TEMPERATURE INSTRUMENTS', N'Temperature Instruments')\r\n" +
                Insert + "(615, N'I', N'ANALYZERS', N'Analyzers')\r\n" +
                Insert + "(616, N'I', N'MOTION INSTRUMENTS', N'Motion Instruments')\r\n" +
                Insert + "(617, N'I', N'BURNER INSTRUMENTS', N'Burner Instruments')\r\n" +
                Insert + "(618, N'I', N'ORIFICE PLATES', N'Orifice Plates')\r\n" +
                Insert + "(619, N'I', N'OTHER EQUIPMENT INSTR.', N'Field Instrumentation')\r\n" +
                Insert + "(620, N'I', N'PANELS, PANEL DEVICES', N'Panels and Panel Devices')\r\n" +
                Insert + "(621, N'I', N'CONTROL CENTER PANELS', N'Panels and Panel Devices')\r\n" +
                Insert + "(622, N'I', N'CONTROL CTR CONNECTIONS', N'Panels and Panel Devices')\r\n" +
                Insert + "(623, N'I', N'BACK OF PANEL INSTRUMENT', N'Panels and Panel Devices')\r\n" +
                Insert + "(624, N'I', N'EMERGENCY SHUT-DOWN BOP', N'Panels and Panel Devices')\r\n" +
                Insert + "(625, N'I', N'ALARM SWITCH BOP', N'Panels and Panel Devices')\r\n" +
                Insert + "(627, N'I', N'EQUIP. CONTROL PANEL', N'Panels and Panel Devices')\r\n" +
                Insert + "(628, N'I', N'EQUIP. PANEL DEVICES', N'Panels and Panel Devices')\r\n" +
                Insert + "(629, N'I', N'OTHER PANEL DEVICES', N'Panels and Panel Devices')\r\n" +
                Insert + "(630, N'I', N'INSTRUMENT RUNS', N'Instrument Runs')\r\n" +
                Insert + "(631, N'I', N'AIR SUPPLY PIPING', N'Instrument Runs')\r\n" +
                Insert + "(632, N'I', N'INSTRUMENT PIPING', N'Instrument Runs')\r\n" +
                Insert + "(633, N'I', N'TERMINATIONS', N'Instrument Runs')\r\n" +
                Insert + "(634, N'I', N'PNEUMATIC TUBING', N'Instrument Runs')\r\n" +
                Insert + "(635, N'I', N'PNEUMATIC MULTI-TUBE', N'Instrument Runs')\r\n" +
                Insert + "(636, N'I', N'INSTRUMENT SIGNAL WIRING', N'Instrument Runs')\r\n" +
                Insert + "(637, N'I', N'MULTI-COND. INSTR. WIRE', N'Instrument Runs')\r\n" +
                Insert + "(638, N'I', N'T/C EXTENSION WIRING', N'Instrument Runs')\r\n" +
                Insert + "(639, N'I', N'T/C MULTI-COND. WIRING', N'Instrument Runs')\r\n" +
                Insert + "(640, N'I', N'INSTR. SUPPORT & ENCL.', N'Instrument Supports, Junction Boxes')\r\n" +
                Insert + "(641, N'I', N'TRAYS & SUPPORT', N'Instrument Supports, Junction Boxes')\r\n" +
                Insert + "(642, N'I', N'CONDUIT & FITTINGS', N'Instrument Supports, Junction Boxes')\r\n" +
                Insert + "(644, N'I', N'INSTRUMENT HOUSING', N'Instrument Supports, Junction Boxes')\r\n" +
                Insert + "(645, N'I', N'PNEU. JUNCTION BOXES', N'Instrument Supports, Junction Boxes')\r\n" +
                Insert + "(646, N'I', N'ELEC. JUNCTION BOXES', N'Instrument Supports, Junction Boxes')\r\n" +
                Insert + "(647, N'I', N'T/C   JUNCTION BOXES', N'Instrument Supports, Junction Boxes')\r\n" +
                Insert + "(648, N'I', N'MULTIPLEX JUNCTION BOXES', N'Instrument Supports, Junction Boxes')\r\n" +
                Insert + "(649, N'I', N'OTHER SUPPORTS', N'Instrument Supports, Junction Boxes')\r\n" +
                Insert + "(650, N'I', N'INSTRUMENT ELECTRICAL', N'Instrument Electrical')\r\n" +
                Insert + "(651, N'I', N'WIRE/CABLE ETC.', N'Instrument Electrical')\r\n" +
                Insert + "(653, N'I', N'SOLENOIDS', N'Instrument Electrical')\r\n" +
                Insert + "(659, N'I', N'OTHER INSTR. ELECTRICAL', N'Instrument Electrical')\r\n" +
                Insert + "(660, N'I', N'COMPUTER CONTROL', N'Computer Control')\r\n" +
                Insert + "(661, N'I', N'CONTROLLER INTERFACES', N'Computer Control')\r\n" +
                Insert + "(662, N'I', N'INDIC./RECORD INTERFACES', N'Computer Control')\r\n" +
                Insert + "(663, N'I', N'T/C INTERFACES', N'Computer Control')\r\n" +
                Insert + "(664, N'I', N'OPERATOR STATIONS', N'Computer Control')\r\n" +
                Insert + "(665, N'I', N'CABLE/DATA HIGHWAYS', N'Computer Control')\r\n" +
                Insert + "(666, N'I', N'BARRIERS & TRANSDUCERS', N'Computer Control')\r\n" +
                Insert + "(667, N'I', N'PROGRAMMABLE CONTROLLERS', N'Computer Control')\r\n" +
                Insert + "(669, N'I', N'OTHER COMPUTER CONTROL', N'Computer Control')\r\n" +
                Insert + "(670, N'I', N'MISC. INSTRUMENTATION', N'Miscellaneous Instrumentation')\r\n" +
                Insert + "(671, N'I', N'Q.C. EQUIPMENT', N'Miscellaneous Instrumentation')\r\n" +
                Insert + "(680, N'I', N'FINAL CONTROL ELEMENTS', N'Control Valves')\r\n" +
                Insert + "(681, N'I', N'CONTROL VALVES', N'Control Valves')\r\n" +
                Insert + "(682, N'I', N'SAFETY VALVES', N'Control Valves')\r\n" +
                Insert + "(683, N'I', N'RUPTURE DISCS', N'Control Valves')\r\n" +
                Insert + "(684, N'I', N'MOTOR OPERATED VALVES', N'Control Valves')\r\n" +
                Insert + "(685, N'I', N'REGULATING VALVES', N'Control Valves')\r\n" +
                Insert + "(686, N'I', N'DIVERTER VALVES', N'Control Valves')\r\n" +
                Insert + "(690, N'I', N'OTHER INSTRUMENT WORK', N'Miscellaneous Instrumentation')\r\n" +
                Insert + "(691, N'I', N'INSTRUMENT TESTING', N'Instrument Testing')\r\n" +
                Insert + "(700, N'E', N'ELECTRICAL', N'Other Electrical Items')\r\n" +
                Insert + "(702, N'E', N'SUBCONTRACT ELECTRICAL', N'Other Electrical Items')\r\n" +
                Insert + "(703, N'E', N'SPECIAL PLANT ELECTRICAL', N'Other Electrical Items')\r\n" +
                Insert + "(704, N'E', N'SPECIAL EQUIP ELECTRICAL', N'Other Electrical Items')\r\n" +
                Insert + "(709, N'E', N'ELECTRICAL DEMOLITION', N'Electrical Demolition')\r\n" +
                Insert + "(710, N'E', N'WIRE, CABLE, ETC.', N'Electrical Cables')\r\n" +
                Insert + "(711, N'E', N'WIRE/CABLE - LV', N'Electrical Cables')\r\n" +
                Insert + "(712, N'E', N'WIRE/CABLE - HV', N'Electrical Cables')\r\n" +
                Insert + "(713, N'E', N'PILOT LIGHT', N'Electrical Cables')\r\n" +
                Insert + "(714, N'E', N'PUSH BUTTON STATION', N'Electrical Cables')\r\n" +
                Insert + "(715, N'E', N'TERMINATORS/CONNECTORS', N'Electrical Terminations, Connectors')\r\n" +
                Insert + "(716, N'E', N'JUNCTION BOXES', N'Electrical Junction Boxes')\r\n" +
                Insert + "(717, N'E', N'WIRE/CABLE - MV', N'Electrical Cables')\r\n" +
                Insert + "(718, N'E', N'WIRE/CABLE - CV', N'Electrical Cables')\r\n" +
                Insert + "(719, N'E', N'OTHER EQUIPMENT WIRING', N'Electrical Cables')\r\n" +
                Insert + "(720, N'E', N'CONDUIT, TRAYS, ETC.', N'Electrical Conduit, Trays')\r\n" +
                Insert + "(721, N'E', N'CONDUIT', N'Electrical Conduit, Trays')\r\n" +
                Insert + "(722, N'E', N'CONDUIT FITTINGS', N'Electrical Conduit, Trays')\r\n" +
                Insert + "(723, N'E', N'CABLE TRAYS', N'Electrical Conduit, Trays')\r\n" +
                Insert + "(730, N'E', N'OTHER ELEC. EQUIPMENT', N'Miscellaneous Electrical')\r\n" +
                Insert + "(731, N'E', N'VARIABLE FREQUENCY DRIVE', N'Miscellaneous Electrical')\r\n" +
                Insert + "(732, N'E', N'CAPACITORS', N'Miscellaneous Electrical')\r\n" +
                Insert + "(733, N'E', N'MOTOR CONTROL CENTER-LV', N'Motor Control Center')\r\n" +
                Insert + "(734, N'E', N'TRANSFORMERS - MV', N'Transformers, Switchgear')\r\n" +
                Insert + "(735, N'E', N'TRANSFORMERS - LV', N'Transformers, Switchgear')\r\n" +
                Insert + "(736, N'E', N'SWITCHGEAR - MV', N'Transformers, Switchgear')\r\n" +
                Insert + "(737, N'E', N'SWITCHGEAR - LV', N'Transformers, Switchgear')\r\n" +
                Insert + "(738, N'E', N'BUS DUCT - LV', N'Transformers, Switchgear')\r\n" +
                Insert + "(739, N'E', N'DISCONNECT SWITCH', N'Transformers, Switchgear')\r\n" +
                Insert + "(740, N'E', N'MAJOR ELEC. EQUIPMENT', N'Transformers, Switchgear')\r\n" +
                Insert + "(741, N'E', N'TRANSFORMERS - HV', N'Transformers, Switchgear')\r\n" +
                Insert + "(742, N'E', N'SWITCHGEAR - HV', N'Transformers, Switchgear')\r\n" +
                Insert + "(743, N'E', N'MCC EQUIPPED SPACE', N'Motor Control Center')\r\n" +
                Insert + "(744, N'E', N'MOTOR CONTROL CENTER-MV', N'Motor Control Center')\r\n" +
                Insert + "(745, N'E', N'BUS DUCT - MV/HV', N'Transformers, Switchgear')\r\n" +
                Insert + "(746, N'E', N'TRANSMISSION LINES', N'Transmission Lines')\r\n" +
                Insert + "(747, N'E', N'SUBSTATION STEEL', N'Transformers, Switchgear')\r\n" +
                Insert + "(748, N'E', N'SWITCHRACK', N'Transformers, Switchgear')\r\n" +
                Insert + "(749, N'E', N'RECTIFIERS', N'Miscellaneous Electrical')\r\n" +
                Go +
                Insert + "(750, N'E', N'BLDG/AREA ELECTRICAL', N'Building/Area Electrical')\r\n" +
                Insert + "(751, N'E', N'BLDG/AREA LIGHTING', N'Building/Area Electrical')\r\n" +
                Insert + "(752, N'E', N'LIGHTING FIXTURES', N'Lighting')\r\n" +
                Insert + "(753, N'E', N'RECEPTACLES/SWITCHES', N'Building/Area Electrical')\r\n" +
                Insert + "(754, N'E', N'HVAC ELECTRICAL', N'Building/Area Electrical')\r\n" +
                Insert + "(755, N'E', N'MISC. SMALL TRANSFORMERS', N'Building/Area Electrical')\r\n" +
                Insert + "(756, N'E', N'PANELBOARDS', N'Lighting')\r\n" +
                Insert + "(757, N'E', N'WIRE/CABLE - LIGHTING', N'Building/Area Electrical')\r\n" +
                Insert + "(758, N'E', N'EQUIPMENT CABINETS', N'Building/Area Electrical')\r\n" +
                Insert + "(760, N'E', N'BURIED CABLE', N'Buried Electrical Cable')\r\n" +
                Insert + "(761, N'E', N'ELECTRICAL TRENCHING', N'Buried Electrical Cable')\r\n" +
                Insert + "(762, N'E', N'UNDERGROUND CABLE DUCT', N'Buried Electrical Cable')\r\n" +
                Insert + "(770, N'E', N'GROUNDING, CATH. PROTEC.', N'Grounding, Cathodic Protection')\r\n" +
                Insert + "(771, N'E', N'GROUNDING SYSTEMS', N'Grounding, Cathodic Protection')\r\n" +
                Insert + "(772, N'E', N'CATHODIC PROTECTION', N'Grounding, Cathodic Protection')\r\n" +
                Insert + "(780, N'E', N'COMMUNICATION,ALARMS,ETC', N'Communication and Alarm Systems')\r\n" +
                Insert + "(781, N'E', N'TELEPHONE SYSTEM', N'Communication and Alarm Systems')\r\n" +
                Insert + "(782, N'E', N'PUBLIC ADDRESS GEN.ALARM', N'Communication and Alarm Systems')\r\n" +
                Insert + "(783, N'E', N'INTRUSION DET. SYSTEM', N'Communication and Alarm Systems')\r\n" +
                Insert + "(784, N'E', N'ACCESS CONTROL SYSTEM', N'Communication and Alarm Systems')\r\n" +
                Insert + "(785, N'E', N'CLOSED CIRCUIT TV', N'Communication and Alarm Systems')\r\n" +
                Insert + "(786, N'E', N'RADIO SYSTEM', N'Communication and Alarm Systems')\r\n" +
                Insert + "(787, N'E', N'AREA NETWORK SYSTEM', N'Communication and Alarm Systems')\r\n" +
                Insert + "(788, N'E', N'METEOROLOGICAL SYSTEM', N'Communication and Alarm Systems')\r\n" +
                Insert + "(790, N'E', N'OTHER ELECTRICAL', N'Miscellaneous Electrical')\r\n" +
                Insert + "(791, N'E', N'ELECTRICAL CIRCUIT TSTNG', N'Miscellaneous Electrical')\r\n" +
                Insert + "(792, N'E', N'ELECTRICAL TRACING', N'Miscellaneous Electrical')\r\n" +
                Insert + "(794, N'E', N'SOLAR PANELS', N'Miscellaneous Electrical')\r\n" +
                Insert + "(795, N'E', N'BATTERY PACKS', N'Miscellaneous Electrical')\r\n" +
                Insert + "(796, N'E', N'UPS', N'Emergency Power Supply')\r\n" +
                Insert + "(797, N'E', N'EMERGENCY GENERATOR', N'Emergency Power Supply')\r\n" +
                Insert + "(800, N'IN', N'INSULATION, FIREPROOFING', N'Other Insulation Items')\r\n" +
                Insert + "(802, N'IN', N'SUBCONTRACT INSULATION', N'Other Insulation Items')\r\n" +
                Insert + "(803, N'IN', N'SPECIAL PLANT INSULATION', N'Other Insulation Items')\r\n" +
                Insert + "(804, N'IN', N'SPECIAL EQUIP INSULATION', N'Other Insulation Items')\r\n" +
                Insert + "(809, N'IN', N'INSULATION DEMOLITION', N'Insulation Demolition')\r\n" +
                Insert + "(810, N'IN', N'INSULATION', N'Equipment, Pipe Insulation')\r\n" +
                Insert + "(811, N'IN', N'PIPE INSULATION', N'Equipment, Pipe Insulation')\r\n" +
                Insert + "(812, N'IN', N'EQUIP INSULATION', N'Equipment, Pipe Insulation')\r\n" +
                Insert + "(813, N'IN', N'MODULE INSULATION SHOP', N'Module Equipment, Pipe Insulation')\r\n" +
                Insert + "(814, N'IN', N'MODULE INSULATION FIELD', N'Module Equipment, Pipe Insulation')\r\n" +
                Insert + "(815, N'IN', N'PERSONNEL PROTECTION', N'Equipment, Pipe Insulation')\r\n" +
                Insert + "(819, N'IN', N'OTHER EQUIP. INSULATION', N'Equipment, Pipe Insulation')\r\n" +
                Insert + "(820, N'IN', N'FIREPROOFING', N'Fireproofing')\r\n" +
                Insert + "(821, N'IN', N'STRUCTURAL FIREPROOFING', N'Fireproofing')\r\n" +
                Insert + "(822, N'IN', N'EQUIPMENT FIREPROOFING', N'Fireproofing')\r\n" +
                Insert + "(823, N'IN', N'CABLE TRAY FIREPROOFING', N'Fireproofing')\r\n" +
                Insert + "(830, N'IN', N'SPECIAL COATINGS', N'Fireproofing')\r\n" +
                Insert + "(831, N'IN', N'ACID TILE PAVING', N'Fireproofing')\r\n" +
                Insert + "(900, N'PT', N'PAINT', N'Other Paint Items')\r\n" +
                Insert + "(902, N'PT', N'SUBCONTRACT PAINT', N'Other Paint Items')\r\n" +
                Insert + "(903, N'PT', N'SPECIAL PLANT PAINT', N'Other Paint Items')\r\n" +
                Insert + "(904, N'PT', N'SPECIAL EQUIP PAINT', N'Other Paint Items')\r\n" +
                Insert + "(909, N'PT', N'PAINT DEMOLITION', N'Paint Demolition')\r\n" +
                Insert + "(910, N'PT', N'PAINTING', N'Paint Equipment, Piping, Structures')\r\n" +
                Insert + "(911, N'PT', N'PAINT - EQUIPMENT', N'Paint Equipment, Piping, Structures')\r\n" +
                Insert + "(912, N'PT', N'PAINT - PIPING', N'Paint Equipment, Piping, Structures')\r\n" +
                Insert + "(913, N'PT', N'PAINT - STRUCTURES', N'Paint Equipment, Piping, Structures')\r\n" +
                Insert + "(914, N'PT', N'PAINT MODULE EQUIPMENT', N'Paint Module Equip., Piping, Structure')\r\n" +
                Insert + "(915, N'PT', N'PAINT MODULE PIPING', N'Paint Module Equip., Piping, Structure')\r\n" +
                Insert + "(916, N'PT', N'PAINT MODULE STRUCTURES', N'Paint Module Equip., Piping, Structure')\r\n" +
                Insert + "(918, N'PT', N'OTHER COATINGS', N'Paint Equipment, Piping, Structures')\r\n" +
                Insert + "(919, N'PT', N'OTHER EQUIPMENT PAINT', N'Paint Equipment, Piping, Structures')\r\n" +
                Insert + "(920, N'PT', N'SURFACE PREPARATION', N'Surface Preparation')\r\n" +
                Insert + "(921, N'PT', N'SURFACE PREP - EQUIPMENT', N'Surface Preparation')\r\n" +
                Insert + "(922, N'PT', N'SURFACE PREP - PIPING', N'Surface Preparation')\r\n" +
                Insert + "(923, N'PT', N'SURFACE PREP - STEEL', N'Surface Preparation')\r\n" +
                "                ";

            // The finished string runs from the SET options, through the CREATE TABLE in its own
            // batch, to the last insert for 923, and ends with trailing spaces rather than a final
            // GO. The CREATE TABLE is separated from the first insert by a GO, so the table
            // definition sits in an earlier batch than any row. This call is the method's only
            // effect, and the method does nothing after it returns.
            db.CreateTableAndInsertValues(sql, connection);
        }
    }
}
