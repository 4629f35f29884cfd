using System.Data;
using WelleNex.DataAccessLayer;

namespace WelleNex.BusinessLayer
{
    /// <summary>
    /// Liest Kunden aus der Tabelle Customers der main.mdb.
    /// </summary>
    public class CustomerDal : OleDbDataAccess
    {
        public CustomerDal(string db_path)
        {
            ConnString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False", db_path);
        }

        /// <summary>
        /// Der Kunde mit der ID; null, wenn es ihn nicht gibt.
        /// </summary>
        public CustomerC GetCustomerByID(int id)
        {
            try
            {
                OpenConnection();
                DataTable table = GetDataTable("SELECT ID, Nummer, Firma, Vorname, Nachname FROM Customers WHERE ID = ?", id);
                if (table.Rows.Count == 0)
                    return null;
                DataRow row = table.Rows[0];
                return new CustomerC
                {
                    ID = (int)row["ID"],
                    Nummer = row["Nummer"].DBNullStr(),
                    Firma = row["Firma"].DBNullStr(),
                    Vorname = row["Vorname"].DBNullStr(),
                    Nachname = row["Nachname"].DBNullStr()
                };
            }
            finally
            {
                CloseConnection();
            }
        }
    }

    /// <summary>
    /// Ein Kunde (Zeile der Tabelle Customers).
    /// </summary>
    public class CustomerC
    {
        public int ID { get; set; }
        public string Nummer { get; set; }
        public string Firma { get; set; }
        public string Vorname { get; set; }
        public string Nachname { get; set; }
    }
}
