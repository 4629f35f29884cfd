// Stand-in for System.Data.OleDb.OleDbCommand of the Jet 4.0 OLE DB provider: the Jet SQL text is
// translated to SQLite (JetSql.cs) and run through Mono.Data.Sqlite; '?' parameters bind by position.
using System.ComponentModel;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbCommand : DbCommand
    {
        private string commandText = "";
        private OleDbConnection connection;
        private OleDbTransaction transaction;
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
        {
            CommandText = cmdText;
            Connection = connection;
            Transaction = transaction;
        }

        public override string CommandText
        {
            get => commandText;
            set => commandText = value ?? "";
        }

        /// <summary>
        /// Any value is kept, negative ones too, and it is never read, whereas the real class
        /// throws ArgumentException for a negative timeout.
        /// </summary>
        public override int CommandTimeout { get; set; } = 30;

        /// <summary>
        /// Stored but never read: Build always runs CommandText as SQL text, so StoredProcedure and
        /// TableDirect do not call a procedure or open a table as the real class does.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;

        public new OleDbConnection Connection
        {
            get => connection;
            set => connection = value;
        }

        protected override DbConnection DbConnection
        {
            get => connection;
            set => connection = (OleDbConnection)value;
        }

        public new OleDbTransaction Transaction
        {
            get => transaction;
            set => transaction = value;
        }

        protected override DbTransaction DbTransaction
        {
            get => transaction;
            set => transaction = (OleDbTransaction)value;
        }

        public new OleDbParameterCollection Parameters => parameters;

        protected override DbParameterCollection DbParameterCollection => parameters;

        [Browsable(false)]
        public override bool DesignTimeVisible { get; set; } = true;

        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

        protected override DbParameter CreateDbParameter() => new OleDbParameter();

        /// <summary>
        /// Cancel and Prepare do nothing in this stub, unlike the real class, which asks the
        /// provider to cancel or prepare the command.
        /// </summary>
        public override void Cancel() { }

        public override void Prepare() { }

        // The SQLite command for this command's text, with the parameters bound.
        private SqliteCommand Build(string caller)
        {
            if (connection == null)
                throw new InvalidOperationException(caller + ": Connection property has not been initialized.");
            if (connection.Inner == null)
                throw new InvalidOperationException(caller + " requires an open and available Connection. The connection's current state is closed.");
            if (commandText.Trim().Length == 0)
                throw new InvalidOperationException(caller + ": CommandText property has not been initialized");
            JetSql.Statement st = JetSql.Translate(commandText);
            if (st.ParameterCount > parameters.Count)
                throw new OleDbException("No value given for one or more required parameters.");
            var cmd = connection.Inner.CreateCommand();
            cmd.CommandText = st.Sql;
            if (st.Run != null)
            {
                // DDL run step by step (JetSql.AlterTable); the command left is one without rows
                try
                {
                    st.Run(connection.Inner);
                }
                catch (SqliteException ex)
                {
                    cmd.Dispose();
                    throw new OleDbException(JetSql.Message(ex), ex);
                }
                cmd.CommandText = "PRAGMA foreign_keys=OFF";
            }
            // The command's own Transaction property is never read here, and the command always
            // joins the connection's pending transaction; the real class throws
            // InvalidOperationException when the two differ.
            if (connection.Transaction != null && connection.Transaction.Inner != null)
                cmd.Transaction = connection.Transaction.Inner;
            for (int i = 0; i < st.ParameterCount; i++)
                cmd.Parameters.Add(new SqliteParameter("@p" + i, JetSql.ToSqlite(parameters[i].Value, parameters[i].OleDbType)));
            return cmd;
        }

        public override int ExecuteNonQuery()
        {
            using (var cmd = Build("ExecuteNonQuery"))
            {
                try
                {
                    return cmd.ExecuteNonQuery();
                }
                catch (SqliteException ex)
                {
                    throw new OleDbException(JetSql.Message(ex), ex);
                }
            }
        }

        public override object ExecuteScalar()
        {
            using (var r = ExecuteReader(CommandBehavior.Default))
            {
                if (!r.Read() || r.FieldCount == 0)
                    return null;
                return r.GetValue(0);
            }
        }

        public new OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            var cmd = Build("ExecuteReader");
            try
            {
                var inner = cmd.ExecuteReader(behavior & ~CommandBehavior.CloseConnection);
                return new OleDbDataReader(cmd, inner, behavior, connection);
            }
            catch (SqliteException ex)
            {
                cmd.Dispose();
                throw new OleDbException(JetSql.Message(ex), ex);
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }
    }
}
