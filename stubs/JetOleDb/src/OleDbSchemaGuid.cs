// Stand-in for System.Data.OleDb.OleDbSchemaGuid of the Jet 4.0 OLE DB provider: the Tables
// schema rowset, read from SQLite's catalog (see JetSql.cs).
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    internal static class JetSchema
    {
        private static string Restriction(object[] r, int i)
        {
            return r != null && r.Length > i && r[i] != null && !(r[i] is DBNull) ? Convert.ToString(r[i], CultureInfo.InvariantCulture) : null;
        }

        internal static DataTable Get(OleDbConnection conn, Guid schema, object[] restrictions)
        {
            if (schema == OleDbSchemaGuid.Tables)
                return Tables(conn, Restriction(restrictions, 2), Restriction(restrictions, 3));
            // Any schema other than Tables throws here, while the real provider also returns the
            // other OLE DB schema rowsets.
            throw new ArgumentException("The OleDbSchemaGuid " + schema + " is not supported by this provider.");
        }

        private static DataTable Tables(OleDbConnection conn, string table, string type)
        {
            var t = new DataTable("Tables");
            t.Columns.Add("TABLE_CATALOG", typeof(string));
            t.Columns.Add("TABLE_SCHEMA", typeof(string));
            t.Columns.Add("TABLE_NAME", typeof(string));
            t.Columns.Add("TABLE_TYPE", typeof(string));
            t.Columns.Add("TABLE_GUID", typeof(Guid));
            t.Columns.Add("DESCRIPTION", typeof(string));
            t.Columns.Add("TABLE_PROPID", typeof(long));
            t.Columns.Add("DATE_CREATED", typeof(DateTime));
            t.Columns.Add("DATE_MODIFIED", typeof(DateTime));
            using (var cmd = conn.Inner.CreateCommand())
            {
                cmd.CommandText = "SELECT name, type FROM sqlite_master WHERE type IN ('table','view') ORDER BY name";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        string name = r.GetString(0);
                        string kind = name.StartsWith("sqlite_", StringComparison.OrdinalIgnoreCase) ? "SYSTEM TABLE"
                            : r.GetString(1) == "view" ? "VIEW" : "TABLE";
                        if (table != null && !string.Equals(table, name, StringComparison.OrdinalIgnoreCase))
                            continue;
                        if (type != null && !string.Equals(type, kind, StringComparison.OrdinalIgnoreCase))
                            continue;
                        // Only TABLE_NAME and TABLE_TYPE get values, so the other columns stay
                        // DBNull, unlike Jet, which also fills DATE_CREATED and DATE_MODIFIED.
                        var row = t.NewRow();
                        row["TABLE_NAME"] = name;
                        row["TABLE_TYPE"] = kind;
                        t.Rows.Add(row);
                    }
            }
            return t;
        }
    }
}
