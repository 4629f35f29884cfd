// Stand-in for System.Data.OleDb.OleDbException of the Jet 4.0 OLE DB provider (runs over SQLite, see JetSql.cs).
using System.Data.Common;

namespace System.Data.OleDb
{
    internal sealed class OleDbException : DbException
    {
        internal OleDbException(string message) : base(message) { }

        internal OleDbException(string message, Exception inner) : base(message, inner) { }

        // E_FAIL, the code Jet reports for most errors
        public override int ErrorCode => unchecked((int)0x80004005);
    }
}
