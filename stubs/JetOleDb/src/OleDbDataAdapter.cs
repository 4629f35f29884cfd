// Stand-in for System.Data.OleDb.OleDbDataAdapter of the Jet 4.0 OLE DB provider (over SQLite, see JetSql.cs).
using System.Data.Common;

namespace System.Data.OleDb
{
    internal delegate void OleDbRowUpdatingEventHandler(object sender, OleDbRowUpdatingEventArgs e);

    internal delegate void OleDbRowUpdatedEventHandler(object sender, OleDbRowUpdatedEventArgs e);

    internal sealed class OleDbRowUpdatingEventArgs : RowUpdatingEventArgs
    {
        public OleDbRowUpdatingEventArgs(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(dataRow, command, statementType, tableMapping) { }

        public new OleDbCommand Command
        {
            get => (OleDbCommand)base.Command;
            set => base.Command = value;
        }
    }

    internal sealed class OleDbRowUpdatedEventArgs : RowUpdatedEventArgs
    {
        public OleDbRowUpdatedEventArgs(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(dataRow, command, statementType, tableMapping) { }

        public new OleDbCommand Command => (OleDbCommand)base.Command;
    }

    internal sealed class OleDbDataAdapter : DbDataAdapter, IDbDataAdapter, ICloneable
    {
        public OleDbDataAdapter() { }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
        {
            SelectCommand = new OleDbCommand(selectCommandText, new OleDbConnection(selectConnectionString));
        }

        public new OleDbCommand SelectCommand
        {
            get => (OleDbCommand)base.SelectCommand;
            set => base.SelectCommand = value;
        }

        public new OleDbCommand InsertCommand
        {
            get => (OleDbCommand)base.InsertCommand;
            set => base.InsertCommand = value;
        }

        public new OleDbCommand UpdateCommand
        {
            get => (OleDbCommand)base.UpdateCommand;
            set => base.UpdateCommand = value;
        }

        public new OleDbCommand DeleteCommand
        {
            get => (OleDbCommand)base.DeleteCommand;
            set => base.DeleteCommand = value;
        }

        public event OleDbRowUpdatingEventHandler RowUpdating;

        public event OleDbRowUpdatedEventHandler RowUpdated;

        protected override RowUpdatingEventArgs CreateRowUpdatingEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new OleDbRowUpdatingEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new OleDbRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            RowUpdating?.Invoke(this, (OleDbRowUpdatingEventArgs)value);
        }

        protected override void OnRowUpdated(RowUpdatedEventArgs value)
        {
            RowUpdated?.Invoke(this, (OleDbRowUpdatedEventArgs)value);
        }

        object ICloneable.Clone()
        {
            var a = new OleDbDataAdapter();
            a.SelectCommand = (OleDbCommand)SelectCommand?.Clone();
            a.InsertCommand = (OleDbCommand)InsertCommand?.Clone();
            a.UpdateCommand = (OleDbCommand)UpdateCommand?.Clone();
            a.DeleteCommand = (OleDbCommand)DeleteCommand?.Clone();
            return a;
        }
    }
}
