namespace Buchhaltung
{
    /// <summary>
    /// Rechnungsposition (Tabelle InRptDetails).
    /// </summary>
    public class InRptDetail
    {
        public int ID { get; set; }
        public decimal Summe { get; set; }
    }
}
