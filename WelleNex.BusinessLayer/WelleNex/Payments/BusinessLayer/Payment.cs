using System;

namespace WelleNex.Payments.BusinessLayer
{
    /// <summary>
    /// Ein Zahlungseingang zu einer Rechnung (Tabelle Payments).
    /// </summary>
    [Serializable]
    public class Payment
    {
        public int ID { get; set; }
        /// <summary>
        /// Die Rechnung (Invoices.ID, Spalte REID).
        /// </summary>
        public int InvoiceID { get; set; }
        public DateTime Datum { get; set; }
        public decimal Betrag { get; set; }
        public decimal Skonto { get; set; }
        /// <summary>
        /// Was bezahlt wird; gespeichert als Zahl in der Textspalte Status.
        /// </summary>
        public Subject Status { get; set; }
        public string Bemerkungen { get; set; }
    }
}
