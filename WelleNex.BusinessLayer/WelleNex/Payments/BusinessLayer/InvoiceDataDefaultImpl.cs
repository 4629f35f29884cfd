using System;
using System.Data;
using BrilaTix.BusinessLayer.Documents;
using WelleNex.BusinessLayer;
using WelleNex.DataAccessLayer;

namespace WelleNex.Payments.BusinessLayer
{
    /// <summary>
    /// Rechnungen und ihre Zahlungen in der main.mdb (Tabellen Invoices und Payments).
    /// </summary>
    public class InvoiceDataDefaultImpl : IInvoiceData
    {
        private readonly OleDbDataAccess da;

        public InvoiceDataDefaultImpl(string oledbConnectionString)
        {
            da = new OleDbDataAccess(oledbConnectionString);
        }

        /// <summary>
        /// Die Zahlungen der Rechnung nach Datum (ID, REID, Datum, Betrag, Skonto, Status,
        /// Bemerkungen).
        /// </summary>
        public DataTable GetPayments(int InvoiceID)
        {
            try
            {
                da.OpenConnection();
                return da.GetDataTable(PaymentDataDefaultImpl.SELECT_PAYMENTS + " WHERE REID = ? ORDER BY Datum", InvoiceID);
            }
            finally
            {
                da.CloseConnection();
            }
        }

        /// <summary>
        /// Schreibt offenen Betrag, Mahnstufe, nächstes Mahndatum und Wiederholung der Rechnung;
        /// gibt die Zahl der geänderten Zeilen zurück (0: keine Rechnung mit der ID).
        /// </summary>
        public int UpdateInvoice(Invoice invoice)
        {
            try
            {
                da.OpenConnection();
                return da.ExecuteNonQuery("UPDATE Invoices SET OffeneBetrag = ?, MahnStatus = ?, NextMahnDatum = ?, Wiederholung = ?, WiederholungStatus = ? WHERE ID = ?",
                    invoice.OffenerBetrag, invoice.MahnStatus, DateOrNull(invoice.NextMahndatum), DateOrNull(invoice.Wiederholung), invoice.WiederholungStatus, invoice.ID);
            }
            finally
            {
                da.CloseConnection();
            }
        }

        /// <summary>
        /// Die Rechnung mit der ID (Bruttobetrag, offener Betrag, Mahnung, Wiederholung); null, wenn
        /// es sie nicht gibt.
        /// </summary>
        public Invoice GetInvoiceByID(int InvoiceID)
        {
            DataTable table;
            try
            {
                da.OpenConnection();
                table = da.GetDataTable("SELECT ID, GesamtBetrag, OffeneBetrag, MahnStatus, NextMahnDatum, Wiederholung, WiederholungStatus FROM Invoices WHERE ID = ?", InvoiceID);
            }
            finally
            {
                da.CloseConnection();
            }
            if (table.Rows.Count == 0)
                return null;

            DataRow row = table.Rows[0];
            return new Invoice
            {
                ID = (int)row["ID"],
                Brutto = Convert.ToDecimal(row["GesamtBetrag"].DBNullValue()),
                OffenerBetrag = Convert.ToDecimal(row["OffeneBetrag"].DBNullValue()),
                MahnStatus = Convert.ToInt32(row["MahnStatus"].DBNullValue()),
                NextMahndatum = row["NextMahnDatum"] == DBNull.Value ? DateTime.MinValue : (DateTime)row["NextMahnDatum"],
                Wiederholung = row["Wiederholung"] == DBNull.Value ? DateTime.MinValue : (DateTime)row["Wiederholung"],
                WiederholungStatus = Convert.ToInt32(row["WiederholungStatus"].DBNullValue())
            };
        }

        /// <summary>
        /// Ein nie gesetztes Datum (DateTime.MinValue) wird NULL.
        /// </summary>
        private static object DateOrNull(DateTime value)
        {
            return value == DateTime.MinValue ? null : (object)value;
        }
    }
}
