using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ResultsDb
{
    /// <summary>
    /// One project table: buffers the rows given to it and writes them in one go.
    /// </summary>
    internal class DbTable
    {
        // SQL Server takes at most 2100 parameters and 1000 rows in one INSERT
        private const int MaxParameters = 2000;
        private const int MaxRows = 1000;

        private readonly string _tableName;
        private readonly Database _database;
        private readonly List<Task> _tasks;
        private readonly string[] _columns;
        private List<object[]> _rows = new List<object[]>();

        public DbTable(string tableName, Database database, List<Task> tasks, string[] columns)
        {
            _tableName = tableName;
            _database = database;
            _tasks = tasks;
            _columns = columns;
        }

        public int RowCount
        {
            get { return _rows.Count; }
        }

        public void AddData(object[] data)
        {
            _rows.Add(data);
        }

        /// <summary>
        /// Writes the buffered rows into the table as a Task that AwaitTasks waits for, and empties the buffer.
        /// </summary>
        public void ProcessBatch()
        {
            // The buffer is swapped before the task starts. Rows added afterwards go to a new
            // list, and the list the task reads is never changed under it.
            List<object[]> rows = _rows;
            _rows = new List<object[]>();
            _tasks.Add(Task.Run(() => Write(rows)));
        }

        private void Write(List<object[]> rows)
        {
            // Strings are the only values that become parameters, so capping the row's column
            // count at 2000 keeps an INSERT within the parameter limit. For example, 31 columns
            // gives min(1000, 64) = 64 rows, 2 columns gives 1000 rows, and more than 2000 columns
            // still gives 1 row.
            int rowsPerInsert = Math.Max(1, Math.Min(MaxRows, MaxParameters / _columns.Length));
            string insert = string.Format("INSERT INTO [{0}] ([{1}]) VALUES ", _tableName, string.Join("], [", _columns));

            for (int first = 0; first < rows.Count; first += rowsPerInsert)
            {
                var parameters = new List<string>();
                IEnumerable<string> values = rows.Skip(first).Take(rowsPerInsert).Select(row =>
                    "(" + string.Join(", ", _columns.Select((column, i) => Value(i < row.Length ? row[i] : null, parameters))) + ")");
                // Each chunk is a separate statement. When one fails, the chunks before it stay
                // written, and the exception surfaces from the Task.
                if (!_database.RunQuery(insert + string.Join(", ", values), parameters.ToArray()))
                {
                    throw new InvalidOperationException("Unable to write the rows of " + _tableName);
                }
            }
        }

        /// <summary>
        /// A value as the INSERT holds it: NULL (for an empty string too, as Db passes it), a number, or a parameter for a string.
        /// </summary>
        private static string Value(object value, List<string> parameters)
        {
            if (value == null || string.Empty.Equals(value))
            {
                return "NULL";
            }
            if (value is string)
            {
                // Each string adds two entries, a name and a value, so count / 2 numbers the
                // parameters @p0, @p1, @p2 in turn.
                string name = "@p" + parameters.Count / 2;
                parameters.Add(name);
                parameters.Add((string)value);
                return name;
            }
            if (value is double)
            {
                // "R" with the invariant culture gives a value that reads back as the same double,
                // and always uses '.' as the decimal point whatever the machine's locale.
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
