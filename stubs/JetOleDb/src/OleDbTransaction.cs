// Stand-in for System.Data.OleDb.OleDbTransaction of the Jet 4.0 OLE DB provider (an SQLite transaction, see JetSql.cs).
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Unlike the real OleDbTransaction, this one has no Begin method for nested transactions, and
    /// SQLite failures from Commit and Rollback come back as OleDbException.
    /// </summary>
    internal sealed class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection connection;
        private readonly IsolationLevel isolationLevel;
        internal SqliteTransaction Inner;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner, IsolationLevel isolationLevel)
        {
            this.connection = connection;
            this.isolationLevel = isolationLevel;
            Inner = inner;
        }

        public new OleDbConnection Connection => Inner == null ? null : connection;

        protected override DbConnection DbConnection => Connection;

        public override IsolationLevel IsolationLevel => isolationLevel;

        public override void Commit()
        {
            if (Inner == null)
                throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            try
            {
                Inner.Commit();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
            Done();
        }

        public override void Rollback()
        {
            if (Inner == null)
                throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            try
            {
                Inner.Rollback();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
            Done();
        }

        private void Done()
        {
            Inner.Dispose();
            Inner = null;
            if (connection.Transaction == this)
                connection.Transaction = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Inner != null && connection.State == ConnectionState.Open)
                Rollback();
            base.Dispose(disposing);
        }
    }
}
