namespace ResultsDb
{
    /// <summary>
    /// Writes an evaluation's results into a project scenario's reports database.
    /// </summary>
    public class ResultsDbWriter : ResultsDb
    {
        /// <summary>
        /// Connects to the scenario's database and, when it is there, opens the tables named, or all of them.
        /// </summary>
        public ResultsDbWriter(string projectName, string scenarioName, params string[] tableNames)
        {
            if (!CreateConnection(projectName, scenarioName))
            {
                // When CreateConnection gives false, no tables are opened, and the constructor
                // returns without throwing.
                return;
            }

            if (tableNames.Length == 0)
            {
                CreateTablesDictionary();
            }
            else
            {
                CreateTablesDictionary(tableNames);
            }
        }
    }
}
