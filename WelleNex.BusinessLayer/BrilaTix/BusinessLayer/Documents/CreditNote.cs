using System;

namespace BrilaTix.BusinessLayer.Documents
{
    /// <summary>
    /// Gutschrift.
    /// </summary>
    [Serializable]
    public class CreditNote : Document
    {
    }
}
