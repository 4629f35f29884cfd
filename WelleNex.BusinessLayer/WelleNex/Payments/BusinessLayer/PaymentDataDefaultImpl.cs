using System;
using System.Data;
using BrilaTix.BusinessLayer.Documents;
using WelleNex.BusinessLayer;
using WelleNex.DataAccessLayer;
using WelleNex.ExceptionHandler;

namespace WelleNex.Payments.BusinessLayer
{
    /// <summary>
    /// Zahlungen in der main.mdb (Tabelle Payments); Speichern und Löschen setzen den offenen
    /// Betrag und den Status der Rechnung (Invoices) neu.
    /// </summary>
    public class PaymentDataDefaultImpl : IPaymentData
    {
        internal const string SELECT_PAYMENTS = "SELECT ID, REID, Datum, Betrag, Skonto, Status, Bemerkungen FROM Payments";

        private readonly OleDbDataAccess da;

        public PaymentDataDefaultImpl(string oledbConnectionString)
        {
            da = new OleDbDataAccess(oledbConnectionString);
        }

        /// <summary>
        /// Die Zahlung mit der ID; null, wenn es sie nicht gibt.
        /// </summary>
        public Payment GetPaymentByID(int PaymentID)
        {
            DataTable table;
            try
            {
                da.OpenConnection();
                table = da.GetDataTable(SELECT_PAYMENTS + " WHERE ID = ?", PaymentID);
            }
            finally
            {
                da.CloseConnection();
            }
            if (table.Rows.Count == 0)
                return null;

            DataRow row = table.Rows[0];
            int status;
            return new Payment
            {
                ID = (int)row["ID"],
                InvoiceID = Convert.ToInt32(row["REID"].DBNullValue()),
                Datum = row["Datum"] == DBNull.Value ? DateTime.MinValue : (DateTime)row["Datum"],
                Betrag = Convert.ToDecimal(row["Betrag"].DBNullValue()),
                Skonto = Convert.ToDecimal(row["Skonto"].DBNullValue()),
                Status = int.TryParse(row["Status"].DBNullStr(), out status) ? (Subject)status : Subject.Undefine,
                Bemerkungen = row["Bemerkungen"].DBNullStr()
            };
        }

        /// <summary>
        /// Bucht die Zahlung auf die Rechnung: neu bei ID 0 (die neue ID steht danach in
        /// payment.ID), sonst geändert. false, wenn das scheitert; der Fehler wird protokolliert.
        /// </summary>
        public bool SavePayment(Payment payment, Invoice invoice)
        {
            try
            {
                da.OpenConnection();
                da.BeginTrans();
                payment.InvoiceID = invoice.ID;
                string status = ((int)payment.Status).ToString();
                if (payment.ID > 0)
                    da.ExecuteTransactionNonQuery("UPDATE Payments SET REID = ?, Datum = ?, Betrag = ?, Skonto = ?, Status = ?, Bemerkungen = ? WHERE ID = ?",
                        payment.InvoiceID, payment.Datum, payment.Betrag, payment.Skonto, status, payment.Bemerkungen, payment.ID);
                else
                    payment.ID = da.InsertTransactionDataAndGetIdentity("INSERT INTO Payments (REID, Datum, Betrag, Skonto, Status, Bemerkungen) VALUES (?, ?, ?, ?, ?, ?)",
                        payment.InvoiceID, payment.Datum, payment.Betrag, payment.Skonto, status, payment.Bemerkungen);
                UpdateOpenAmount(invoice);
                da.CommitTrans();
                return true;
            }
            catch (Exception ex)
            {
                da.Rollback();
                Handler.HandleException("Fehler beim Speichern der Zahlung", ex, false);
                return false;
            }
            finally
            {
                da.CloseConnection();
            }
        }

        /// <summary>
        /// Löscht die Zahlung der Rechnung; false, wenn die Rechnung keine Zahlung mit der ID hat
        /// oder das Löschen scheitert (der Fehler wird protokolliert).
        /// </summary>
        public bool DeletePayment(int PaymentID, Invoice invoice)
        {
            try
            {
                da.OpenConnection();
                da.BeginTrans();
                int rows = da.ExecuteTransactionNonQuery("DELETE FROM Payments WHERE ID = ? AND REID = ?", PaymentID, invoice.ID);
                UpdateOpenAmount(invoice);
                da.CommitTrans();
                return rows > 0;
            }
            catch (Exception ex)
            {
                da.Rollback();
                Handler.HandleException("Fehler beim Löschen der Zahlung", ex, false);
                return false;
            }
            finally
            {
                da.CloseConnection();
            }
        }

        /// <summary>
        /// Die Zahlungen der Rechnung nach Datum.
        /// </summary>
        public DataTable GetAllPayments(string InvoiceID)
        {
            try
            {
                da.OpenConnection();
                return da.GetDataTable(SELECT_PAYMENTS + " WHERE REID = ? ORDER BY Datum", Convert.ToInt32(InvoiceID));
            }
            finally
            {
                da.CloseConnection();
            }
        }

        /// <summary>
        /// Offener Betrag = GesamtBetrag der Rechnung − alle Zahlungen und Skonti; ist nichts mehr
        /// offen, gilt sie als bezahlt. Läuft in der Transaktion des Aufrufers.
        /// </summary>
        private void UpdateOpenAmount(Invoice invoice)
        {
            decimal paid = 0;
            foreach (DataRow row in da.GetDataTable("SELECT Betrag, Skonto FROM Payments WHERE REID = ?", invoice.ID).Rows)
                paid += Convert.ToDecimal(row["Betrag"].DBNullValue()) + Convert.ToDecimal(row["Skonto"].DBNullValue());
            decimal brutto = Convert.ToDecimal(da.GetSingleResult("SELECT GesamtBetrag FROM Invoices WHERE ID = ?", invoice.ID).DBNullValue());

            invoice.OffenerBetrag = brutto - paid;
            da.ExecuteTransactionNonQuery("UPDATE Invoices SET OffeneBetrag = ?, Stat = ? WHERE ID = ?",
                invoice.OffenerBetrag, invoice.OffenerBetrag > 0 ? PublicConst.RechnungStatusUnbezahlt : PublicConst.RechnungStatusBezahlt, invoice.ID);
        }
    }
}
