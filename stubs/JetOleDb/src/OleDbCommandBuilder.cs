// Stand-in for System.Data.OleDb.OleDbCommandBuilder of the Jet 4.0 OLE DB provider: builds the
// INSERT/UPDATE/DELETE commands of an OleDbDataAdapter from its SELECT (over SQLite, see JetSql.cs).
using System.Data.Common;

namespace System.Data.OleDb
{
    internal sealed class OleDbCommandBuilder : DbCommandBuilder
    {
        public OleDbCommandBuilder()
        {
            QuotePrefix = "[";
            QuoteSuffix = "]";
        }

        public OleDbCommandBuilder(OleDbDataAdapter adapter) : this()
        {
            DataAdapter = adapter;
        }

        public new OleDbDataAdapter DataAdapter
        {
            get => (OleDbDataAdapter)base.DataAdapter;
            set => base.DataAdapter = value;
        }

        public new OleDbCommand GetInsertCommand() => (OleDbCommand)base.GetInsertCommand();

        public new OleDbCommand GetUpdateCommand() => (OleDbCommand)base.GetUpdateCommand();

        public new OleDbCommand GetDeleteCommand() => (OleDbCommand)base.GetDeleteCommand();

        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
        {
        }

        protected override string GetParameterName(int parameterOrdinal) => "p" + parameterOrdinal;

        protected override string GetParameterName(string parameterName) => "@" + parameterName;

        protected override string GetParameterPlaceholder(int parameterOrdinal) => "?";

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            var a = (OleDbDataAdapter)adapter;
            if (a == base.DataAdapter)
                a.RowUpdating -= Handler;
            else
                a.RowUpdating += Handler;
        }

        private void Handler(object sender, OleDbRowUpdatingEventArgs e)
        {
            RowUpdatingHandler(e);
        }
    }
}
