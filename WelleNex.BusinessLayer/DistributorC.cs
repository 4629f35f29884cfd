namespace WelleNex.BusinessLayer
{
    /// <summary>
    /// Ein Lieferant (Zeile der Tabelle Distributors).
    /// </summary>
    public class DistributorC
    {
        public int ID { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// Die eigene Kundennummer beim Lieferanten.
        /// </summary>
        public string MyCustomerNumber { get; set; }
    }
}
