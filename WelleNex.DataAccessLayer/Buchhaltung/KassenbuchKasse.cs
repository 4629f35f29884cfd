namespace Buchhaltung
{
    /// <summary>
    /// Kasse des Kassenbuchs (Tabelle BuchhaltungKassenbuchKasse).
    /// </summary>
    public class KassenbuchKasse
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int ResetStyle { get; set; }
        public decimal Anfangssaldo { get; set; }
    }
}
