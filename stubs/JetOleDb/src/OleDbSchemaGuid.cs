// Stand-in for System.Data.OleDb.OleDbSchemaGuid of the Jet 4.0 OLE DB provider: the Tables and
// Columns schema rowsets, read from SQLite's catalog (see JetSql.cs).
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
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
            if (schema == OleDbSchemaGuid.Columns)
                return Columns(conn, Restriction(restrictions, 2), Restriction(restrictions, 3));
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
                        var row = t.NewRow();
                        row["TABLE_NAME"] = name;
                        row["TABLE_TYPE"] = kind;
                        t.Rows.Add(row);
                    }
            }
            return t;
        }

        private static DataTable Columns(OleDbConnection conn, string table, string column)
        {
            var t = new DataTable("Columns");
            t.Columns.Add("TABLE_CATALOG", typeof(string));
            t.Columns.Add("TABLE_SCHEMA", typeof(string));
            t.Columns.Add("TABLE_NAME", typeof(string));
            t.Columns.Add("COLUMN_NAME", typeof(string));
            t.Columns.Add("ORDINAL_POSITION", typeof(long));
            t.Columns.Add("COLUMN_HASDEFAULT", typeof(bool));
            t.Columns.Add("COLUMN_DEFAULT", typeof(string));
            t.Columns.Add("IS_NULLABLE", typeof(bool));
            t.Columns.Add("DATA_TYPE", typeof(int));
            t.Columns.Add("CHARACTER_MAXIMUM_LENGTH", typeof(long));
            foreach (DataRow tab in Tables(conn, table, null).Rows)
            {
                if ((string)tab["TABLE_TYPE"] == "SYSTEM TABLE")
                    continue;
                string name = (string)tab["TABLE_NAME"];
                foreach (var c in JetSql.TableColumns(conn.Inner, name))
                {
                    if (column != null && !string.Equals(column, c.Name, StringComparison.OrdinalIgnoreCase))
                        continue;
                    var row = t.NewRow();
                    row["TABLE_NAME"] = name;
                    row["COLUMN_NAME"] = c.Name;
                    row["ORDINAL_POSITION"] = (long)(c.Ordinal + 1);
                    row["COLUMN_HASDEFAULT"] = c.Default != null;
                    if (c.Default != null)
                        row["COLUMN_DEFAULT"] = c.Default;
                    row["IS_NULLABLE"] = !c.NotNull;
                    Type ty = JetSql.ClrType(c.Type) ?? typeof(string);
                    row["DATA_TYPE"] = (int)JetSql.OleDbTypeOf(ty);
                    t.Rows.Add(row);
                }
            }
            return t;
        }
    }
}
