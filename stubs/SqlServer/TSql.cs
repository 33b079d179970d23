// Part of the stand-in for Microsoft SQL Server (see Program.cs): reads the T-SQL that the library sends,
// splits a batch into its statements and rewrites a table statement into SQLite's dialect.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    public enum TokenKind { Word, Identifier, String, Number, Parameter, Variable, Symbol }

    public class Token
    {
        public TokenKind Kind;
        public string Text;

        public Token(TokenKind kind, string text)
        {
            Kind = kind;
            Text = text;
        }

        public bool Is(string word)
        {
            return Kind == TokenKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsName => Kind == TokenKind.Word || Kind == TokenKind.Identifier;

        public bool IsSymbol(string symbol)
        {
            return Kind == TokenKind.Symbol && Text == symbol;
        }

        public string ToSqlite()
        {
            switch (Kind)
            {
                case TokenKind.Identifier: return "\"" + Text.Replace("\"", "\"\"") + "\"";
                case TokenKind.String: return "'" + Text.Replace("'", "''") + "'";
                default: return Text;
            }
        }
    }

    public static class TSql
    {
        /// <summary>
        /// Only these keywords start a new statement when a batch is split, so a statement that
        /// begins with another one, such as DECLARE or WHILE, stays joined to the statement before
        /// it, where SQL Server parses it as its own.
        /// </summary>
        static readonly HashSet<string> StatementStarts = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "USE", "EXEC", "EXECUTE",
            "BACKUP", "RESTORE", "SET", "IF", "BEGIN"
        };

        static readonly HashSet<string> SqlTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "int", "bigint", "smallint", "tinyint", "bit", "float", "real", "decimal", "numeric", "money",
            "smallmoney", "char", "varchar", "nchar", "nvarchar", "text", "ntext", "datetime", "datetime2",
            "smalldatetime", "date", "time", "uniqueidentifier", "varbinary", "binary", "image", "xml"
        };

        public static List<Token> Tokenize(string sql)
        {
            var tokens = new List<Token>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    continue;
                }
                if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? sql.Length : end + 2;
                    continue;
                }
                // The N prefix is dropped, so N'x' and 'x' give the same String token, unlike SQL
                // Server, which types N'x' as nvarchar and 'x' as varchar.
                if ((c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\'') { i++; c = '\''; }
                if (c == '\'' || c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : c;
                    var text = new StringBuilder();
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == close)
                        {
                            if (i + 1 < sql.Length && sql[i + 1] == close) { text.Append(close); i += 2; continue; }
                            break;
                        }
                        text.Append(sql[i++]);
                    }
                    // A string or quoted name with no closing quote runs to the end of the batch
                    // without an error, unlike SQL Server, which reports an unclosed quotation
                    // mark.
                    i++;
                    tokens.Add(new Token(c == '\'' ? TokenKind.String : TokenKind.Identifier, text.ToString()));
                    continue;
                }
                int start = i;
                if (c == '@')
                {
                    i++;
                    bool variable = i < sql.Length && sql[i] == '@';
                    if (variable) i++;
                    while (i < sql.Length && IsWordChar(sql[i])) i++;
                    tokens.Add(new Token(variable ? TokenKind.Variable : TokenKind.Parameter, sql.Substring(start, i - start)));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < sql.Length && char.IsDigit(sql[i + 1])))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < sql.Length && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < sql.Length && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+'))
                    {
                        i += 2;
                        while (i < sql.Length && char.IsDigit(sql[i])) i++;
                    }
                    tokens.Add(new Token(TokenKind.Number, sql.Substring(start, i - start)));
                    continue;
                }
                if (IsWordChar(c))
                {
                    while (i < sql.Length && IsWordChar(sql[i])) i++;
                    tokens.Add(new Token(TokenKind.Word, sql.Substring(start, i - start)));
                    continue;
                }
                string two = i + 1 < sql.Length ? sql.Substring(i, 2) : null;
                if (two == "<=" || two == ">=" || two == "<>" || two == "!=")
                {
                    tokens.Add(new Token(TokenKind.Symbol, two));
                    i += 2;
                    continue;
                }
                tokens.Add(new Token(TokenKind.Symbol, c.ToString()));
                i++;
            }
            return tokens;
        }

        static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$';
        }

        /// <summary>Splits a batch at ';' and at each statement's first keyword.</summary>
        public static List<List<Token>> Split(List<Token> tokens)
        {
            var statements = new List<List<Token>>();
            int i = 0;
            while (i < tokens.Count)
            {
                if (tokens[i].IsSymbol(";")) { i++; continue; }
                int end = StatementEnd(tokens, i);
                statements.Add(tokens.GetRange(i, end - i));
                i = end;
            }
            return statements;
        }

        /// <summary>Where the statement that an IF runs starts: its first keyword after the condition.</summary>
        public static int IfBody(List<Token> tokens, int start)
        {
            int body = start + 1;
            for (int depth = 0; body < tokens.Count; body++)
            {
                if (tokens[body].IsSymbol("(")) depth++;
                else if (tokens[body].IsSymbol(")")) depth--;
                else if (depth == 0 && tokens[body].Kind == TokenKind.Word && StatementStarts.Contains(tokens[body].Text)) break;
            }
            return body;
        }

        static int StatementEnd(List<Token> tokens, int start)
        {
            Token first = tokens[start];
            if (first.Is("IF"))
            {
                int body = IfBody(tokens, start);
                return body < tokens.Count ? StatementEnd(tokens, body) : body;
            }
            bool isView = first.Is("CREATE") && start + 1 < tokens.Count && tokens[start + 1].Is("VIEW");
            int parens = 0, blocks = first.Is("BEGIN") ? 1 : 0;
            for (int i = start + 1; i < tokens.Count; i++)
            {
                Token t = tokens[i];
                if (t.IsSymbol("(")) parens++;
                else if (t.IsSymbol(")")) parens--;
                else if (t.Is("BEGIN") || t.Is("CASE")) blocks++;
                else if (t.Is("END"))
                {
                    blocks--;
                    if (blocks == 0 && first.Is("BEGIN")) return i + 1;
                }
                if (parens > 0 || blocks > 0 || isView) continue;
                if (t.IsSymbol(";")) return i;
                if (t.Kind != TokenKind.Word || !StatementStarts.Contains(t.Text)) continue;
                if (t.Is("SET") && (first.Is("UPDATE") || first.Is("ALTER"))) continue;
                if ((t.Is("SELECT") || t.Is("EXEC") || t.Is("EXECUTE")) && first.Is("INSERT")) continue;
                Token previous = tokens[i - 1];
                if (t.Is("SELECT") && (previous.Is("UNION") || previous.Is("ALL") || previous.Is("EXCEPT") || previous.Is("INTERSECT"))) continue;
                return i;
            }
            return tokens.Count;
        }

        /// <summary>
        /// Rewrites a statement on tables into SQLite's dialect; null when SQLite has nothing to do for it.
        /// server resolves the server's own functions and views into literals.
        /// </summary>
        public static string ToSqlite(List<Token> statement, Func<string, List<Token>, int, Tuple<string, int>> server)
        {
            Token first = statement[0];
            if (first.Is("SET")) return null;
            if (first.Is("ALTER") && statement.Any(t => t.Is("CONSTRAINT"))) return null;
            bool createTable = first.Is("CREATE") && statement.Count > 1 && !statement[1].Is("VIEW");
            bool identity = false;
            var output = new List<string>();
            for (int i = 0; i < statement.Count; i++)
            {
                Token t = statement[i];
                Token next = i + 1 < statement.Count ? statement[i + 1] : null;
                // schema and database prefixes: [db].[dbo].[x], dbo.x
                if (t.IsName && next != null && next.IsSymbol(".") && i + 2 < statement.Count)
                {
                    if (string.Equals(t.Text, "dbo", StringComparison.OrdinalIgnoreCase)) { i++; continue; }
                    if (i + 3 < statement.Count && statement[i + 2].IsName &&
                        string.Equals(statement[i + 2].Text, "dbo", StringComparison.OrdinalIgnoreCase) && statement[i + 3].IsSymbol("."))
                    {
                        i += 3;
                        continue;
                    }
                }
                var resolved = server(t.Text, statement, i);
                if (t.Kind != TokenKind.String && t.Kind != TokenKind.Identifier && resolved != null)
                {
                    output.Add(resolved.Item1);
                    i = resolved.Item2;
                    continue;
                }
                if (t.Is("INSERT") && (next == null || !next.Is("INTO")))
                {
                    output.Add("INSERT INTO");
                    continue;
                }
                if (createTable)
                {
                    if (t.Is("CLUSTERED") || t.Is("NONCLUSTERED")) continue;
                    // COLLATE and its collation name are dropped, so columns compare by SQLite's
                    // default rules rather than by the collation SQL Server would use.
                    if (t.Is("COLLATE")) { i++; continue; }
                    if (t.Is("TEXTIMAGE_ON") || (t.Is("ON") && next != null && next.IsName && string.Equals(next.Text, "PRIMARY", StringComparison.OrdinalIgnoreCase)))
                    {
                        i++;
                        continue;
                    }
                    if (t.Is("WITH") && next != null && next.IsSymbol("("))
                    {
                        i = Closing(statement, i + 1);
                        continue;
                    }
                    if (t.IsSymbol(",") && next != null && next.IsSymbol(")")) continue;
                    if (t.Is("IDENTITY") && next != null && next.IsSymbol("("))
                    {
                        // IDENTITY's seed and increment are dropped: the column becomes SQLite's
                        // AUTOINCREMENT key, which numbers a new table's rows 1, 2, 3, where SQL
                        // Server's IDENTITY(100, 5) would give 100, 105, 110.
                        output[output.Count - 1] = "INTEGER";
                        output.Add("PRIMARY KEY AUTOINCREMENT");
                        identity = true;
                        i = Closing(statement, i + 1);
                        continue;
                    }
                    if (identity && ((t.Is("CONSTRAINT") && i + 2 < statement.Count && statement[i + 2].Is("PRIMARY")) || (t.Is("PRIMARY") && statement[i - 1].IsSymbol(","))))
                    {
                        if (output.Count > 0 && output[output.Count - 1] == ",") output.RemoveAt(output.Count - 1);
                        int open = statement.FindIndex(i, s => s.IsSymbol("("));
                        i = Closing(statement, open);
                        continue;
                    }
                    if (t.Kind == TokenKind.Identifier && SqlTypes.Contains(t.Text) && i > 0 && statement[i - 1].IsName)
                    {
                        output.Add(t.Text);
                        if (i + 3 < statement.Count && statement[i + 1].IsSymbol("(") && statement[i + 2].Is("max") && statement[i + 3].IsSymbol(")")) i += 3;
                        continue;
                    }
                }
                output.Add(t.ToSqlite());
            }
            return string.Join(" ", output);
        }

        /// <summary>The index of the ')' that closes the '(' at open.</summary>
        public static int Closing(List<Token> tokens, int open)
        {
            int depth = 0;
            for (int i = open; i < tokens.Count; i++)
            {
                if (tokens[i].IsSymbol("(")) depth++;
                else if (tokens[i].IsSymbol(")") && --depth == 0) return i;
            }
            return tokens.Count - 1;
        }
    }
}
