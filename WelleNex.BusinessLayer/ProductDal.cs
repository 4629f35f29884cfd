/*
 * Loads a single product from an Access database through the OleDbDataAccess base. The constructor
 * fills ConnString from JET_CONNECTION_STRING and the file path, and GetProductByID opens the
 * connection, runs one parameterized query and maps the row into a ProductC. Only ID, Name and
 * Category are read, so every other ProductC property stays at its default. The connection is
 * opened and closed inside each call, so none is held between calls.
 */
using System;
using System.Collections.Generic;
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
            // The path goes into the template's format placeholder, and ConnString must be set
            // before OpenConnection is called.
            ConnString = string.Format(JET_CONNECTION_STRING, db_path);
        }

        /// <summary>
        /// Der Artikel mit der ID; null, wenn es ihn nicht gibt.
        /// </summary>
        public ProductC GetProductByID(int id)
        {
            try
            {
                OpenConnection();
                // The ? placeholder is bound by position to id, so no value is pasted into the SQL
                // text.
                DataTable table = GetDataTable("SELECT ID, [Name], Category FROM Products WHERE ID = ?", id);
                if (table.Rows.Count == 0)
                    return null;
                // Only the first row is used; when there is no row, the early return above still
                // runs the finally block, which closes the connection.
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
        public ProductC()
        {
            // Both lists start empty rather than null, so callers can add distributors straight
            // away without a null check.
            DistributorID = new List<int>();
            DistributorProductNr = new List<string>();
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// Artikelnummer.
        /// </summary>
        public string CodeNr { get; set; }
        public string Unit { get; set; }
        public string Description { get; set; }
        public string ShortComment { get; set; }
        public string BarCodeNr { get; set; }
        public int PicID { get; set; }
        public string PicturePath { get; set; }
        public decimal SalesPrice { get; set; }
        public decimal SalesPriceMin { get; set; }
        public decimal SalesPriceMax { get; set; }
        /// <summary>
        /// Verkaufspreis netto oder brutto.
        /// </summary>
        public int SalesPriceType { get; set; }
        public decimal PurchasePrice { get; set; }
        /// <summary>
        /// MwSt-Satz in %.
        /// </summary>
        public decimal VAT { get; set; }
        /// <summary>
        /// Höchstrabatt in %.
        /// </summary>
        public decimal Discount { get; set; }
        public bool Undiscountable { get; set; }
        public bool UseStock { get; set; }
        public string StorehouseName { get; set; }
        public decimal StockTot { get; set; }
        public decimal StockMin { get; set; }
        public decimal StockMax { get; set; }
        public DateTime RegisterDate { get; set; }
        public bool Unavailability { get; set; }
        public DateTime UnavailabilityDate { get; set; }
        /// <summary>
        /// Die Lieferanten (Distributors.ID) und, an derselben Stelle, ihre Artikelnummern.
        /// </summary>
        public List<int> DistributorID { get; set; }
        public IList<string> DistributorProductNr { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
    }
}
