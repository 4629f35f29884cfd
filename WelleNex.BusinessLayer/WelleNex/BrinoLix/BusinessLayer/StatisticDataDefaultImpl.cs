using System;
using System.Data;
using WelleNex.DataAccessLayer;

namespace WelleNex.BrinoLix.BusinessLayer
{
    /// <summary>
    /// IStatisticData over one Jet connection. GetDataTable opens the connection when needed;
    /// with CloseConnection false it stays open for the next call, as after OpenConnection.
    /// Errors are thrown to the caller.
    /// </summary>
    public class StatisticDataDefaultImpl : IStatisticData
    {
        private readonly OleDbDataAccess LowDA;

        public StatisticDataDefaultImpl(string oledbConnectionString)
        {
            LowDA = new OleDbDataAccess(oledbConnectionString);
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
                return LowDA.GetDataTable(SqlQuery, Values);
            }
            finally
            {
                if (closeAfter)
                    CloseConnection();
            }
        }

        public void OpenConnection()
        {
            string error = LowDA.OpenConnection();
            if (error.Length > 0)
                throw new Exception(error);
        }

        public void CloseConnection()
        {
            LowDA.CloseConnection();
        }
    }
}
