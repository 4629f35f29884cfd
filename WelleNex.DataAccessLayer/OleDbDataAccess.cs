using System;
using System.Data;
using System.Data.OleDb;

namespace WelleNex.DataAccessLayer
{
    /// <summary>
    /// Zugriff auf eine Jet-Datenbank (main.mdb) über genau eine Verbindung je Instanz.
    /// OpenConnection liefert "" oder den Fehlertext statt einer Exception; alle Abfragen werfen
    /// bei einem Fehler und legen den Fehlertext vorher in ErrorString ab.
    /// </summary>
    public class OleDbDataAccess
    {
        /// <summary>
        /// Jet-Verbindungszeichenfolge für den Pfad {0} einer .mdb-Datei.
        /// </summary>
        public const string JET_CONNECTION_STRING = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False";

        private OleDbConnection _connection;
        private OleDbTransaction _transaction;

        public OleDbDataAccess()
        {
            ConnString = "";
            TableName = "";
            ErrorString = "";
        }

        public OleDbDataAccess(string connectionString)
            : this()
        {
            ConnString = connectionString;
        }

        #region Properties

        /// <summary>
        /// Jet-Verbindungszeichenfolge ("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=...").
        /// </summary>
        public string ConnString { get; set; }

        /// <summary>
        /// Name der DataTable, die GetDataTable füllt.
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// Text des letzten Fehlers; "" nach einem erfolgreichen Aufruf.
        /// </summary>
        public string ErrorString { get; private set; }

        #endregion

        #region Connection

        /// <summary>
        /// Öffnet die Verbindung (eine bereits offene bleibt bestehen). Gibt "" zurück oder den
        /// Fehlertext, wenn die Datenbank nicht geöffnet werden kann.
        /// </summary>
        public string OpenConnection()
        {
            ErrorString = "";
            if (_connection != null && _connection.State == ConnectionState.Open)
                return ErrorString;
            try
            {
                _connection = new OleDbConnection(ConnString);
                _connection.Open();
            }
            catch (Exception ex)
            {
                _connection = null;
                ErrorString = ex.Message;
            }
            return ErrorString;
        }

        /// <summary>
        /// Schließt die Verbindung; ohne offene Verbindung geschieht nichts.
        /// </summary>
        public void CloseConnection()
        {
            _transaction = null;
            if (_connection == null)
                return;
            _connection.Close();
            _connection = null;
        }

        /// <summary>
        /// Öffnet die Verbindung, führt work aus und schließt sie danach wieder. Lässt sich die
        /// Datenbank nicht öffnen, kommt eine Exception mit dem Fehlertext von OpenConnection.
        /// </summary>
        public T WithConnection<T>(Func<T> work)
        {
            string error = OpenConnection();
            if (error.Length > 0)
                throw new Exception(error);
            try
            {
                return work();
            }
            finally
            {
                CloseConnection();
            }
        }

        #endregion

        #region Transaction

        public void BeginTrans()
        {
            _transaction = Connection().BeginTransaction();
        }

        public void CommitTrans()
        {
            if (_transaction == null)
                throw new InvalidOperationException("Es ist keine Transaktion aktiv.");
            _transaction.Commit();
            _transaction = null;
        }

        /// <summary>
        /// Macht die laufende Transaktion rückgängig; ohne Transaktion oder ohne offene
        /// Verbindung geschieht nichts.
        /// </summary>
        public void Rollback()
        {
            if (_transaction == null)
                return;
            if (_connection != null && _connection.State == ConnectionState.Open)
                _transaction.Rollback();
            _transaction = null;
        }

        /// <summary>
        /// Führt eine Änderungsabfrage innerhalb der mit BeginTrans begonnenen Transaktion aus und
        /// gibt die Anzahl der geänderten Datensätze zurück.
        /// </summary>
        public int ExecuteTransactionNonQuery(string sql, params object[] values)
        {
            return Run(sql, cmd => cmd.ExecuteNonQuery(), values);
        }

        /// <summary>
        /// INSERT innerhalb der Transaktion; gibt die neue ID (SELECT @@IDENTITY) zurück.
        /// </summary>
        public int InsertTransactionDataAndGetIdentity(string sql, params object[] values)
        {
            return InsertDataAndGetIdentity(sql, values);
        }

        #endregion

        #region Queries

        /// <summary>
        /// Erster Wert der ersten Zeile; null ohne Zeile, DBNull für NULL.
        /// </summary>
        public object GetSingleResult(string sql, params object[] values)
        {
            return Run(sql, cmd => cmd.ExecuteScalar(), values);
        }

        public DataTable GetDataTable(string sql, params object[] values)
        {
            return Run(sql, cmd =>
            {
                var table = new DataTable(TableName ?? "");
                using (var adapter = new OleDbDataAdapter(cmd))
                    adapter.Fill(table);
                return table;
            }, values);
        }

        public int ExecuteNonQuery(string sql, params object[] values)
        {
            return Run(sql, cmd => cmd.ExecuteNonQuery(), values);
        }

        public int UpdateData(string sql)
        {
            return ExecuteNonQuery(sql);
        }

        /// <summary>
        /// INSERT und danach SELECT @@IDENTITY auf derselben Verbindung; gibt die neue ID zurück.
        /// </summary>
        public int InsertDataAndGetIdentity(string sql, params object[] values)
        {
            return Run(sql, cmd =>
            {
                cmd.ExecuteNonQuery();
                cmd.CommandText = "SELECT @@IDENTITY";
                return Convert.ToInt32(cmd.ExecuteScalar());
            }, values);
        }

        /// <summary>
        /// Liefert einen Reader, auf dem Read() schon aufgerufen wurde. Er schließt die Verbindung
        /// nicht; der Aufrufer schließt ihn und danach die Verbindung.
        /// </summary>
        internal OleDbDataReader GetDataReaderSingleRowReaded(string sql)
        {
            ErrorString = "";
            try
            {
                var cmd = new OleDbCommand(sql, Connection(), _transaction);
                var reader = cmd.ExecuteReader();
                reader.Read();
                return reader;
            }
            catch (Exception ex)
            {
                ErrorString = ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Prüft über eine eigene Verbindung, ob die Tabelle existiert.
        /// </summary>
        public bool table_exist(string tableName)
        {
            ErrorString = "";
            try
            {
                using (var connection = new OleDbConnection(ConnString))
                {
                    connection.Open();
                    DataTable tables = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, tableName, "TABLE" });
                    return tables.Rows.Count > 0;
                }
            }
            catch (Exception ex)
            {
                ErrorString = ex.Message;
                throw;
            }
        }

        #endregion

        private OleDbConnection Connection()
        {
            if (_connection == null)
                throw new InvalidOperationException("Die Verbindung zur Datenbank ist nicht geöffnet.");
            return _connection;
        }

        /// <summary>
        /// values füllen die ?-Parameter der Abfrage der Reihe nach (null wird NULL).
        /// </summary>
        private T Run<T>(string sql, Func<OleDbCommand, T> action, object[] values = null)
        {
            ErrorString = "";
            try
            {
                using (var cmd = new OleDbCommand(sql, Connection(), _transaction))
                {
                    foreach (object value in values ?? new object[0])
                        cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
                    return action(cmd);
                }
            }
            catch (Exception ex)
            {
                ErrorString = ex.Message;
                throw;
            }
        }
    }
}
