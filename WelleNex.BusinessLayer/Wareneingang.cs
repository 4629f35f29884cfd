using System;
using System.Collections.Generic;

namespace WelleNex.BusinessLayer
{
    /// <summary>
    /// Ein Wareneingang (Tabelle Wareneingang) mit seinen Artikelzeilen.
    /// </summary>
    public class Wareneingang
    {
        public Wareneingang()
        {
            Produkte = new List<WareneingangProdukt>();
        }

        public int ID { get; set; }
        /// <summary>
        /// Die Bestellung (DokumentBestellung.ID), zu der die Ware kam.
        /// </summary>
        public int Bestellung_ID { get; set; }
        public DateTime Datum { get; set; }
        public string Kommentar { get; set; }
        public string Lieferant { get; set; }
        public List<WareneingangProdukt> Produkte { get; set; }
    }

    /// <summary>
    /// Eine Artikelzeile eines Wareneingangs (Tabelle WareneingangProdukte).
    /// </summary>
    public class WareneingangProdukt
    {
        public int ID { get; set; }
        public int Wareneingang_ID { get; set; }
        public int Produkt_ID { get; set; }
        public decimal Menge { get; set; }
    }
}
