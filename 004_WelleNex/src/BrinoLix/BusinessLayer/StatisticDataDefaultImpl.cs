using System.Data;
using System.Data.OleDb;

namespace WelleNex.BrinoLix.BusinessLayer
{
    /// <summary>
    /// IStatisticData over one Jet connection. GetDataTable opens the connection when needed;
    /// with CloseConnection false it stays open for the next call, as after OpenConnection.
    /// Errors are thrown to the caller.
    /// </summary>
    public class StatisticDataDefaultImpl : IStatisticData
    {
        private readonly string ConnString;
        private OleDbConnection Connection;

        public StatisticDataDefaultImpl(string oledbConnectionString)
        {
            ConnString = oledbConnectionString;
        }

        public DataTable GetDataTable(string SqlQuery, bool CloseConnection)
        {
            return GetDataTable(SqlQuery, CloseConnection, new object[0]);
        }

        public DataTable GetDataTable(string SqlQuery, bool closeAfter, params object[] Values)
        {
            OpenConnection();
            try
            {
                using (var cmd = new OleDbCommand(SqlQuery, Connection))
                {
                    foreach (object value in Values)
                        cmd.Parameters.AddWithValue("?", value);
                    var dt = new DataTable();
                    using (var adapter = new OleDbDataAdapter(cmd))
                        adapter.Fill(dt);
                    return dt;
                }
            }
            finally
            {
                if (closeAfter)
                    CloseConnection();
            }
        }

        public void OpenConnection()
        {
            if (Connection != null)
                return;
            var connection = new OleDbConnection(ConnString);
            connection.Open();
            Connection = connection;
        }

        public void CloseConnection()
        {
            if (Connection == null)
                return;
            Connection.Close();
            Connection = null;
        }
    }
}
