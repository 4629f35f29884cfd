using System;

namespace BrilaTix.BusinessLayer.Documents
{
    /// <summary>
    /// Lieferschein.
    /// </summary>
    [Serializable]
    public class DeliveryNote : Document
    {
    }
}
