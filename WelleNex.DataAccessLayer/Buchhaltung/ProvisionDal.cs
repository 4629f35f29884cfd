/*
 * Reads commission rows from TeamworkProvision into Provision objects through BaseDal's
 * DataAccess, returning either all rows or only those of one invoice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using WelleNex.BusinessLayer;

namespace Buchhaltung
{
    public class ProvisionDal : BaseDal<Provision>
    {
        public ProvisionDal(string connString)
            : base(connString, "TeamworkProvision")
        {
        }

        /// <summary>
        /// Die Provisionen einer Rechnung; mit 0 alle Provisionen.
        /// </summary>
        public List<Provision> GetAll(int invoiceId)
        {
            var list = new List<Provision>();
            // Zero selects every row, so an invoice ID of 0 cannot be queried on its own. The
            // connection is held only for the query, and the mapping below runs after it has been
            // released.
            DataTable table = DataAccess.WithConnection(() => invoiceId == 0
                ? DataAccess.GetDataTable("SELECT * FROM TeamworkProvision")
                : DataAccess.GetDataTable("SELECT * FROM TeamworkProvision WHERE InvoiceId = ?", invoiceId));
            foreach (DataRow row in table.Rows)
            {
                // Nullable columns pass through DBNullValue before conversion, while ID is
                // converted directly and must not be null.
                list.Add(new Provision
                {
                    ID = Convert.ToInt32(row["ID"]),
                    InvoiceId = Convert.ToInt32(row["InvoiceId"].DBNullValue()),
                    InRptDetailId = Convert.ToInt32(row["InRptDetailId"].DBNullValue()),
                    Prozent = Convert.ToDecimal(row["Prozent"].DBNullValue()),
                    Provisionsbetrag = Convert.ToDecimal(row["Provisionsbetrag"].DBNullValue()),
                    ProvisionTyp = Convert.ToInt32(row["ProvisionTyp"].DBNullValue()),
                    Verrechnet = Convert.ToBoolean(row["Verrechnet"].DBNullValue())
                });
            }
            return list;
        }
    }
}
