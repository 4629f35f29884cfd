using System;

namespace BrilaTix.BusinessLayer.Documents
{
    /// <summary>
    /// Mahnung zu einer Rechnung: Mahnbetreff, Rechnungsdaten und die Beträge der Forderung.
    /// </summary>
    [Serializable]
    public class DocMahnung : Document
    {
        /// <summary>
        /// Vorsatz des Betreffs, z.B. "1. Mahnung zu ".
        /// </summary>
        public string MahnBetreff { get; set; }
        public DateTime Rechnungsdatum { get; set; }
        public decimal Rechnungsbetrag { get; set; }
        public decimal SummeEingaenge { get; set; }
        public decimal OffenerBetrag { get; set; }
        public decimal Mahnspesen { get; set; }
        public decimal Verzugszinsen { get; set; }

        /// <summary>
        /// Offener Betrag mit Mahnspesen und Verzugszinsen.
        /// </summary>
        public decimal OffeneForderung { get; set; }
        public bool ShowFaelligkeitsDatum { get; set; }
        public DateTime FaelligkeitsDatum { get; set; }
    }
}
