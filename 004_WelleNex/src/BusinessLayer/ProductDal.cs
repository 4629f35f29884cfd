using System.Data;
using WelleNex.DataAccessLayer;

namespace WelleNex.BusinessLayer
{
    /// <summary>
    /// Liest Artikel aus der Tabelle Products der main.mdb.
    /// </summary>
    public class ProductDal : OleDbDataAccess
    {
        public ProductDal(string db_path)
        {
            ConnString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False", db_path);
        }

        /// <summary>
        /// Der Artikel mit der ID; null, wenn es ihn nicht gibt.
        /// </summary>
        public ProductC GetProductByID(int id)
        {
            try
            {
                OpenConnection();
                DataTable table = GetDataTable("SELECT ID, [Name], Category FROM Products WHERE ID = ?", id);
                if (table.Rows.Count == 0)
                    return null;
                DataRow row = table.Rows[0];
                return new ProductC
                {
                    ID = (int)row["ID"],
                    Name = row["Name"].DBNullStr(),
                    Category = row["Category"].DBNullStr()
                };
            }
            finally
            {
                CloseConnection();
            }
        }
    }

    /// <summary>
    /// Ein Artikel (Zeile der Tabelle Products).
    /// </summary>
    public class ProductC
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
    }
}
