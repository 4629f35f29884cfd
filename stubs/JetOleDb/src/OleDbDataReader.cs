// Stand-in for System.Data.OleDb.OleDbDataReader of the Jet 4.0 OLE DB provider: wraps an SQLite reader
// and gives each column the .NET type Jet gives its declared type (LONG/COUNTER -> int, DATETIME ->
// DateTime, YESNO/BIT -> bool, SMALLINT -> short, CURRENCY/DECIMAL -> decimal, DOUBLE -> double,
// SINGLE -> float, TEXT/MEMO -> string); computed columns take the type that fits all their values.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbDataReader : DbDataReader
    {
        // The whole result is read when the command runs (the SQLite statement is then done and
        // holds no lock), so computed columns get one type that fits all their values.
        private readonly CommandBehavior behavior;
        private readonly OleDbConnection connection;
        private readonly string[] names;
        private readonly Type[] types;
        private readonly List<object[]> rows = new List<object[]>();
        private readonly int recordsAffected;
        private DataTable schema;
        private int pos = -1;
        private bool closed;

        internal OleDbDataReader(SqliteCommand command, SqliteDataReader inner, CommandBehavior behavior, OleDbConnection connection)
        {
            this.behavior = behavior;
            this.connection = connection;
            try
            {
                int n = inner.FieldCount;
                names = new string[n];
                types = new Type[n];
                for (int i = 0; i < n; i++)
                {
                    names[i] = inner.GetName(i);
                    types[i] = JetSql.ClrType(inner.GetDataTypeName(i));
                }
                if ((behavior & CommandBehavior.SchemaOnly) == 0 && n > 0)
                    while (inner.Read())
                    {
                        var raw = new object[n];
                        for (int i = 0; i < n; i++)
                            raw[i] = Raw(inner, i);
                        rows.Add(raw);
                        if ((behavior & CommandBehavior.SingleRow) != 0)
                            break;
                    }
                for (int i = 0; i < n; i++)
                {
                    if (types[i] == null)
                        types[i] = JetSql.ComputedType(rows.ConvertAll(r => r[i]));
                    foreach (var r in rows)
                        r[i] = JetSql.FromSqlite(r[i], types[i]);
                }
                if ((behavior & (CommandBehavior.KeyInfo | CommandBehavior.SchemaOnly)) != 0)
                    schema = Patch(inner.GetSchemaTable());
                recordsAffected = inner.RecordsAffected;
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(JetSql.Message(ex), ex);
            }
            finally
            {
                inner.Dispose();
                command.Dispose();
            }
        }

        private static object Raw(SqliteDataReader inner, int i)
        {
            try
            {
                return inner.GetValue(i);
            }
            catch (FormatException)
            {
                return inner.GetString(i);
            }
        }

        private object[] Row
        {
            get
            {
                if (closed)
                    throw new InvalidOperationException("Invalid attempt to read when reader is closed.");
                if (pos < 0 || pos >= rows.Count)
                    throw new InvalidOperationException("No data exists for the row/column.");
                return rows[pos];
            }
        }

        public override bool Read()
        {
            if (closed)
                throw new InvalidOperationException("Invalid attempt to call Read when reader is closed.");
            if (pos < rows.Count)
                pos++;
            return pos < rows.Count;
        }

        public override bool NextResult()
        {
            pos = rows.Count;
            return false;
        }

        public override int Depth => 0;

        public override bool IsClosed => closed;

        public override int RecordsAffected => recordsAffected;

        public override bool HasRows => rows.Count > 0;

        public override int FieldCount => names.Length;

        public override object this[int ordinal] => GetValue(ordinal);

        public override object this[string name] => GetValue(GetOrdinal(name));

        public override string GetName(int ordinal) => names[ordinal];

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < names.Length; i++)
                if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase))
                    return i;
            throw new IndexOutOfRangeException(name);
        }

        public override string GetDataTypeName(int ordinal)
        {
            return JetSql.TypeName(GetFieldType(ordinal));
        }

        public override Type GetFieldType(int ordinal) => types[ordinal];

        /// <summary>
        /// Values come from the buffered rows, so columns can be read in any order and more than
        /// once. This holds even under CommandBehavior.SequentialAccess, which the real reader
        /// enforces.
        /// </summary>
        public override object GetValue(int ordinal)
        {
            return Row[ordinal];
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++)
                values[i] = GetValue(i);
            return n;
        }

        public override bool IsDBNull(int ordinal) => GetValue(ordinal) is DBNull;

        public override bool GetBoolean(int ordinal) => (bool)GetValue(ordinal);

        public override byte GetByte(int ordinal) => (byte)GetValue(ordinal);

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var b = (byte[])GetValue(ordinal);
            if (buffer == null)
                return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - dataOffset));
            Array.Copy(b, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override char GetChar(int ordinal) => GetString(ordinal)[0];

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string s = GetString(ordinal);
            if (buffer == null)
                return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - dataOffset));
            s.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override DateTime GetDateTime(int ordinal) => (DateTime)GetValue(ordinal);

        public override decimal GetDecimal(int ordinal) => (decimal)GetValue(ordinal);

        public override double GetDouble(int ordinal) => (double)GetValue(ordinal);

        public override float GetFloat(int ordinal) => (float)GetValue(ordinal);

        public override Guid GetGuid(int ordinal) => (Guid)GetValue(ordinal);

        public override short GetInt16(int ordinal) => (short)GetValue(ordinal);

        public override int GetInt32(int ordinal) => (int)GetValue(ordinal);

        public override long GetInt64(int ordinal) => (long)GetValue(ordinal);

        public override string GetString(int ordinal) => (string)GetValue(ordinal);

        public override IEnumerator GetEnumerator() => new DbEnumerator(this, (behavior & CommandBehavior.CloseConnection) != 0);

        public override DataTable GetSchemaTable()
        {
            if (schema == null)
            {
                schema = new DataTable("SchemaTable");
                schema.Columns.Add("ColumnName", typeof(string));
                schema.Columns.Add("ColumnOrdinal", typeof(int));
                schema.Columns.Add("ColumnSize", typeof(int));
                schema.Columns.Add("NumericPrecision", typeof(short));
                schema.Columns.Add("NumericScale", typeof(short));
                schema.Columns.Add("DataType", typeof(Type));
                schema.Columns.Add("ProviderType", typeof(int));
                schema.Columns.Add("IsLong", typeof(bool));
                schema.Columns.Add("AllowDBNull", typeof(bool));
                schema.Columns.Add("IsReadOnly", typeof(bool));
                schema.Columns.Add("IsRowVersion", typeof(bool));
                schema.Columns.Add("IsUnique", typeof(bool));
                schema.Columns.Add("IsKey", typeof(bool));
                schema.Columns.Add("IsAutoIncrement", typeof(bool));
                schema.Columns.Add("BaseSchemaName", typeof(string));
                schema.Columns.Add("BaseCatalogName", typeof(string));
                schema.Columns.Add("BaseTableName", typeof(string));
                schema.Columns.Add("BaseColumnName", typeof(string));
                // In this fallback table, ColumnSize is always -1 and AllowDBNull always true.
                // IsKey, IsUnique, IsAutoIncrement and IsReadOnly are always false, whatever the
                // table declares, whereas the real provider reports them from the column metadata.
                for (int i = 0; i < names.Length; i++)
                    schema.Rows.Add(names[i], i, -1, DBNull.Value, DBNull.Value, types[i], (int)JetSql.OleDbTypeOf(types[i]),
                        false, true, false, false, false, false, false, DBNull.Value, DBNull.Value, DBNull.Value, names[i]);
                schema.AcceptChanges();
            }
            return schema;
        }

        private DataTable Patch(DataTable t)
        {
            if (t == null)
                return null;
            foreach (DataColumn c in t.Columns)
                c.ReadOnly = false;
            for (int i = 0; i < t.Rows.Count && i < types.Length; i++)
            {
                if (t.Columns.Contains("DataType"))
                    t.Rows[i]["DataType"] = types[i];
                if (t.Columns.Contains("ProviderType"))
                    t.Rows[i]["ProviderType"] = (int)JetSql.OleDbTypeOf(types[i]);
                if (t.Columns.Contains("DataTypeName"))
                    t.Rows[i]["DataTypeName"] = JetSql.TypeName(types[i]);
            }
            t.AcceptChanges();
            return t;
        }

        public override void Close()
        {
            if (closed)
                return;
            closed = true;
            if ((behavior & CommandBehavior.CloseConnection) != 0)
                connection.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }
}
