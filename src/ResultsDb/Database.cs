using System;
using System.Data.Common;
using DatabaseCommon;

namespace ResultsDb
{
    /// <summary>
    /// The scenario's reports database that ResultsDb writes into.
    /// </summary>
    internal class Database
    {
        private readonly bool _createIfMissing;

        public DBCommon DbCommon { get; private set; }

        public Database(string projectName, string scenarioName, bool createIfMissing)
        {
            DbCommon = new DBCommon(projectName, scenarioName);
            _createIfMissing = createIfMissing;
        }

        /// <summary>
        /// True when the scenario's reports database is there to write to; builds it first when asked to.
        /// </summary>
        public bool Connect()
        {
            // CreateDatabase runs before the check, so a database it has just built counts as
            // connected.
            if (_createIfMissing)
            {
                DbCommon.CreateDatabase();
            }
            // Only 1 counts as existing; any other result from CheckDBExists gives false.
            return DbCommon.CheckDBExists() == 1;
        }

        public void DetachDatabase()
        {
            DbCommon.DetachDatabase();
        }

        /// <summary>
        /// Runs a statement on the scenario's database; parameters are Db's name, value pairs.
        /// </summary>
        public bool RunQuery(string query, string[] parameters)
        {
            // Each call opens its own connection, so the tasks of several tables can run
            // statements at the same time.
            Db db = new Db();
            db.connectionString = DbCommon.CreateConnectionString();
            try
            {
                using (DbConnection connection = db.CreateConnection())
                {
                    // Null parameters run the statement with none.
                    using (DbCommand command = db.CreateCommand(query, connection, parameters ?? new string[0]))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, while connecting or running, gives false instead of throwing.
                // DbTable.Write turns that false into an exception.
                return false;
            }
            return true;
        }
    }
}
