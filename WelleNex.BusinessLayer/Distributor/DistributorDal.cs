using System.Data;
using WelleNex.DataAccessLayer;

namespace WelleNex.BusinessLayer.Distributor
{
    /// <summary>
    /// Liest Lieferanten aus der Tabelle Distributors der main.mdb.
    /// </summary>
    public class DistributorDal : OleDbDataAccess
    {
        public DistributorDal(string db_path)
        {
            ConnString = string.Format(JET_CONNECTION_STRING, db_path);
        }

        /// <summary>
        /// Der Lieferant mit der ID; null, wenn es ihn nicht gibt.
        /// </summary>
        public DistributorC GetDistributorByID(int id)
        {
            try
            {
                OpenConnection();
                DataTable table = GetDataTable("SELECT ID, CompanyName, MyCustomerNumber FROM Distributors WHERE ID = ?", id);
                if (table.Rows.Count == 0)
                    return null;
                DataRow row = table.Rows[0];
                return new DistributorC
                {
                    ID = (int)row["ID"],
                    CompanyName = row["CompanyName"].DBNullStr(),
                    MyCustomerNumber = row["MyCustomerNumber"].DBNullStr()
                };
            }
            finally
            {
                CloseConnection();
            }
        }
    }
}
