// Stand-in for System.Data.OleDb.OleDbConnection of the Jet 4.0 OLE DB provider: the .mdb named by
// "Data Source=" is an SQLite database file, opened through Mono.Data.Sqlite (see JetSql.cs).
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbConnection : DbConnection
    {
        private string connectionString = "";
        internal SqliteConnection Inner;
        internal OleDbTransaction Transaction;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// Only the Data Source key is ever read, and Provider and the other keys are ignored. A
        /// malformed string is reported only when DataSource is read. The real setter parses at
        /// once and throws ArgumentException, also when Provider is absent.
        /// </summary>
        public override string ConnectionString
        {
            get => connectionString;
            set
            {
                if (Inner != null)
                    throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property. The connection's current state is open.");
                connectionString = value ?? "";
            }
        }

        private string Get(string key)
        {
            var b = new DbConnectionStringBuilder();
            try
            {
                b.ConnectionString = connectionString;
            }
            catch (ArgumentException ex)
            {
                throw new ArgumentException("Format of the initialization string does not conform to specification.", ex);
            }
            return b.TryGetValue(key, out object v) ? Convert.ToString(v) : "";
        }

        public override string DataSource => Get("Data Source");

        public override string Database => "";

        /// <summary>
        /// This fixed value is returned even while the connection is closed, where the real class
        /// throws InvalidOperationException.
        /// </summary>
        public override string ServerVersion => "04.00.0000";

        public override ConnectionState State => Inner == null ? ConnectionState.Closed : ConnectionState.Open;

        public override void Open()
        {
            if (Inner != null)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            string path = DataSource;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                throw new OleDbException(string.Format("Could not find file '{0}'.", path));
            var c = new SqliteConnection("Data Source=" + path + ";Version=3;Default Timeout=5");
            try
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    // fails here (not later) when the file is no database
                    cmd.CommandText = "PRAGMA foreign_keys=OFF; SELECT count(*) FROM sqlite_master;";
                    cmd.ExecuteScalar();
                }
            }
            catch (SqliteException ex)
            {
                c.Dispose();
                throw new OleDbException("Unrecognized database format '" + path + "'.", ex);
            }
            Inner = c;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (Inner == null)
                return;
            if (Transaction != null && Transaction.Inner != null)
                Transaction.Rollback();
            Transaction = null;
            Inner.Close();
            Inner.Dispose();
            Inner = null;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public new OleDbTransaction BeginTransaction()
        {
            return BeginTransaction(IsolationLevel.ReadCommitted);
        }

        public new OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return (OleDbTransaction)BeginDbTransaction(isolationLevel);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (Inner == null)
                throw new InvalidOperationException("BeginTransaction requires an open and available Connection. The connection's current state is closed.");
            if (Transaction != null && Transaction.Inner != null)
                throw new InvalidOperationException("OleDbConnection does not support parallel transactions.");
            if (isolationLevel == IsolationLevel.Unspecified)
                isolationLevel = IsolationLevel.ReadCommitted;
            try
            {
                // The isolation level is only stored on the transaction, because SQLite's
                // BeginTransaction is called without it.
                Transaction = new OleDbTransaction(this, Inner.BeginTransaction(), isolationLevel);
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
            return Transaction;
        }

        public new OleDbCommand CreateCommand()
        {
            return new OleDbCommand("", this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        // Schema rowset Tables, with the restriction columns of the OLE DB rowset
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (Inner == null)
                throw new InvalidOperationException("GetOleDbSchemaTable requires an open and available Connection. The connection's current state is closed.");
            return JetSchema.Get(this, schema, restrictions);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }
}
