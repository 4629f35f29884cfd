using System;
using System.Data;
using System.Data.OleDb;
using WelleNex.DataAccessLayer;

namespace WelleNex.BrinoLix.BusinessLayer
{
    /// <summary>
    /// One-call reads from a main.mdb: every method opens its own connection to the database file
    /// mdbPath and closes it again (the reader when it is disposed).
    /// </summary>
    public class BaseOleDbDataAccess
    {
        /// <summary>
        /// First value of the first row; DBNull for a NULL such as the SUM of no rows.
        /// </summary>
        public object GetScalar(string mdbPath, string sql)
        {
            OleDbDataAccess lowDA = Open(mdbPath);
            try
            {
                return lowDA.GetSingleResult(sql);
            }
            finally
            {
                lowDA.CloseConnection();
            }
        }

        /// <summary>
        /// A reader over the query's rows; disposing it closes the connection.
        /// </summary>
        public IDataReader GetDataReader(string mdbPath, string sql)
        {
            var connection = new OleDbConnection(string.Format(AppInfo.WELLENEX_DB_PROVIDER, mdbPath));
            connection.Open();
            try
            {
                using (var cmd = new OleDbCommand(sql, connection))
                    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Close();
                throw;
            }
        }

        /// <summary>
        /// All rows and columns of the table tableName.
        /// </summary>
        public DataTable GetFullDataTable(string mdbPath, string tableName)
        {
            OleDbDataAccess lowDA = Open(mdbPath);
            try
            {
                lowDA.TableName = tableName;
                return lowDA.GetDataTable("SELECT * FROM [" + tableName + "]");
            }
            finally
            {
                lowDA.CloseConnection();
            }
        }

        private static OleDbDataAccess Open(string mdbPath)
        {
            var lowDA = new OleDbDataAccess(string.Format(AppInfo.WELLENEX_DB_PROVIDER, mdbPath));
            string error = lowDA.OpenConnection();
            if (error.Length > 0)
                throw new Exception(error);
            return lowDA;
        }
    }

    /// <summary>
    /// Reading rows from the readers of BaseOleDbDataAccess.
    /// </summary>
    public static class DataReaderExtensions
    {
        /// <summary>
        /// Calls action once for every remaining row.
        /// </summary>
        public static void ReadAll(this IDataReader reader, Action<IDataRecord> action)
        {
            while (reader.Read())
                action(reader);
        }

        /// <summary>
        /// The value of the column named column, converted to T; DBNull gives default(T).
        /// </summary>
        public static T Get<T>(this IDataRecord record, string column)
        {
            object value = record[column];
            if (value == DBNull.Value)
                return default(T);
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
