using System;

namespace BrilaTix.BusinessLayer.Documents
{
    /// <summary>
    /// Eine MwSt-Zeile eines Dokuments: Satz in %, Nettobetrag zu diesem Satz und die MwSt darauf.
    /// </summary>
    [Serializable]
    public class VatItem
    {
        public decimal VAT { get; set; }
        public decimal AmountNetto { get; set; }
        public decimal AmountValue { get; set; }
    }
}
