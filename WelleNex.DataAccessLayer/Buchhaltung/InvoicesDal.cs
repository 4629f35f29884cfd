/*
 * Reads an invoice and its line items from the Invoices and InRptDetails tables through BaseDal's
 * DataAccess, running both queries inside one WithConnection call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using WelleNex.BusinessLayer;

namespace Buchhaltung
{
    public class InvoicesDal : BaseDal<Invoices>
    {
        public InvoicesDal(string connString)
            : base(connString, "Invoices")
        {
        }

        /// <summary>
        /// Die Rechnung mit ihren Positionen aus InRptDetails; null, wenn es sie nicht gibt.
        /// </summary>
        public Invoices GetInvoiceByID(int id)
        {
            return DataAccess.WithConnection(() =>
            {
                if (DataAccess.GetDataTable("SELECT ID FROM Invoices WHERE ID = ?", id).Rows.Count == 0)
                    return null;
                // Only the invoice ID and each line's ID and sum are filled, so all other fields
                // keep their defaults.
                var invoice = new Invoices { ID = id, ItemList = new List<InRptDetail>() };
                // A null Summe goes through DBNullValue before conversion, and an invoice with no
                // lines gets an empty ItemList rather than null.
                foreach (DataRow row in DataAccess.GetDataTable("SELECT ID, Summe FROM InRptDetails WHERE REID = ?", id).Rows)
                    invoice.ItemList.Add(new InRptDetail { ID = Convert.ToInt32(row["ID"]), Summe = Convert.ToDecimal(row["Summe"].DBNullValue()) });
                return invoice;
            });
        }
    }
}
