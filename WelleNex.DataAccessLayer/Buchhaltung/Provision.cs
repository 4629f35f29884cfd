namespace Buchhaltung
{
    /// <summary>
    /// Provision für eine Rechnungsposition (Tabelle TeamworkProvision).
    /// </summary>
    public class Provision
    {
        public int ID { get; set; }
        public int InvoiceId { get; set; }
        /// <summary>
        /// ID der Rechnungsposition in InRptDetails.
        /// </summary>
        public int InRptDetailId { get; set; }
        public decimal Prozent { get; set; }
        public decimal Provisionsbetrag { get; set; }
        public int ProvisionTyp { get; set; }
        public bool Verrechnet { get; set; }
    }
}
