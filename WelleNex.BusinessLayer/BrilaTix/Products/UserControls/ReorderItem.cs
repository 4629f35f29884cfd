namespace BrilaTix.Products.UserControls
{
    /// <summary>
    /// Eine Zeile der Nachbestellliste: Artikel mit Lieferant und Lagerständen (IST, SOLL = Mindest-,
    /// MAX = Höchstlagerstand).
    /// </summary>
    public class ReorderItem
    {
        public string Lieferant { get; set; }
        public string LieferantenProduktNr { get; set; }
        public string Nummer { get; set; }
        public string Name { get; set; }
        public decimal IST { get; set; }
        public decimal SOLL { get; set; }
        public decimal MAX { get; set; }
    }
}
