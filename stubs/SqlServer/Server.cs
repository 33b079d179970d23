// Part of the stand-in for Microsoft SQL Server (see Program.cs): the server, its catalog of attached
// databases (kept in the data folder, as SQL Server keeps it in master) and their files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class SqlError : Exception
    {
        public int Number;
        public byte Severity;
        public SqlError Next;

        public SqlError(int number, string message, byte severity = 16, SqlError next = null) : base(message)
        {
            Number = number;
            Severity = severity;
            Next = next;
        }
    }

    public class DatabaseEntry
    {
        public int Id;
        public string Name;
        public string DataFile;
        public string LogFile;
        public bool Online = true;
    }

    public class Server
    {
        public string DataFolder { get; }
        public string MachineName { get; }
        public int Port { get; private set; }
        public string Address => "127.0.0.1," + Port;

        readonly object _lock = new object();
        readonly Dictionary<string, DatabaseEntry> _databases = new Dictionary<string, DatabaseEntry>(StringComparer.OrdinalIgnoreCase);
        readonly List<TcpClient> _clients = new List<TcpClient>();
        TcpListener _listener;
        int _nextSpid = 51;

        public Server(int port, string dataFolder, string machineName)
        {
            Port = port;
            DataFolder = Path.GetFullPath(dataFolder);
            MachineName = machineName ?? Environment.MachineName;
            Directory.CreateDirectory(DataFolder);
            LoadCatalog();
        }

        string CatalogFile => Path.Combine(DataFolder, "catalog.tsv");

        public void Start()
        {
            // Listens on loopback only, so unlike SQL Server no other machine can connect.
            _listener = new TcpListener(IPAddress.Loopback, Port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
            lock (_clients)
            {
                foreach (var client in _clients) client.Close();
            }
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (_clients) _clients.Add(client);
                var session = new Session(this, client, Interlocked.Increment(ref _nextSpid));
                new Thread(() =>
                {
                    session.Run();
                    lock (_clients) _clients.Remove(client);
                }) { IsBackground = true }.Start();
            }
        }

        /// <summary>A path as SQL Server takes it ('\' separators) on this machine.</summary>
        public static string LocalPath(string path)
        {
            // Only turns '\' into '/', so a Windows-form path from the client is used as a path on
            // this machine; SQL Server on Windows takes the path unchanged.
            return path.Replace('\\', '/');
        }

        public static string ConnectionString(string file)
        {
            return "Data Source=" + LocalPath(file) + ";Version=3;Default Timeout=60";
        }

        void LoadCatalog()
        {
            if (!File.Exists(CatalogFile)) return;
            foreach (var line in File.ReadAllLines(CatalogFile))
            {
                var fields = line.Split('\t');
                _databases[fields[1]] = new DatabaseEntry
                {
                    Id = int.Parse(fields[0]), Name = fields[1], DataFile = fields[2], LogFile = fields[3], Online = fields[4] == "ONLINE"
                };
            }
        }

        void SaveCatalog()
        {
            File.WriteAllLines(CatalogFile, _databases.Values.Select(d =>
                string.Join("\t", d.Id, d.Name, d.DataFile, d.LogFile, d.Online ? "ONLINE" : "OFFLINE")));
        }

        public DatabaseEntry Find(string name)
        {
            lock (_lock)
            {
                DatabaseEntry entry;
                return name != null && _databases.TryGetValue(name, out entry) ? entry : null;
            }
        }

        public DatabaseEntry Get(string name)
        {
            return Find(name) ?? throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
        }

        /// <summary>An attached database that is online, for a statement to open.</summary>
        public DatabaseEntry Open(string name)
        {
            var entry = Get(name);
            if (!entry.Online) throw new SqlError(942, $"Database '{entry.Name}' cannot be opened because it is offline.", 14);
            return entry;
        }

        public List<DatabaseEntry> Databases()
        {
            lock (_lock) return _databases.Values.ToList();
        }

        public void Add(DatabaseEntry entry)
        {
            lock (_lock)
            {
                entry.Id = _databases.Values.Select(d => d.Id).DefaultIfEmpty(4).Max() + 1;
                _databases[entry.Name] = entry;
                SaveCatalog();
            }
        }

        public void Remove(string name)
        {
            lock (_lock)
            {
                _databases.Remove(name);
                SaveCatalog();
            }
        }

        public void SetOnline(DatabaseEntry entry, bool online)
        {
            lock (_lock)
            {
                entry.Online = online;
                SaveCatalog();
            }
        }

        /// <summary>The logical names of a data file's files, kept in the file itself as SQL Server keeps them.</summary>
        public static List<string> LogicalNames(string dataFile)
        {
            var names = new List<string>();
            using (var connection = new SqliteConnection(ConnectionString(dataFile) + ";FailIfMissing=True"))
            {
                connection.Open();
                using (var command = new SqliteCommand("SELECT name FROM __master_files ORDER BY file_id", connection))
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read()) names.Add(reader.GetString(0));
                }
            }
            return names;
        }

        public static void CreateDataFile(string dataFile, string dataName, string logName)
        {
            using (var connection = new SqliteConnection(ConnectionString(dataFile)))
            {
                connection.Open();
                using (var command = new SqliteCommand("CREATE TABLE __master_files (file_id INTEGER, name TEXT); INSERT INTO __master_files VALUES (1, @data), (2, @log)", connection))
                {
                    command.Parameters.AddWithValue("@data", dataName);
                    command.Parameters.AddWithValue("@log", logName);
                    command.ExecuteNonQuery();
                }
            }
        }

        public static bool RenameLogicalFile(string dataFile, string name, string newName)
        {
            using (var connection = new SqliteConnection(ConnectionString(dataFile)))
            {
                connection.Open();
                using (var command = new SqliteCommand("UPDATE __master_files SET name = @new WHERE lower(name) = lower(@old)", connection))
                {
                    command.Parameters.AddWithValue("@new", newName);
                    command.Parameters.AddWithValue("@old", name);
                    return command.ExecuteNonQuery() > 0;
                }
            }
        }
    }
}
