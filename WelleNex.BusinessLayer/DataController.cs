using WelleNex.DataAccessLayer;

namespace WelleNex.BusinessLayer
{
    /// <summary>
    /// Hält den GenericManager für freie Abfragen auf einer main.mdb.
    /// </summary>
    public class DataController
    {
        public GenericManager GenericMan { get; private set; }

        /// <summary>
        /// mdbPath ist der volle Pfad der Datenbankdatei.
        /// </summary>
        public void InitGenericManager(string mdbPath)
        {
            GenericMan = new GenericManager(string.Format(OleDbDataAccess.JET_CONNECTION_STRING, mdbPath));
        }
    }
}
