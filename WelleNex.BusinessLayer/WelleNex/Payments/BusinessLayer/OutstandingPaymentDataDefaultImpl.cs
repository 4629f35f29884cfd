/*
 * Answers both outstanding-payment queries against the Invoices table through one OleDbDataAccess
 * built from the given connection string. Where turns the filter table into a WHERE clause plus a
 * parameter list whose order matches the ? placeholders. GetData and GetTotalOutstanding each open
 * the connection, run their query with those values and close it in finally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using WelleNex.BusinessLayer;
using WelleNex.DataAccessLayer;

namespace WelleNex.Payments.BusinessLayer
{
    /// <summary>
    /// Die offenen Posten: unbezahlte Rechnungen (Stat '0') der main.mdb. Filters kennt
    /// "CustomerID" (Kunden-ID) sowie "FromDate" und "ToDate" (DateTime, Rechnungsdatum, beide Tage
    /// eingeschlossen); ein fehlender Schlüssel filtert nicht.
    /// </summary>
    public class OutstandingPaymentDataDefaultImpl : IOutstandingPaymentData
    {
        private readonly OleDbDataAccess da;

        public OutstandingPaymentDataDefaultImpl(string oledbConnectionString)
        {
            da = new OleDbDataAccess(oledbConnectionString);
        }

        /// <summary>
        /// Die offenen Rechnungen nach Datum.
        /// </summary>
        public DataTable GetData(Hashtable Filters)
        {
            List<object> values;
            string where = Where(Filters, out values);
            try
            {
                da.OpenConnection();
                return da.GetDataTable("SELECT ID, ReNr, Datum, KundeID, KundeName, GesamtBetrag, OffeneBetrag, MahnStatus, NextMahnDatum FROM Invoices" + where + " ORDER BY Datum", values.ToArray());
            }
            finally
            {
                da.CloseConnection();
            }
        }

        /// <summary>
        /// Die Summe der offenen Beträge; 0 ohne offene Rechnung.
        /// </summary>
        public float GetTotalOutstanding(Hashtable Filters)
        {
            List<object> values;
            string where = Where(Filters, out values);
            try
            {
                da.OpenConnection();
                return Convert.ToSingle(da.GetSingleResult("SELECT Sum(OffeneBetrag) FROM Invoices" + where, values.ToArray()).DBNullValue());
            }
            finally
            {
                da.CloseConnection();
            }
        }

        private static string Where(Hashtable Filters, out List<object> values)
        {
            // The unpaid status is always the first parameter because Stat = ? is always the first
            // placeholder.
            values = new List<object> { PublicConst.RechnungStatusUnbezahlt };
            string where = " WHERE Stat = ?";
            // A null or empty CustomerID adds no filter, while text that is not a number makes
            // Convert.ToInt32 throw.
            if (Filters["CustomerID"] != null && Filters["CustomerID"].ToString() != string.Empty)
            {
                where += " AND KundeID = ?";
                values.Add(Convert.ToInt32(Filters["CustomerID"]));
            }
            // Only a boxed DateTime counts, so a date passed as a string is ignored and filters
            // nothing.
            if (Filters["FromDate"] is DateTime)
            {
                where += " AND Datum >= ?";
                values.Add(((DateTime)Filters["FromDate"]).Date);
            }
            if (Filters["ToDate"] is DateTime)
            {
                where += " AND Datum < ?";
                // The bound is midnight at the start of the day after ToDate and is exclusive. An
                // invoice at 23:59 on ToDate is therefore still included, whatever time of day
                // ToDate carried.
                values.Add(((DateTime)Filters["ToDate"]).Date.AddDays(1));
            }
            return where;
        }
    }
}
