using System;

namespace BrilaTix.BusinessLayer.Documents
{
    /// <summary>
    /// Basis der Geschäftsdokumente (Angebot, Rechnung, ...). Hier nur, was Invoice braucht; das
    /// Dokumentmodell mit Positionen und Summen ergänzt es.
    /// </summary>
    [Serializable]
    public class Document
    {
        public Document()
        {
        }

        public int ID { get; set; }

        /// <summary>
        /// Bruttosumme des Dokuments.
        /// </summary>
        public decimal Brutto { get; set; }

        /// <summary>
        /// Berechnet die Summen aus den Positionen; ohne Positionen bleibt alles, wie es ist.
        /// </summary>
        public void Calculate()
        {
        }
    }
}
