// Stand-in for the SQL engine of the Jet 4.0 OLE DB provider: translates the project's Jet SQL into
// SQLite SQL and converts values between .NET and SQLite. Dates are stored as text
// 'yyyy-MM-dd HH:mm:ss' (so they compare and sort as dates); Yes/No as -1/0 (Jet's True/False).
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        internal sealed class Statement
        {
            public string Sql = "";
            public int ParameterCount;
            // DDL that SQLite cannot run as one statement: run against the connection instead of Sql
            public Func<SqliteConnection, int> Run;
        }

        private enum K { Space, Word, Bracket, Str, DStr, Date, Number, Param, Sym }

        private sealed class Tok
        {
            public K Kind;
            public string Text; // content: word, bracket/string content, symbol
            public string Raw;  // as written
            public string Up => Text.ToUpperInvariant();
            public override string ToString() => Raw;
        }

        private sealed class Ctx
        {
            public int Count;
            public readonly Dictionary<string, int> Named = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        }

        // ---------------------------------------------------------------- lexer

        private static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '$';

        private static List<Tok> Lex(string s)
        {
            var list = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int st = i;
                K kind;
                string text;
                if (char.IsWhiteSpace(c))
                {
                    while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                    kind = K.Space;
                    text = " ";
                }
                else if (c == '\'' || c == '"')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= s.Length)
                            throw new OleDbException("Syntax error in string in query expression '" + s.Substring(st) + "'.");
                        if (s[i] == c)
                        {
                            if (i + 1 < s.Length && s[i + 1] == c) { sb.Append(c); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(s[i++]);
                    }
                    kind = c == '\'' ? K.Str : K.DStr;
                    text = sb.ToString();
                }
                else if (c == '[')
                {
                    int e = s.IndexOf(']', i);
                    if (e < 0)
                        throw new OleDbException("Invalid bracketing of name '" + s.Substring(i) + "'.");
                    kind = K.Bracket;
                    text = s.Substring(i + 1, e - i - 1);
                    i = e + 1;
                }
                else if (c == '#' && s.IndexOf('#', i + 1) > i + 1 && Regex.IsMatch(s.Substring(i + 1, s.IndexOf('#', i + 1) - i - 1), @"^[0-9A-Za-z/.:\-, ]+$"))
                {
                    int e = s.IndexOf('#', i + 1);
                    kind = K.Date;
                    text = s.Substring(i + 1, e - i - 1);
                    i = e + 1;
                }
                else if (c == '?')
                {
                    i++;
                    kind = K.Param;
                    text = "?";
                }
                else if (c == '@' && i + 1 < s.Length && s[i + 1] == '@')
                {
                    i += 2;
                    while (i < s.Length && IsWordChar(s[i])) i++;
                    kind = K.Word;
                    text = s.Substring(st, i - st);
                }
                else if (c == '@' && i + 1 < s.Length && IsWordChar(s[i + 1]))
                {
                    i++;
                    while (i < s.Length && IsWordChar(s[i])) i++;
                    kind = K.Param;
                    text = s.Substring(st, i - st);
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && i + 1 < s.Length
                        && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < s.Length && char.IsDigit(s[i + 2]))))
                    {
                        i += 2;
                        while (i < s.Length && char.IsDigit(s[i])) i++;
                    }
                    kind = K.Number;
                    text = s.Substring(st, i - st);
                }
                else if (IsWordChar(c))
                {
                    while (i < s.Length && IsWordChar(s[i])) i++;
                    kind = K.Word;
                    text = s.Substring(st, i - st);
                }
                else
                {
                    string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                    if (two == "<>" || two == "<=" || two == ">=" || two == "!=" || two == "||")
                        i += 2;
                    else
                        i++;
                    kind = K.Sym;
                    text = s.Substring(st, i - st);
                }
                list.Add(new Tok { Kind = kind, Text = text, Raw = s.Substring(st, i - st) });
            }
            return list;
        }

        private static bool IsSym(Tok t, string s) => t.Kind == K.Sym && t.Text == s;

        private static bool IsWord(Tok t, string w) => t.Kind == K.Word && string.Equals(t.Text, w, StringComparison.OrdinalIgnoreCase);

        private static int NextSig(List<Tok> t, int i, int end)
        {
            while (i < end && t[i].Kind == K.Space) i++;
            return i;
        }

        private static int Match(List<Tok> t, int open, int end)
        {
            int depth = 0;
            for (int i = open; i < end; i++)
            {
                if (IsSym(t[i], "(")) depth++;
                else if (IsSym(t[i], ")") && --depth == 0) return i;
            }
            throw new OleDbException("Syntax error: missing closing parenthesis.");
        }

        // the ranges [a,b) of the comma-separated parts of t[a..b) at parenthesis depth 0
        private static List<int[]> Split(List<Tok> t, int a, int b)
        {
            var parts = new List<int[]>();
            int depth = 0, st = a;
            for (int i = a; i < b; i++)
            {
                if (IsSym(t[i], "(")) depth++;
                else if (IsSym(t[i], ")")) depth--;
                else if (depth == 0 && IsSym(t[i], ","))
                {
                    parts.Add(new[] { st, i });
                    st = i + 1;
                }
            }
            parts.Add(new[] { st, b });
            return parts;
        }

        private static bool Empty(List<Tok> t, int a, int b) => NextSig(t, a, b) >= b;

        // ---------------------------------------------------------------- statements

        internal static Statement Translate(string jet)
        {
            var t = Lex(jet);
            // Jet accepts one trailing ';'
            int end = t.Count;
            while (end > 0 && (t[end - 1].Kind == K.Space || IsSym(t[end - 1], ";"))) end--;
            t.RemoveRange(end, t.Count - end);
            var ctx = new Ctx();
            var st = new Statement();
            int f = NextSig(t, 0, t.Count);
            int g = f < t.Count ? NextSig(t, f + 1, t.Count) : t.Count;
            if (f < t.Count && g < t.Count && IsWord(t[f], "CREATE") && IsWord(t[g], "TABLE"))
                st.Sql = CreateTable(t, g + 1, ctx);
            else if (f < t.Count && g < t.Count && IsWord(t[f], "ALTER") && IsWord(t[g], "TABLE"))
                st.Run = AlterTable(t, g + 1, ctx);
            else
                st.Sql = Tr(t, 0, t.Count, ctx);
            st.ParameterCount = ctx.Count;
            return st;
        }

        // Jet DDL column types -> declared SQLite types (the declared name keeps the Jet type for reading)
        private static string MapType(string type, string args, out bool counter)
        {
            counter = false;
            switch (type.ToUpperInvariant())
            {
                case "COUNTER":
                    counter = true;
                    return "INTEGER";
                case "LONG":
                case "SMALLINT":
                case "DATETIME":
                case "DOUBLE":
                case "SINGLE":
                    return type.ToUpperInvariant();
                case "TEXT":
                    // SQLite's NOCASE folds only the ASCII letters A to Z, so accented letters
                    // still compare with case here, unlike Jet, whose text comparisons ignore case
                    // for them as well.
                    return "TEXT" + args + " COLLATE NOCASE";
                case "MEMO":
                    return "LONGTEXT COLLATE NOCASE";
                case "YESNO":
                case "BIT":
                    return "BIT";
                // REAL: SQLite keeps these values as real numbers (not whole ones as integers), so
                // sums over them are real numbers too; the first word keeps the type for reading
                case "CURRENCY":
                    // Jet keeps Currency as an exact scaled integer with four decimal places;
                    // stored as REAL here, amounts such as 0.1 carry binary rounding into sums and
                    // comparisons.
                    return "CURRENCY REAL";
                case "DECIMAL":
                    return "DECIMAL REAL" + args;
                default:
                    throw new OleDbException("Syntax error in field definition: unknown type '" + type + "'.");
            }
        }

        // the name a token gives: its content if a word, [name] or "name", else as written
        private static string Name(Tok t) => t.Kind == K.Word || t.Kind == K.Bracket || t.Kind == K.DStr ? t.Text : t.Raw;

        private static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        private sealed class ColumnDef
        {
            public string Name;
            public string Sql;          // the SQLite column definition
            public bool Counter;
            public string Default;      // translated DEFAULT expression, if any
            public bool NotNull;
            public string Type;         // declared SQLite type
        }

        // name type[(args)] [CONSTRAINT x] [PRIMARY KEY] [NOT NULL] [DEFAULT expr] ...
        private static ColumnDef Column(List<Tok> t, int a, int b, Ctx ctx)
        {
            var d = new ColumnDef();
            int i = NextSig(t, a, b);
            d.Name = Name(t[i]);
            i = NextSig(t, i + 1, b);
            if (i >= b || t[i].Kind != K.Word)
                throw new OleDbException("Syntax error in field definition.");
            string type = t[i].Text;
            string args = "";
            int j = NextSig(t, i + 1, b);
            if (j < b && IsSym(t[j], "("))
            {
                int m = Match(t, j, b);
                var sb = new StringBuilder();
                for (int k = j; k <= m; k++)
                    if (t[k].Kind != K.Space) sb.Append(t[k].Raw);
                args = sb.ToString();
                i = m;
            }
            d.Type = MapType(type, args, out d.Counter);
            var rest = new StringBuilder();
            bool primary = false;
            i++;
            while (true)
            {
                i = NextSig(t, i, b);
                if (i >= b)
                    break;
                var k = t[i];
                if (IsWord(k, "CONSTRAINT"))
                {
                    int n = NextSig(t, i + 1, b);
                    i = n + 1; // the constraint's name is dropped: SQLite keeps no names of column constraints
                    continue;
                }
                if (IsWord(k, "PRIMARY"))
                {
                    i = NextSig(t, i + 1, b) + 1; // KEY
                    primary = true;
                    continue;
                }
                if (IsWord(k, "NOT"))
                {
                    i = NextSig(t, i + 1, b) + 1; // NULL
                    d.NotNull = true;
                    continue;
                }
                if (IsWord(k, "NULL"))
                {
                    i++;
                    continue;
                }
                if (IsWord(k, "DEFAULT"))
                {
                    int s = i + 1, e = s, depth = 0;
                    for (; e < b; e++)
                    {
                        if (IsSym(t[e], "(")) depth++;
                        else if (IsSym(t[e], ")")) depth--;
                        else if (depth == 0 && t[e].Kind == K.Word && !Empty(t, s, e)
                            && (IsWord(t[e], "NOT") || IsWord(t[e], "NULL") || IsWord(t[e], "PRIMARY") || IsWord(t[e], "CONSTRAINT")
                                || IsWord(t[e], "UNIQUE") || IsWord(t[e], "REFERENCES") || IsWord(t[e], "CHECK")))
                            break;
                    }
                    d.Default = Tr(t, s, e, ctx).Trim();
                    i = e;
                    continue;
                }
                // UNIQUE, REFERENCES ... as written
                int stop = i;
                while (stop < b && !(IsWord(t[stop], "CONSTRAINT") || IsWord(t[stop], "PRIMARY") || IsWord(t[stop], "NOT")
                    || IsWord(t[stop], "DEFAULT") || (stop > i && IsWord(t[stop], "NULL"))))
                    stop++;
                rest.Append(' ').Append(Tr(t, i, stop, ctx).Trim());
                i = stop;
            }
            var def = new StringBuilder();
            def.Append(Quote(d.Name)).Append(' ');
            if (d.Counter)
                def.Append("INTEGER PRIMARY KEY AUTOINCREMENT");
            else
            {
                def.Append(d.Type);
                if (primary)
                    def.Append(" PRIMARY KEY");
            }
            if (d.NotNull)
                def.Append(" NOT NULL");
            if (d.Default != null)
                def.Append(" DEFAULT (").Append(d.Default).Append(')');
            def.Append(rest);
            d.Sql = def.ToString();
            d.Type = d.Counter ? "INTEGER" : d.Type;
            return d;
        }

        private static string CreateTable(List<Tok> t, int i, Ctx ctx)
        {
            int open = t.FindIndex(i, x => IsSym(x, "("));
            if (open < 0)
                throw new OleDbException("Syntax error in CREATE TABLE statement.");
            int close = Match(t, open, t.Count);
            string name = Tr(t, i, open, ctx).Trim();
            var defs = new List<string>();
            var tableConstraints = new List<int[]>();
            string counter = null;
            foreach (var p in Split(t, open + 1, close))
            {
                int f = NextSig(t, p[0], p[1]);
                if (f >= p[1])
                    continue;
                if (IsWord(t[f], "CONSTRAINT") || IsWord(t[f], "PRIMARY") || IsWord(t[f], "UNIQUE") || IsWord(t[f], "FOREIGN") || IsWord(t[f], "CHECK"))
                {
                    tableConstraints.Add(p);
                    continue;
                }
                var d = Column(t, p[0], p[1], ctx);
                if (d.Counter)
                    counter = d.Name;
                defs.Add(d.Sql);
            }
            foreach (var p in tableConstraints)
            {
                // the counter column is already the primary key
                bool pk = false;
                for (int k = p[0]; k < p[1]; k++)
                    if (IsWord(t[k], "PRIMARY")) pk = true;
                if (pk && counter != null)
                    continue;
                defs.Add(Tr(t, p[0], p[1], ctx).Trim());
            }
            return "CREATE TABLE " + name + " (" + string.Join(", ", defs) + ")" + Tr(t, close + 1, t.Count, ctx);
        }

        private static Func<SqliteConnection, int> AlterTable(List<Tok> t, int i, Ctx ctx)
        {
            int n = NextSig(t, i, t.Count);
            if (n >= t.Count)
                throw new OleDbException("Syntax error in ALTER TABLE statement.");
            string table = Name(t[n]);
            string qtable = Quote(table);
            int v = NextSig(t, n + 1, t.Count);
            if (v >= t.Count)
                throw new OleDbException("Syntax error in ALTER TABLE statement.");
            int c = NextSig(t, v + 1, t.Count);
            if (c < t.Count && IsWord(t[c], "COLUMN"))
                c++;
            if (IsWord(t[v], "ADD") && !(c < t.Count && (IsWord(t[c], "CONSTRAINT") || IsWord(t[c], "PRIMARY"))))
            {
                var cols = new List<ColumnDef>();
                foreach (var p in Split(t, c, t.Count))
                    cols.Add(Column(t, p[0], p[1], ctx));
                return conn =>
                {
                    foreach (var d in cols)
                    {
                        if (d.Counter)
                            throw new OleDbException("Cannot add an AutoNumber field to an existing table.");
                        string q = Quote(d.Name);
                        // SQLite adds neither NOT NULL without a constant default nor non-constant defaults:
                        // add the bare column (existing rows get Null, as with Jet), then set the default
                        Exec(conn, "ALTER TABLE " + qtable + " ADD COLUMN " + q + " " + d.Type);
                        if (d.Default != null)
                        {
                            Exec(conn, "UPDATE " + qtable + " SET " + q + " = NULL");
                            EditColumn(conn, table, d.Name, old => old + " DEFAULT (" + d.Default + ")");
                        }
                    }
                    return 0;
                };
            }
            if (IsWord(t[v], "ALTER"))
            {
                var d = Column(t, c, t.Count, ctx);
                return conn =>
                {
                    string old = null;
                    foreach (var col in TableColumns(conn, table))
                        if (string.Equals(col.Name, d.Name, StringComparison.OrdinalIgnoreCase))
                            old = col.Type;
                    if (old == null)
                        throw new OleDbException("Field '" + d.Name + "' not found in table '" + table + "'.");
                    // same .NET type (e.g. TEXT(255) -> MEMO): nothing to do in SQLite
                    if (ClrType(old) == ClrType(d.Type))
                        return 0;
                    EditColumn(conn, table, d.Name, _ => d.Sql);
                    return 0;
                };
            }
            string sql = Tr(t, 0, t.Count, ctx);
            return conn => Exec(conn, sql);
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] args)
        {
            var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.Add(new SqliteParameter("@a" + i, args[i]));
            return cmd;
        }

        private static int Exec(SqliteConnection conn, string sql, params object[] args)
        {
            using (var cmd = Command(conn, sql, args))
                return cmd.ExecuteNonQuery();
        }

        private static object Scalar(SqliteConnection conn, string sql, params object[] args)
        {
            using (var cmd = Command(conn, sql, args))
                return cmd.ExecuteScalar();
        }

        // rewrites one column definition in the stored CREATE TABLE text of the table
        private static void EditColumn(SqliteConnection conn, string table, string column, Func<string, string> edit)
        {
            string sql = Convert.ToString(Scalar(conn, "SELECT sql FROM sqlite_master WHERE type='table' AND name=@a0 COLLATE NOCASE", table));
            var t = Lex(sql);
            int open = t.FindIndex(x => IsSym(x, "("));
            int close = Match(t, open, t.Count);
            var sb = new StringBuilder();
            for (int k = 0; k <= open; k++) sb.Append(t[k].Raw);
            var parts = Split(t, open + 1, close);
            for (int p = 0; p < parts.Count; p++)
            {
                int a = parts[p][0], b = parts[p][1];
                var sub = new StringBuilder();
                for (int k = a; k < b; k++) sub.Append(t[k].Raw);
                int f = NextSig(t, a, b);
                string name = f < b ? Name(t[f]) : "";
                string text = sub.ToString();
                if (string.Equals(name, column, StringComparison.OrdinalIgnoreCase))
                    text = " " + edit(text.Trim());
                if (p > 0) sb.Append(',');
                sb.Append(text);
            }
            for (int k = close; k < t.Count; k++) sb.Append(t[k].Raw);
            long version = Convert.ToInt64(Scalar(conn, "PRAGMA schema_version"));
            Exec(conn, "PRAGMA writable_schema=ON");
            try
            {
                Exec(conn, "UPDATE sqlite_master SET sql=@a0 WHERE type='table' AND name=@a1 COLLATE NOCASE", sb.ToString(), table);
                Exec(conn, "PRAGMA schema_version=" + (version + 1));
            }
            finally
            {
                Exec(conn, "PRAGMA writable_schema=OFF");
            }
        }

        private sealed class TableColumn
        {
            public string Name;
            public string Type;
        }

        private static List<TableColumn> TableColumns(SqliteConnection conn, string table)
        {
            var list = new List<TableColumn>();
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "PRAGMA table_info(" + Quote(table) + ")";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                        list.Add(new TableColumn
                        {
                            Name = Convert.ToString(r.GetValue(1)),
                            Type = Convert.ToString(r.GetValue(2)),
                        });
            }
            return list;
        }

        // ---------------------------------------------------------------- expressions and queries

        private static readonly Dictionary<string, string> DateParts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "YEAR", "%Y" }, { "MONTH", "%m" }, { "DAY", "%d" }, { "HOUR", "%H" }, { "MINUTE", "%M" }, { "SECOND", "%S" },
        };

        private static string Tr(List<Tok> t, int a, int b, Ctx ctx)
        {
            var sb = new StringBuilder();
            var limits = new Stack<string>();
            limits.Push(null);
            string prevWord = null;
            for (int i = a; i < b; i++)
            {
                var k = t[i];
                string word = null;
                switch (k.Kind)
                {
                    case K.Space:
                        sb.Append(' ');
                        continue;
                    case K.Str:
                    case K.DStr:
                        sb.Append('\'').Append(k.Text.Replace("'", "''")).Append('\'');
                        break;
                    case K.Bracket:
                        sb.Append(Quote(k.Text));
                        break;
                    case K.Date:
                        sb.Append('\'').Append(ParseDateLiteral(k.Text).ToString(DateFormat, CultureInfo.InvariantCulture)).Append('\'');
                        break;
                    case K.Number:
                        sb.Append(k.Text);
                        break;
                    case K.Param:
                        if (k.Text == "?")
                            sb.Append("@p").Append(ctx.Count++);
                        else
                        {
                            if (!ctx.Named.TryGetValue(k.Text, out int n))
                                ctx.Named[k.Text] = n = ctx.Count++;
                            sb.Append("@p").Append(n);
                        }
                        break;
                    // Jet's & treats Null as empty text, so "a" & Null gives "a" in Jet but Null
                    // through SQLite's ||; Jet's integer-division backslash is passed on as
                    // written, and SQLite has no such operator.
                    case K.Sym:
                        if (k.Text == "(")
                        {
                            limits.Push(null);
                            sb.Append('(');
                        }
                        else if (k.Text == ")")
                        {
                            string lim = limits.Count > 1 ? limits.Pop() : null;
                            if (lim != null)
                                sb.Append(" LIMIT ").Append(lim);
                            sb.Append(')');
                        }
                        else if (k.Text == "/")
                            sb.Append(" * 1.0 / "); // Jet's '/' always divides as real numbers
                        else if (k.Text == "&")
                            sb.Append(" || ");
                        else
                            sb.Append(k.Text);
                        break;
                    case K.Word:
                        word = k.Up;
                        int j = NextSig(t, i + 1, b);
                        if (j < b && IsSym(t[j], "(") && Function(t, i, j, b, ctx, sb, out int last))
                        {
                            i = last;
                            break;
                        }
                        // SQLite's LIMIT n returns exactly n rows, unlike Jet's TOP n, which also
                        // returns rows tied with the last one in the ORDER BY; in TOP n PERCENT,
                        // the word PERCENT stays as written instead of being read as a percentage.
                        if (word == "TOP" && (prevWord == "SELECT" || prevWord == "DISTINCT" || prevWord == "ALL")
                            && j < b && t[j].Kind == K.Number)
                        {
                            limits.Pop();
                            limits.Push(t[j].Text);
                            i = j;
                            word = null;
                            break;
                        }
                        if (word == "TRUE")
                            sb.Append("-1");
                        else if (word == "FALSE")
                            sb.Append('0');
                        else if (word == "@@IDENTITY")
                            sb.Append("last_insert_rowid()");
                        else
                            sb.Append(k.Text);
                        break;
                }
                prevWord = word;
            }
            string top = limits.Count == 1 ? limits.Pop() : null;
            if (top != null)
                sb.Append(" LIMIT ").Append(top);
            return sb.ToString();
        }

        // Jet functions with another name or form in SQLite; false: leave the call as written
        private static bool Function(List<Tok> t, int name, int open, int b, Ctx ctx, StringBuilder sb, out int last)
        {
            last = Match(t, open, b);
            string f = t[name].Up;
            // Only IIf, the date parts, Now and Date are rewritten; Jet functions such as Nz, Mid
            // or Format reach SQLite under their Jet names.
            if (!(f == "IIF" || DateParts.ContainsKey(f) || f == "NOW" || f == "DATE"))
                return false;
            var args = new List<string>();
            if (!Empty(t, open + 1, last))
                foreach (var p in Split(t, open + 1, last))
                    args.Add(Tr(t, p[0], p[1], ctx).Trim());
            string Arg(int i)
            {
                if (i >= args.Count)
                    throw new OleDbException("Wrong number of arguments used with function in query expression '" + t[name].Text + "'.");
                return args[i];
            }
            if (f == "IIF")
                sb.Append("(CASE WHEN ").Append(Arg(0)).Append(" THEN ").Append(Arg(1)).Append(" ELSE ").Append(Arg(2)).Append(" END)");
            else if (DateParts.TryGetValue(f, out string part))
                sb.Append("CAST(strftime('").Append(part).Append("', ").Append(Arg(0)).Append(") AS INTEGER)");
            else if (f == "NOW" && args.Count == 0)
                sb.Append("datetime('now','localtime')");
            else if (f == "DATE" && args.Count == 0)
                sb.Append("datetime(date('now','localtime'))");
            else
            {
                last = name;
                return false;
            }
            return true;
        }

        private static readonly string[] DateFormats =
        {
            "M/d/yyyy", "M/d/yyyy H:m:s", "M/d/yyyy H:m", "M/d/yyyy h:m:s tt", "M/d/yyyy h:m tt",
            "M/d/yy", "M/d/yy H:m:s", "yyyy-M-d", "yyyy-M-d H:m:s", "yyyy-M-d H:m", "yyyy/M/d", "yyyy/M/d H:m:s",
            "H:m:s", "H:m", "h:m:s tt", "h:m tt",
        };

        // #m/d/yyyy# and #m/d/yyyy hh:mm:ss# (month first, as Jet reads them)
        private static DateTime ParseDateLiteral(string s)
        {
            string v = s.Trim();
            if (!Regex.IsMatch(v, @"^\d{4}-"))
                v = v.Replace('.', '/').Replace('-', '/');
            if (DateTime.TryParseExact(v, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out DateTime d)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out d))
            {
                if (d.Year == 1 && d.Month == 1 && d.Day == 1)
                    d = new DateTime(1899, 12, 30) + d.TimeOfDay; // a time alone: Jet's day zero
                return d;
            }
            throw new OleDbException("Syntax error in date in query expression '#" + s + "#'.");
        }

        // ---------------------------------------------------------------- values

        internal static object ToSqlite(object value, OleDbType type)
        {
            switch (value)
            {
                case null:
                case DBNull _:
                    return DBNull.Value;
                case DateTime d:
                    return d.ToString(DateFormat, CultureInfo.InvariantCulture);
                case bool b:
                    return b ? -1L : 0L; // Jet's True
                case decimal m:
                    // Narrowing to double drops digits beyond double's precision, which Jet's
                    // Currency and Decimal columns would keep.
                    return (double)m;
                case float fl:
                    return (double)fl;
                case Enum e:
                    return Convert.ToInt64(e, CultureInfo.InvariantCulture);
                case char ch:
                    return ch.ToString();
                case Guid g:
                    return g.ToString("B");
                case TimeSpan ts:
                    return ts.ToString();
                case string s when (type == OleDbType.Date || type == OleDbType.DBDate || type == OleDbType.DBTimeStamp)
                                   && DateTime.TryParse(s, out DateTime ds):
                    return ds.ToString(DateFormat, CultureInfo.InvariantCulture);
                default:
                    return value;
            }
        }

        // the .NET type of a declared column type (null: not a declared type)
        internal static Type ClrType(string decl)
        {
            if (string.IsNullOrEmpty(decl))
                return null;
            string d = decl.Trim().ToUpperInvariant();
            int cut = d.IndexOfAny(new[] { '(', ' ' });
            if (cut >= 0)
                d = d.Substring(0, cut);
            switch (d)
            {
                case "INTEGER":
                case "LONG":
                    return typeof(int);
                case "SMALLINT":
                    return typeof(short);
                case "BIT":
                    return typeof(bool);
                case "DATETIME":
                    return typeof(DateTime);
                case "CURRENCY":
                case "DECIMAL":
                    return typeof(decimal);
                case "DOUBLE":
                    return typeof(double);
                case "SINGLE":
                    return typeof(float);
                case "TEXT":
                case "LONGTEXT":
                    return typeof(string);
                default:
                    return null;
            }
        }

        private static readonly Regex StoredDate = new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}$");

        // the type of a computed column (no declared type) from all its values
        internal static Type ComputedType(List<object> values)
        {
            bool any = false, isLong = false, isDouble = false, isText = false, allDates = true, other = false;
            Type otherType = null;
            long min = 0, max = 0;
            foreach (object v in values)
            {
                switch (v)
                {
                    case null:
                    case DBNull _:
                        continue;
                    case long l:
                        if (!isLong) min = max = l;
                        isLong = true;
                        min = Math.Min(min, l);
                        max = Math.Max(max, l);
                        break;
                    case double _:
                        isDouble = true;
                        break;
                    case string s:
                        isText = true;
                        allDates &= StoredDate.IsMatch(s);
                        break;
                    default:
                        other = true;
                        otherType = v.GetType();
                        break;
                }
                any = true;
            }
            if (!any)
                return typeof(object);
            if (isText)
                return !isLong && !isDouble && !other && allDates ? typeof(DateTime) : typeof(string);
            if (other)
                return isLong || isDouble ? typeof(object) : otherType;
            if (isDouble)
                return typeof(double);
            return min >= int.MinValue && max <= int.MaxValue ? typeof(int) : typeof(long);
        }

        internal static object FromSqlite(object raw, Type type)
        {
            if (raw == null || raw is DBNull)
                return DBNull.Value;
            if (type == typeof(object) || raw.GetType() == type)
                return raw;
            var inv = CultureInfo.InvariantCulture;
            try
            {
                if (type == typeof(string))
                    return raw is DateTime dt ? dt.ToString(DateFormat, inv) : Convert.ToString(raw, inv);
                if (type == typeof(DateTime))
                {
                    if (raw is string s)
                    {
                        // stored by this provider; else text written into the column, read as Jet reads it
                        if (DateTime.TryParseExact(s.Trim(), new[] { DateFormat, "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF" }, inv, DateTimeStyles.None, out DateTime d))
                            return d;
                        return DateTime.Parse(s, CultureInfo.CurrentCulture);
                    }
                    return DateTime.FromOADate(Convert.ToDouble(raw, inv));
                }
                if (type == typeof(bool))
                {
                    if (raw is string s)
                        return !(s.Length == 0 || s == "0" || string.Equals(s, "false", StringComparison.OrdinalIgnoreCase));
                    return Convert.ToDouble(raw, inv) != 0;
                }
                if (raw is string str && type != typeof(byte[]))
                {
                    // text in a number column: as Jet reads it, with the current culture if not invariant
                    if (!decimal.TryParse(str, NumberStyles.Float, inv, out decimal m))
                        m = decimal.Parse(str, NumberStyles.Number, CultureInfo.CurrentCulture);
                    return Convert.ChangeType(m, type, inv);
                }
                return Convert.ChangeType(raw, type, inv);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                return raw;
            }
        }

        internal static string TypeName(Type t)
        {
            if (t == typeof(int)) return "DBTYPE_I4";
            if (t == typeof(short)) return "DBTYPE_I2";
            if (t == typeof(byte)) return "DBTYPE_UI1";
            if (t == typeof(long)) return "DBTYPE_I8";
            if (t == typeof(bool)) return "DBTYPE_BOOL";
            if (t == typeof(DateTime)) return "DBTYPE_DATE";
            if (t == typeof(decimal)) return "DBTYPE_NUMERIC";
            if (t == typeof(double)) return "DBTYPE_R8";
            if (t == typeof(float)) return "DBTYPE_R4";
            if (t == typeof(byte[])) return "DBTYPE_BINARY";
            return "DBTYPE_WVARCHAR";
        }

        internal static OleDbType OleDbTypeOf(Type t)
        {
            if (t == typeof(int)) return OleDbType.Integer;
            if (t == typeof(short)) return OleDbType.SmallInt;
            if (t == typeof(byte)) return OleDbType.UnsignedTinyInt;
            if (t == typeof(long)) return OleDbType.BigInt;
            if (t == typeof(bool)) return OleDbType.Boolean;
            if (t == typeof(DateTime)) return OleDbType.Date;
            if (t == typeof(decimal)) return OleDbType.Numeric;
            if (t == typeof(double)) return OleDbType.Double;
            if (t == typeof(float)) return OleDbType.Single;
            if (t == typeof(byte[])) return OleDbType.LongVarBinary;
            return OleDbType.WChar;
        }

        // SQLite's error text without the provider's prefix
        internal static string Message(SqliteException ex)
        {
            string m = ex.Message ?? "";
            int nl = m.LastIndexOf('\n');
            return nl >= 0 ? m.Substring(nl + 1).Trim() : m;
        }
    }
}
