// Stand-in for the database program the shipped empty main.mdb was made with:
// jetsql.exe FILE.mdb SCRIPT.sql creates FILE.mdb if it is missing and runs the Jet SQL statements of
// SCRIPT.sql (separated by ';' at a line end, '--' comments) through the Jet OLE DB stand-in.
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Text;

namespace JetSql
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: jetsql.exe FILE.mdb SCRIPT.sql");
                return 2;
            }
            string db = Path.GetFullPath(args[0]);
            string script;
            try
            {
                script = File.ReadAllText(args[1], Encoding.UTF8);
                if (!File.Exists(db))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(db));
                    File.WriteAllBytes(db, new byte[0]); // an empty file is an empty SQLite database
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
            using (var conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + db + ";Persist Security Info=False"))
            {
                conn.Open();
                foreach (var st in Statements(script))
                {
                    try
                    {
                        using (var cmd = new OleDbCommand(st.Value, conn))
                        {
                            if (st.Value.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
                                Print(cmd);
                            else
                                cmd.ExecuteNonQuery();
                        }
                    }
                    catch (OleDbException ex)
                    {
                        Console.Error.WriteLine("{0}:{1}: {2}", args[1], st.Key, ex.Message);
                        return 1;
                    }
                }
            }
            return 0;
        }

        private static void Print(OleDbCommand cmd)
        {
            using (var r = cmd.ExecuteReader())
            {
                var cells = new string[r.FieldCount];
                for (int i = 0; i < r.FieldCount; i++)
                    cells[i] = r.GetName(i);
                Console.WriteLine(string.Join("\t", cells));
                while (r.Read())
                {
                    for (int i = 0; i < r.FieldCount; i++)
                        cells[i] = Convert.ToString(r.GetValue(i), System.Globalization.CultureInfo.InvariantCulture);
                    Console.WriteLine(string.Join("\t", cells));
                }
            }
        }

        // statements with the line they start on; '--' comments dropped, strings and [names] kept whole
        private static List<KeyValuePair<int, string>> Statements(string script)
        {
            var list = new List<KeyValuePair<int, string>>();
            var sb = new StringBuilder();
            int line = 1, start = 1;
            char quote = '\0';
            for (int i = 0; i < script.Length; i++)
            {
                char c = script[i];
                if (quote != '\0')
                {
                    sb.Append(c);
                    if (c == quote) quote = '\0';
                    if (c == '\n') line++;
                    continue;
                }
                if (c == '\'' || c == '"' || c == '[')
                {
                    quote = c == '[' ? ']' : c;
                    sb.Append(c);
                    continue;
                }
                if (c == '-' && i + 1 < script.Length && script[i + 1] == '-')
                {
                    while (i < script.Length && script[i] != '\n') i++;
                    i--;
                    continue;
                }
                if (c == ';')
                {
                    int j = i + 1;
                    while (j < script.Length && (script[j] == ' ' || script[j] == '\t' || script[j] == '\r')) j++;
                    bool lineEnd = j >= script.Length || script[j] == '\n'
                        || (j + 1 < script.Length && script[j] == '-' && script[j + 1] == '-');
                    if (lineEnd)
                    {
                        Add(list, start, sb);
                        continue;
                    }
                }
                if (c == '\n')
                    line++;
                if (sb.ToString().Trim().Length == 0)
                    start = line;
                sb.Append(c);
            }
            Add(list, start, sb);
            return list;
        }

        private static void Add(List<KeyValuePair<int, string>> list, int line, StringBuilder sb)
        {
            string s = sb.ToString().Trim();
            if (s.Length > 0)
                list.Add(new KeyValuePair<int, string>(line, s));
            sb.Clear();
        }
    }
}
