using WelleNex.DataAccessLayer;

namespace WelleNex.BusinessLayer
{
    /// <summary>
    /// Liest Listenwerte (Tabelle Lists: Kundengruppen, Artikelkategorien, ...) der main.mdb.
    /// </summary>
    public class SettingManager2 : OleDbDataAccess
    {
        public SettingManager2(string db_path)
        {
            ConnString = string.Format(JET_CONNECTION_STRING, db_path);
        }

        /// <summary>
        /// Der Wert [Val] des Listeneintrags mit der ID; null, wenn es ihn nicht gibt.
        /// </summary>
        public string get_list_value(int id)
        {
            try
            {
                OpenConnection();
                object value = GetSingleResult("SELECT [Val] FROM Lists WHERE ID = ?", id);
                return value == null ? null : value.DBNullStr();
            }
            finally
            {
                CloseConnection();
            }
        }
    }
}
