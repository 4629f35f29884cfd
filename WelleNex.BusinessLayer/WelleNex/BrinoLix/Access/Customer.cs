namespace WelleNex.BrinoLix.Access
{
    /// <summary>
    /// A row of the Customers table as the statistics module uses it: the customer choice of the
    /// open-items report (Firma, ID) and the address block of CustomerManager.
    /// </summary>
    public class Customer
    {
        public string ID { get; set; }
        public string Firma { get; set; }
        public string Straße { get; set; }
        public string PLZ { get; set; }
        public string Ort { get; set; }
        public string Land { get; set; }
    }
}
