using System;

namespace BrilaTix.BusinessLayer.Documents
{
    /// <summary>
    /// Eine Position eines Dokuments: Menge × Einzelpreis (netto) abzüglich Rabatt in %, zum
    /// MwSt-Satz in %.
    /// </summary>
    [Serializable]
    public class DocumentItem
    {
        /// <summary>
        /// Kapitel der Position; jedes verschiedene Kapitel wird eine Zwischensumme.
        /// </summary>
        public string MainGroup { get; set; }
        public string Number { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal Quantity { get; set; }
        public string Unit { get; set; }
        public decimal Price { get; set; }
        public decimal Discount { get; set; }
        public decimal VAT { get; set; }

        /// <summary>
        /// Rabattbetrag (netto), auf 2 Stellen gerundet.
        /// </summary>
        public decimal DiscountNetto
        {
            get { return Math.Round(Quantity * Price * Discount / 100, 2); }
        }

        /// <summary>
        /// Menge × Einzelpreis − Rabatt, auf 2 Stellen gerundet.
        /// </summary>
        public decimal AmountNetto
        {
            get { return Math.Round(Quantity * Price, 2) - DiscountNetto; }
        }

        /// <summary>
        /// Nettobetrag mit MwSt, auf 2 Stellen gerundet.
        /// </summary>
        public decimal AmountBrutto
        {
            get { return Math.Round(AmountNetto * (1 + VAT / 100), 2); }
        }
    }
}
