// Stand-in for System.Data.OleDb.OleDbDataAdapter of the Jet 4.0 OLE DB provider (over SQLite, see JetSql.cs).
using System.Data.Common;

namespace System.Data.OleDb
{
    /// <summary>
    /// Here only SelectCommand is typed OleDbCommand; System.Data types all four commands.
    /// </summary>
    internal sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public new OleDbCommand SelectCommand
        {
            get => (OleDbCommand)base.SelectCommand;
            set => base.SelectCommand = value;
        }
    }
}
