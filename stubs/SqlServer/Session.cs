// Part of the stand-in for Microsoft SQL Server (see Program.cs): one client connection, its login, its
// current database, and the statements that it runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public partial class Session
    {
        readonly Server _server;
        readonly TcpClient _client;
        readonly int _spid;
        string _hostName = string.Empty;
        string _loginDatabase = "master";
        string _database = "master";
        Dictionary<string, object> _parameters;
        string _declaration;
        SqliteConnection _sqlite;
        bool _transaction;
        TdsResponse _response;
        byte _doneToken;

        public Session(Server server, TcpClient client, int spid)
        {
            _server = server;
            _client = client;
            _spid = spid;
        }

        public void Run()
        {
            try
            {
                var stream = new TdsStream(_client.GetStream());
                TdsMessage message;
                while ((message = stream.Read()) != null)
                {
                    _response = new TdsResponse();
                    // A connection reset here only restores the login's database; SQL Server's
                    // reset also drops the session's temporary tables and restores its SET
                    // options.
                    if (message.Reset && _database != _loginDatabase)
                    {
                        _response.EnvChange(1, _loginDatabase, _database);
                        _database = _loginDatabase;
                    }
                    switch (message.Type)
                    {
                        case 0x12:
                            stream.Write(4, TdsResponse.PreLogin());
                            continue;
                        case 0x10:
                            Login(message.Data);
                            break;
                        case 0x01:
                            Batch(Encoding.Unicode.GetString(message.Data, HeadersLength(message.Data), message.Data.Length - HeadersLength(message.Data)), null);
                            break;
                        case 0x03:
                            Rpc(message.Data);
                            break;
                        case 0x06:
                            _response.Done(0xFD, 0x20, 0);
                            break;
                        default:
                            _response.Done(0xFD, 0, 0);
                            break;
                    }
                    stream.Write(4, _response.ToArray());
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                CloseSqlite();
                _client.Close();
            }
        }

        static int HeadersLength(byte[] data)
        {
            return data.Length >= 4 ? BitConverter.ToInt32(data, 0) : 0;
        }

        static string LoginString(byte[] data, int at)
        {
            int offset = BitConverter.ToUInt16(data, at), length = BitConverter.ToUInt16(data, at + 2);
            return Encoding.Unicode.GetString(data, offset, 2 * length);
        }

        void Login(byte[] data)
        {
            // Only the host name and the database are read from the login record; the user name
            // and password are never checked, where SQL Server rejects a bad login.
            _hostName = LoginString(data, 36);
            string database = LoginString(data, 68);
            if (database.Length > 0 && !database.Equals("master", StringComparison.OrdinalIgnoreCase))
            {
                var entry = _server.Find(database);
                if (entry == null || !entry.Online)
                {
                    _response.Error(entry == null ? 4060 : 942, 1, 11, entry == null
                        ? $"Cannot open database \"{database}\" requested by the login. The login failed."
                        : $"Database '{entry.Name}' cannot be opened because it is offline.", _server.MachineName);
                    _response.Done(0xFD, TdsResponse.DoneError, 0);
                    return;
                }
                _loginDatabase = _database = entry.Name;
            }
            _response.EnvChange(1, _database, "master");
            _response.EnvChangeBytes(7, TdsResponse.Collation);
            _response.LoginAck("Microsoft SQL Server", 12);
            _response.Done(0xFD, 0, 0);
        }

        void Rpc(byte[] data)
        {
            var reader = new RpcReader(data, HeadersLength(data));
            var parameters = reader.ReadCall();
            string statement = parameters.Count > 0 ? parameters[0].Value as string : null;
            _declaration = "(" + (parameters.Count > 1 ? parameters[1].Value : null) + ")" + statement;
            var named = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var parameter in parameters.Skip(2)) named[parameter.Key] = parameter.Value;
            Batch(statement ?? string.Empty, named);
        }

        void Batch(string text, Dictionary<string, object> parameters)
        {
            _parameters = parameters;
            _doneToken = (byte)(parameters == null ? 0xFD : 0xFF);
            try
            {
                foreach (var statement in TSql.Split(TSql.Tokenize(text))) Statement(statement);
            }
            finally
            {
                CloseSqlite();
            }
            if (parameters == null)
            {
                _response.Done(0xFD, 0, 0);
            }
            else
            {
                _response.ReturnStatus(0);
                _response.Done(0xFE, 0, 0);
            }
        }

        void Statement(List<Token> statement)
        {
            try
            {
                Token first = statement[0];
                if (first.Is("IF"))
                {
                    If(statement);
                    return;
                }
                if (first.Is("BEGIN"))
                {
                    foreach (var inner in TSql.Split(statement.GetRange(1, statement.Count - 2))) Statement(inner);
                    return;
                }
                string second = statement.Count > 1 ? statement[1].Text.ToUpperInvariant() : string.Empty;
                switch (first.Text.ToUpperInvariant() + " " + (second == "DATABASE" ? second : string.Empty))
                {
                    case "USE ":
                        Use(Name(statement, 1));
                        break;
                    case "CREATE DATABASE":
                        CloseSqlite();
                        CreateDatabase(statement);
                        break;
                    case "ALTER DATABASE":
                        CloseSqlite();
                        AlterDatabase(statement);
                        break;
                    case "DROP DATABASE":
                        CloseSqlite();
                        DropDatabase(Name(statement, 2));
                        break;
                    case "BACKUP DATABASE":
                        CloseSqlite();
                        Backup(statement);
                        break;
                    case "RESTORE DATABASE":
                        CloseSqlite();
                        Restore(statement);
                        break;
                    case "EXEC ":
                    case "EXECUTE ":
                        CloseSqlite();
                        Exec(statement);
                        break;
                    default:
                        Sqlite(statement);
                        return;
                }
                _response.Done(_doneToken, TdsResponse.DoneMore, 0);
            }
            catch (SqlError error)
            {
                Error(error);
            }
            catch (Exception error)
            {
                // Any other failure, SQLite's included, comes back as error 50000 with the
                // message's last line, not the number SQL Server would raise.
                Error(new SqlError(50000, error.Message.Split('\n').Last().Trim()));
            }
        }

        void Error(SqlError error)
        {
            for (var e = error; e != null; e = e.Next) _response.Error(e.Number, 1, e.Severity, e.Message, _server.MachineName);
            _response.Done(_doneToken, TdsResponse.DoneMore | TdsResponse.DoneError, 0);
        }

        string Name(List<Token> statement, int index)
        {
            if (index >= statement.Count) throw new SqlError(102, "Incorrect syntax near the end of the statement.");
            return Value(statement[index]);
        }

        object Parameter(string name)
        {
            object value;
            if (_parameters == null || !_parameters.TryGetValue(name, out value))
            {
                throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
            }
            if (value == RpcReader.Default)
            {
                throw new SqlError(8178, $"The parameterized query '{_declaration}' expects the parameter '{name}', which was not supplied.");
            }
            return value;
        }

        void Use(string name)
        {
            CloseSqlite();
            // Checks only that the database exists, so an offline database is accepted until a
            // statement opens it; SQL Server refuses it at once with error 942.
            string database = name.Equals("master", StringComparison.OrdinalIgnoreCase) ? "master" : _server.Get(name).Name;
            _response.EnvChange(1, database, _database);
            _database = database;
        }

        void If(List<Token> statement)
        {
            int body = TSql.IfBody(statement, 0);
            string condition = TSql.ToSqlite(statement.GetRange(1, body - 1), Resolve);
            object value;
            using (var command = new SqliteCommand($"SELECT CASE WHEN {condition} THEN 1 ELSE 0 END", OpenSqlite()))
            {
                value = command.ExecuteScalar();
            }
            if (Convert.ToInt64(value) == 1)
            {
                Statement(statement.GetRange(body, statement.Count - body));
            }
            else
            {
                _response.Done(_doneToken, TdsResponse.DoneMore, 0);
            }
        }

        // -- the server's own functions and views, as literals ----------------------------------------------

        Tuple<string, int> Resolve(string word, List<Token> statement, int i)
        {
            Token next = i + 1 < statement.Count ? statement[i + 1] : null;
            if (word.Equals("@@SPID", StringComparison.OrdinalIgnoreCase)) return Tuple.Create(_spid.ToString(), i);
            if (next == null) return null;
            if (next.IsSymbol(".") && word.Equals("sys", StringComparison.OrdinalIgnoreCase) && i + 2 < statement.Count)
            {
                string view = statement[i + 2].Text.ToLowerInvariant();
                if (view == "master_files") return Tuple.Create(MasterFiles(), i + 2);
                if (view == "dm_exec_connections") return Tuple.Create($"(SELECT {_server.Port} AS local_tcp_port, {_spid} AS session_id)", i + 2);
                return null;
            }
            if (!next.IsSymbol("(")) return null;
            int close = TSql.Closing(statement, i + 1);
            Token argument = close == i + 3 ? statement[i + 2] : null;
            string text = argument == null ? null : Value(argument);
            switch (word.ToUpperInvariant())
            {
                case "HOST_NAME":
                    return Tuple.Create(Literal(_hostName), close);
                case "FULLTEXTSERVICEPROPERTY":
                    // Always 0 here, for every property; SQL Server reports the property's actual
                    // value.
                    return Tuple.Create("0", close);
                case "DB_ID":
                    var entry = text == null ? null : _server.Find(text);
                    // Only master has a fixed id here. Tempdb, model and msdb give NULL unless
                    // attached, and so does DB_ID() with no argument, where SQL Server gives 2, 3,
                    // 4 and the current database's id.
                    string id = "master".Equals(text, StringComparison.OrdinalIgnoreCase) ? "1" : entry == null ? "NULL" : entry.Id.ToString();
                    return Tuple.Create(id, close);
                case "SERVERPROPERTY":
                    switch ((text ?? string.Empty).ToUpperInvariant())
                    {
                        case "MACHINENAME": return Tuple.Create(Literal(_server.MachineName), close);
                        case "INSTANCEDEFAULTDATAPATH":
                        case "INSTANCEDEFAULTLOGPATH": return Tuple.Create(Literal(_server.DataFolder), close);
                        // Every other property gives NULL here; SQL Server has values for many
                        // more, such as ProductVersion.
                        default: return Tuple.Create("NULL", close);
                    }
            }
            return null;
        }

        static string Literal(string value)
        {
            return new Token(TokenKind.String, value).ToSqlite();
        }

        string MasterFiles()
        {
            // This sys.master_files has only database_id, file_id, type and physical_name, and no
            // rows for master.
            return "(SELECT NULL AS database_id, NULL AS file_id, NULL AS type, NULL AS physical_name WHERE 0" + string.Concat(_server.Databases().Select(d =>
                $" UNION ALL SELECT {d.Id}, 1, 0, {Literal(d.DataFile)} UNION ALL SELECT {d.Id}, 2, 1, {Literal(d.LogFile)}")) + ")";
        }

        // -- statements on tables, run by SQLite ----------------------------------------------------------------

        SqliteConnection OpenSqlite()
        {
            if (_sqlite != null) return _sqlite;
            if (_database == "master")
            {
                // Master is an empty in-memory SQLite database, so anything created in it is gone
                // when this connection closes, at the latest at the batch's end; SQL Server keeps
                // master on disk.
                _sqlite = new SqliteConnection("Data Source=:memory:;Version=3");
                _sqlite.Open();
                return _sqlite;
            }
            var entry = _server.Open(_database);
            _sqlite = new SqliteConnection(Server.ConnectionString(entry.DataFile) + ";FailIfMissing=True");
            _sqlite.Open();
            // With synchronous OFF, a crash can lose committed work. BEGIN IMMEDIATE holds the
            // database's write lock until CloseSqlite commits, so batches from different sessions
            // on one database run one after another; SQL Server logs each commit and locks finer.
            Run("PRAGMA synchronous = OFF; BEGIN IMMEDIATE");
            _transaction = true;
            return _sqlite;
        }

        void CloseSqlite()
        {
            if (_sqlite == null) return;
            try
            {
                if (_transaction) Run("COMMIT");
            }
            finally
            {
                _sqlite.Dispose();
                _sqlite = null;
                _transaction = false;
            }
        }

        void Run(string sql)
        {
            using (var command = new SqliteCommand(sql, _sqlite)) command.ExecuteNonQuery();
        }

        void Sqlite(List<Token> statement)
        {
            int values = statement.FindIndex(t => t.Is("VALUES"));
            if (statement[0].Is("INSERT") && values > 0 && statement[values - 1].IsName)
            {
                // SQL Server leaves an identity column out of an INSERT without a column list
                var columns = new List<Token> { new Token(TokenKind.Symbol, "(") };
                using (var command = new SqliteCommand("SELECT name FROM pragma_table_info(@table) WHERE NOT (pk = 1 AND type = 'INTEGER')", OpenSqlite()))
                {
                    command.Parameters.AddWithValue("@table", statement[values - 1].Text);
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read()) columns.Add(new Token(TokenKind.Identifier, reader.GetString(0)));
                    }
                }
                for (int i = columns.Count - 1; i > 1; i--) columns.Insert(i, new Token(TokenKind.Symbol, ","));
                columns.Add(new Token(TokenKind.Symbol, ")"));
                statement = statement.Take(values).Concat(columns).Concat(statement.Skip(values)).ToList();
            }
            string sql = TSql.ToSqlite(statement, Resolve);
            if (sql == null)
            {
                _response.Done(_doneToken, TdsResponse.DoneMore, 0);
                return;
            }
            var connection = OpenSqlite();
            bool transaction = _transaction;
            if (transaction) Run("SAVEPOINT statement");
            try
            {
                using (var command = new SqliteCommand(sql, connection))
                {
                    foreach (var token in statement.Where(t => t.Kind == TokenKind.Parameter).Select(t => t.Text).Distinct(StringComparer.OrdinalIgnoreCase))
                    {
                        command.Parameters.AddWithValue(token, Parameter(token) ?? DBNull.Value);
                    }
                    int rows = -1;
                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.FieldCount > 0) rows = Results(reader);
                    }
                    if (rows >= 0)
                    {
                        _response.Done(_doneToken, TdsResponse.DoneMore | TdsResponse.DoneCount, rows, 0xC1);
                    }
                    else
                    {
                        ushort counted = statement[0].Is("INSERT") ? (ushort)0xC3 : statement[0].Is("UPDATE") ? (ushort)0xC5 : statement[0].Is("DELETE") ? (ushort)0xC4 : (ushort)0;
                        long changes = 0;
                        if (counted > 0)
                        {
                            command.CommandText = "SELECT changes()";
                            command.Parameters.Clear();
                            changes = (long)command.ExecuteScalar();
                        }
                        _response.Done(_doneToken, (ushort)(TdsResponse.DoneMore | (counted > 0 ? TdsResponse.DoneCount : 0)), changes, counted);
                    }
                }
                if (transaction) Run("RELEASE statement");
            }
            catch (Exception)
            {
                if (transaction) Run("ROLLBACK TO statement; RELEASE statement");
                throw;
            }
        }

        int Results(SqliteDataReader reader)
        {
            var columns = new List<Column>();
            var declared = new List<string>();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                columns.Add(new Column { Name = reader.GetName(i) });
                declared.Add(reader.GetDataTypeName(i));
            }
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                for (int i = 0; i < row.Length; i++) row[i] = Normalize(reader.GetValue(i));
                rows.Add(row);
            }
            for (int i = 0; i < columns.Count; i++) SetType(columns[i], declared[i], rows, i);
            _response.Columns(columns);
            foreach (var row in rows) _response.Row(columns, row);
            return rows.Count;
        }

        static object Normalize(object value)
        {
            if (value == null || value is DBNull) return null;
            if (value is string || value is DateTime) return value;
            if (value is bool) return (bool)value ? 1L : 0L;
            if (value is float || value is double || value is decimal) return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            // A binary value goes out as hex text without 0x and a Guid as text, so varbinary and
            // uniqueidentifier columns reach the client as nvarchar.
            if (value is byte[]) return BitConverter.ToString((byte[])value).Replace("-", string.Empty);
            if (value is Guid) return value.ToString();
            return Convert.ToInt64(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Only these declared types keep a type of their own. Any other type, datetime and decimal
        /// among them, is sent as nvarchar, and smalldatetime is sent as datetime2.
        /// </summary>
        static readonly Dictionary<string, SqlType> DeclaredTypes = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase)
        {
            { "int", SqlType.Int }, { "integer", SqlType.Int }, { "smallint", SqlType.SmallInt }, { "tinyint", SqlType.TinyInt },
            { "bigint", SqlType.BigInt }, { "float", SqlType.Float }, { "real", SqlType.Real }, { "bit", SqlType.Bit },
            { "datetime2", SqlType.DateTime2 }, { "smalldatetime", SqlType.DateTime2 }
        };

        /// <summary>A column's type: its declared type, else what its values hold; values are converted to it.</summary>
        static void SetType(Column column, string declared, List<object[]> rows, int i)
        {
            string name = (declared ?? string.Empty).Split('(')[0].Trim().Trim('"', '[', ']');
            SqlType type;
            if (!DeclaredTypes.TryGetValue(name, out type))
            {
                var values = rows.Select(r => r[i]).Where(v => v != null).ToList();
                // A column with no declared type, such as an expression, takes its type from its
                // values here, and an all-NULL one becomes int; SQL Server types it from the
                // expression.
                type = name.Length > 0 || values.Any(v => v is string || v is DateTime) ? SqlType.NVarChar
                    : values.Any(v => v is double) ? SqlType.Float
                    : values.Any(v => (long)v > int.MaxValue || (long)v < int.MinValue) ? SqlType.BigInt : SqlType.Int;
            }
            column.Type = type;
            try
            {
                foreach (var row in rows) row[i] = ConvertTo(row[i], type);
            }
            catch (FormatException)
            {
                column.Type = SqlType.NVarChar;
                foreach (var row in rows) row[i] = ConvertTo(row[i], SqlType.NVarChar);
            }
            column.Long = column.Type == SqlType.NVarChar && rows.Any(r => r[i] is string && ((string)r[i]).Length > 4000);
        }

        static object ConvertTo(object value, SqlType type)
        {
            if (value == null) return null;
            var culture = CultureInfo.InvariantCulture;
            switch (type)
            {
                case SqlType.NVarChar:
                    return value is double ? ((double)value).ToString("R", culture)
                        : value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fffffff", culture) : System.Convert.ToString(value, culture);
                case SqlType.Float:
                case SqlType.Real:
                    return System.Convert.ToDouble(value, culture);
                case SqlType.DateTime2:
                    return value is DateTime ? value : DateTime.Parse(System.Convert.ToString(value, culture), culture);
                default:
                    return value is string ? long.Parse((string)value, culture) : System.Convert.ToInt64(value, culture);
            }
        }
    }
}
