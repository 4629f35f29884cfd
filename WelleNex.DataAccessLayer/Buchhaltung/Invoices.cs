using System.Collections.Generic;

namespace Buchhaltung
{
    /// <summary>
    /// Ausgangsrechnung (Tabelle Invoices) mit ihren Positionen.
    /// </summary>
    public class Invoices
    {
        public int ID { get; set; }
        public List<InRptDetail> ItemList { get; set; }
    }
}
