using System;
using System.Collections.Generic;
using System.Linq;

namespace BrilaTix.BusinessLayer.Documents
{
    /// <summary>
    /// Basis der Geschäftsdokumente (Angebot, Auftrag, Lieferschein, Rechnung, Gutschrift,
    /// Bestellung, Mahnung): Kopf, Kundendaten, Texte, Positionen und die Summen, die Calculate
    /// aus den Positionen bildet.
    /// </summary>
    [Serializable]
    public class Document
    {
        public Document()
        {
            Subject = string.Empty;
            CustomerName = string.Empty;
            DeliveryAdress = string.Empty;
            Currency = string.Empty;
            Date = DateTime.Today;
            ShowAmount = true;
            DocumentItems = new List<DocumentItem>();
            VATs = new List<VatItem>();
            Discounts = new List<decimal>();
        }

        public int ID { get; set; }

        /// <summary>
        /// Kunde (Customers.ID); bei einer Bestellung der Lieferant (Distributors.ID).
        /// </summary>
        public int CustomerID { get; set; }

        /// <summary>
        /// Betreff mit der Nummer, z.B. "Rechnung RE-17".
        /// </summary>
        public string Subject { get; set; }
        public string Referenz { get; set; }
        public string Leistungszeitraum { get; set; }
        public string Editor { get; set; }
        public string Currency { get; set; }
        public DateTime Date { get; set; }
        public string Vortext { get; set; }
        public string PayConditions { get; set; }
        public string ExtraText { get; set; }
        public string Schlusstext { get; set; }
        public bool ShowLogo { get; set; }
        public string Template { get; set; }

        public string Adress { get; set; }
        public string CustomerName { get; set; }
        public string Country { get; set; }
        public string DeliveryAdress { get; set; }
        public string Contactperson { get; set; }
        public string Salutation { get; set; }
        public string UID { get; set; }

        public List<DocumentItem> DocumentItems { get; set; }

        /// <summary>
        /// Beträge werden netto gezeigt (Kapitelsummen, Positionen, Abschlag, Rabatt, Versand),
        /// sonst brutto.
        /// </summary>
        public bool UseNettoAmout { get; set; }

        /// <summary>
        /// Summen und MwSt werden gedruckt (ein Lieferschein ohne Beträge setzt es auf false).
        /// </summary>
        public bool ShowAmount { get; set; }

        /// <summary>
        /// Schweizer Dokument: MwSt-Beträge mit einer Nachkommastelle.
        /// </summary>
        public bool IsSwiss { get; set; }

        /// <summary>
        /// Die verschiedenen Rabattsätze (%) der Positionen.
        /// </summary>
        public List<decimal> Discounts { get; set; }

        /// <summary>
        /// Summe der Positionsrabatte (netto).
        /// </summary>
        public decimal DiscountNetto { get; set; }

        /// <summary>
        /// Eine Zeile je MwSt-Satz der Positionen, in der Reihenfolge des ersten Vorkommens.
        /// </summary>
        public List<VatItem> VATs { get; set; }

        public decimal Netto { get; set; }
        public decimal VAT { get; set; }

        /// <summary>
        /// Bruttosumme des Dokuments.
        /// </summary>
        public decimal Brutto { get; set; }

        /// <summary>
        /// Abschlag, Rabatt und Versandkosten auf das ganze Dokument: Nettobeträge mit Vorzeichen
        /// (ein Rabatt ist negativ), die zur Nettosumme zählen. Calculate verteilt sie anteilig auf
        /// die MwSt-Sätze und setzt die Bruttobeträge.
        /// </summary>
        public decimal AbschlagNetto { get; set; }
        public decimal AbschlagBrutto { get; set; }
        public string AbschlagText { get; set; }
        public decimal RabattNetto { get; set; }
        public decimal RabattBrutto { get; set; }
        public string RabattText { get; set; }
        public decimal VersantkostenNetto { get; set; }
        public decimal VersantkostenBrutto { get; set; }
        public string VersantkostenText { get; set; }

        /// <summary>
        /// Berechnet Rabatte, MwSt-Zeilen, Netto, MwSt und Brutto aus den Positionen; ohne
        /// Positionen bleibt alles, wie es ist. Abschlag, Rabatt und Versandkosten gehen anteilig
        /// nach dem Nettoanteil jedes Satzes in dessen MwSt-Zeile ein. Beispiel: 100,00 zu 19 % und
        /// 50,00 zu 7 % geben die Zeilen 100,00/19,00 und 50,00/3,50, Netto 150,00, MwSt 22,50,
        /// Brutto 172,50.
        /// </summary>
        public void Calculate()
        {
            if (DocumentItems.Count == 0)
                return;

            decimal itemsNetto = DocumentItems.Sum(i => i.AmountNetto);
            decimal itemsBrutto = DocumentItems.Sum(i => i.AmountBrutto);
            decimal extras = AbschlagNetto + RabattNetto + VersantkostenNetto;
            decimal share = itemsNetto == 0 ? 0 : extras / itemsNetto;

            Discounts = DocumentItems.Select(i => i.Discount).Distinct().ToList();
            DiscountNetto = DocumentItems.Sum(i => i.DiscountNetto);
            VATs = DocumentItems.GroupBy(i => i.VAT).Select(g =>
            {
                decimal netto = Math.Round(g.Sum(i => i.AmountNetto) * (1 + share), 2);
                return new VatItem { VAT = g.Key, AmountNetto = netto, AmountValue = Math.Round(netto * g.Key / 100, 2) };
            }).ToList();

            Netto = itemsNetto + extras;
            VAT = VATs.Sum(v => v.AmountValue);
            Brutto = Netto + VAT;

            decimal grossFactor = itemsNetto == 0 ? 1 : itemsBrutto / itemsNetto;
            AbschlagBrutto = Math.Round(AbschlagNetto * grossFactor, 2);
            RabattBrutto = Math.Round(RabattNetto * grossFactor, 2);
            VersantkostenBrutto = Math.Round(VersantkostenNetto * grossFactor, 2);
        }
    }
}
