using System;
using System.Data;

namespace WelleNex.BrinoLix.BusinessLayer
{
    /// <summary>
    /// ICustomerRepository over the Customers table of a main.mdb.
    /// </summary>
    public class CustomerRepository : ICustomerRepository
    {
        private readonly IStatisticData CustomerData;

        /// <summary>
        /// dbPath is the full path of the database file.
        /// </summary>
        public CustomerRepository(string dbPath)
        {
            CustomerData = new StatisticDataDefaultImpl(string.Format(AppInfo.WELLENEX_DB_PROVIDER, dbPath));
        }

        /// <summary>
        /// Returns null when no customer has this ID.
        /// </summary>
        public BrinoLix.Access.Customer GetById(string id)
        {
            DataTable dt = CustomerData.GetDataTable("SELECT ID, Firma, Strasse, PLZ, Ort, Land FROM Customers WHERE ID = ?", true, Convert.ToInt32(id));
            if (dt.Rows.Count == 0)
                return null;

            DataRow row = dt.Rows[0];
            return new BrinoLix.Access.Customer
            {
                ID = row["ID"].ToString(),
                Firma = row["Firma"].ToString(),
                Straße = row["Strasse"].ToString(),
                PLZ = row["PLZ"].ToString(),
                Ort = row["Ort"].ToString(),
                Land = row["Land"].ToString()
            };
        }

        /// <summary>
        /// All customers; Filter is a WHERE condition and SortField an ORDER BY list, both as the
        /// caller wrote them ("" for none).
        /// </summary>
        public DataTable AllData(string SortField, string Filter)
        {
            string sql = "SELECT * FROM Customers";
            if (!string.IsNullOrEmpty(Filter))
                sql += " WHERE " + Filter;
            if (!string.IsNullOrEmpty(SortField))
                sql += " ORDER BY " + SortField;
            return CustomerData.GetDataTable(sql, true);
        }

        public DataTable ExecuteQuery(string SQLQuery)
        {
            return CustomerData.GetDataTable(SQLQuery, true);
        }
    }
}
