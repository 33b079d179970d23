// Part of the stand-in for Microsoft SQL Server (see Program.cs): the statements on whole databases, with
// the errors that SQL Server raises for them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public partial class Session
    {
        string Value(Token token)
        {
            return token.Kind == TokenKind.Parameter ? System.Convert.ToString(Parameter(token.Text), CultureInfo.InvariantCulture) : token.Text;
        }

        /// <summary>The value after "key =" in a statement, or null.</summary>
        string Option(List<Token> statement, int from, int to, string key)
        {
            for (int i = from; i + 2 <= to; i++)
            {
                if (statement[i].Is(key) && statement[i + 1].IsSymbol("=")) return Value(statement[i + 2]);
            }
            return null;
        }

        static SqlError Aborted(string statement, SqlError error)
        {
            error.Next = new SqlError(3013, statement + " is terminating abnormally.");
            return error;
        }

        static string Full(string path)
        {
            return Path.GetFullPath(Server.LocalPath(path));
        }

        void CreateDatabase(List<Token> statement)
        {
            string name = Name(statement, 2);
            if (name.Length > 128)
            {
                throw new SqlError(103, $"The identifier that starts with '{name.Substring(0, 128)}' is too long. Maximum length is 128.", 15);
            }
            if (_server.Find(name) != null) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
            var files = new List<string>();
            var names = new List<string>();
            for (int i = 3; i < statement.Count; i++)
            {
                if (!statement[i].IsSymbol("(")) continue;
                int close = TSql.Closing(statement, i);
                files.Add(Option(statement, i, close, "FILENAME"));
                names.Add(Option(statement, i, close, "NAME"));
                i = close;
            }
            var failed = new SqlError(1802, "CREATE DATABASE failed. Some file names listed could not be created. Check related errors.");
            if (statement.Last().Is("ATTACH"))
            {
                foreach (var file in files)
                {
                    if (!File.Exists(Server.LocalPath(file)))
                    {
                        throw new SqlError(5120, $"Unable to open the physical file \"{file}\". Operating system error 2: \"2(The system cannot find the file specified.)\".", 16, failed);
                    }
                }
                if (_server.Databases().Any(d => Full(d.DataFile) == Full(files[0])))
                {
                    throw new SqlError(5120, $"Unable to open the physical file \"{files[0]}\". Operating system error 32: \"32(The process cannot access the file because it is being used by another process.)\".", 16, failed);
                }
                try
                {
                    // Data files here are SQLite databases, so a file is accepted only if SQLite
                    // can read its logical names from it, while SQL Server reads the header of an
                    // MDF file.
                    Server.LogicalNames(files[0]);
                }
                catch (SqliteException)
                {
                    throw new SqlError(5172, $"The header for file '{files[0]}' is not a valid database file header.", 16, failed);
                }
                _server.Add(new DatabaseEntry { Name = name, DataFile = files[0], LogFile = files.Count > 1 ? files[1] : files[0] });
                return;
            }
            foreach (var file in files)
            {
                if (File.Exists(Server.LocalPath(file)))
                {
                    throw new SqlError(5170, $"Cannot create file '{file}' because it already exists. Change the file path or the file name, and retry the operation.", 16, failed);
                }
                if (!Directory.Exists(Path.GetDirectoryName(Server.LocalPath(file))))
                {
                    throw new SqlError(5123, $"CREATE FILE encountered operating system error 3(The system cannot find the path specified.) while attempting to open or create the physical file '{file}'.", 16, failed);
                }
            }
            string dataFile = files.Count > 0 ? files[0] : Path.Combine(_server.DataFolder, name + ".mdf");
            string logFile = files.Count > 1 ? files[1] : Path.Combine(_server.DataFolder, name + "_log.ldf");
            Server.CreateDataFile(dataFile, names.Count > 0 ? names[0] : name, names.Count > 1 ? names[1] : name + "_log");
            // The log file is left empty in this stub, unlike SQL Server, which writes a
            // transaction log into it.
            File.WriteAllBytes(Server.LocalPath(logFile), new byte[0]);
            _server.Add(new DatabaseEntry { Name = name, DataFile = dataFile, LogFile = logFile });
        }

        DatabaseEntry Existing(string name)
        {
            return _server.Find(name) ?? throw new SqlError(5011,
                $"User does not have permission to alter database '{name}', the database does not exist, or the database is not in a state that allows access checks.", 14);
        }

        void AlterDatabase(List<Token> statement)
        {
            var entry = Existing(Name(statement, 2));
            if (statement.Count > 4 && statement[3].Is("SET"))
            {
                if (statement[4].Is("OFFLINE")) _server.SetOnline(entry, false);
                if (statement[4].Is("ONLINE")) _server.SetOnline(entry, true);
                // Any other SET option is accepted and does nothing here, while SQL Server applies
                // it.
                return;
            }
            if (statement.Count > 5 && statement[3].Is("MODIFY") && statement[4].Is("FILE"))
            {
                int close = TSql.Closing(statement, 5);
                string file = Option(statement, 5, close, "NAME");
                if (!Server.RenameLogicalFile(entry.DataFile, file, Option(statement, 5, close, "NEWNAME")))
                {
                    throw new SqlError(5041, $"MODIFY FILE failed. File '{file}' does not exist.");
                }
            }
        }

        void DropDatabase(string name)
        {
            var entry = _server.Find(name) ?? throw new SqlError(3701, $"Cannot drop the database '{name}', because it does not exist or you do not have permission.", 11);
            _server.Remove(entry.Name);
            if (entry.Online)
            {
                File.Delete(Server.LocalPath(entry.DataFile));
                File.Delete(Server.LocalPath(entry.LogFile));
            }
        }

        void Exec(List<Token> statement)
        {
            int i = 1;
            while (i + 2 < statement.Count && statement[i + 1].IsSymbol(".")) i += 2;
            string procedure = statement[i].Text;
            switch (procedure.ToLowerInvariant())
            {
                case "sp_detach_db":
                    string name = Name(statement, i + 1);
                    var entry = _server.Find(name) ?? throw new SqlError(15010,
                        $"The database '{name}' does not exist. Supply a valid database name. To see available databases, use sys.databases.");
                    _server.Remove(entry.Name);
                    break;
                // Does nothing in this stub, unlike SQL Server, which deletes backup and restore
                // history rows in msdb.
                case "sp_delete_database_backuphistory":
                    break;
                default:
                    throw new SqlError(2812, $"Could not find stored procedure '{procedure}'.");
            }
        }

        void Backup(List<Token> statement)
        {
            string name = Name(statement, 2);
            string disk = Option(statement, 3, statement.Count - 1, "DISK");
            DatabaseEntry entry;
            try
            {
                entry = _server.Open(name);
            }
            catch (SqlError error)
            {
                throw Aborted("BACKUP DATABASE", error);
            }
            string target = Server.LocalPath(disk);
            if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(target))))
            {
                throw Aborted("BACKUP DATABASE", new SqlError(3201, $"Cannot open backup device '{disk}'. Operating system error 3(The system cannot find the path specified.)."));
            }
            File.Delete(target);
            // The backup is a SQLite copy of the data file made with VACUUM INTO, not a SQL Server
            // backup set, which SQL Server's RESTORE would not read.
            using (var connection = new SqliteConnection(Server.ConnectionString(entry.DataFile)))
            {
                connection.Open();
                using (var command = new SqliteCommand("VACUUM INTO @target", connection))
                {
                    command.Parameters.AddWithValue("@target", target);
                    command.ExecuteNonQuery();
                }
            }
        }

        void Restore(List<Token> statement)
        {
            string name = Name(statement, 2);
            string disk = Option(statement, 3, statement.Count - 1, "DISK");
            if (!File.Exists(Server.LocalPath(disk)))
            {
                throw Aborted("RESTORE DATABASE", new SqlError(3201, $"Cannot open backup device '{disk}'. Operating system error 2(The system cannot find the file specified.)."));
            }
            var logical = Server.LogicalNames(disk);
            var files = new[] { Path.Combine(_server.DataFolder, name + ".mdf"), Path.Combine(_server.DataFolder, name + "_log.ldf") };
            for (int i = 3; i + 3 < statement.Count; i++)
            {
                if (!statement[i].Is("MOVE")) continue;
                string file = Value(statement[i + 1]);
                int index = logical.FindIndex(n => n.Equals(file, StringComparison.OrdinalIgnoreCase));
                if (index < 0)
                {
                    throw Aborted("RESTORE DATABASE", new SqlError(3234,
                        $"Logical file '{file}' is not part of database '{name}'. Use RESTORE FILELISTONLY to list the logical file names."));
                }
                files[index] = Value(statement[i + 3]);
            }
            var existing = _server.Find(name);
            if (existing != null) DropDatabase(existing.Name);
            // Restoring copies the backup file in as the data file and writes an empty log, with
            // no recovery step as in SQL Server.
            File.Copy(Server.LocalPath(disk), Server.LocalPath(files[0]), true);
            File.WriteAllBytes(Server.LocalPath(files[1]), new byte[0]);
            _server.Add(new DatabaseEntry { Name = name, DataFile = files[0], LogFile = files[1] });
        }
    }
}
