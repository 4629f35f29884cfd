using WelleNex.DataAccessLayer;

namespace WelleNex.BusinessLayer
{
    /// <summary>
    /// Basis der Manager, die über LowDA auf eine main.mdb zugreifen.
    /// </summary>
    public class BaseManager
    {
        /// <summary>
        /// Der Datenzugriff auf die Datenbank aus dem Konstruktor.
        /// </summary>
        protected OleDbDataAccess LowDA;

        /// <summary>
        /// dbPath ist der volle Pfad der Datenbankdatei.
        /// </summary>
        public BaseManager(string dbPath)
        {
            LowDA = new OleDbDataAccess(string.Format(OleDbDataAccess.JET_CONNECTION_STRING, dbPath));
        }
    }
}
