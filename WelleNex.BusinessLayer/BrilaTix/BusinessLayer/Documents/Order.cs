using System;

namespace BrilaTix.BusinessLayer.Documents
{
    /// <summary>
    /// Bestellung beim Lieferanten (CustomerID ist der Lieferant).
    /// </summary>
    [Serializable]
    public class Order : Document
    {
    }
}
