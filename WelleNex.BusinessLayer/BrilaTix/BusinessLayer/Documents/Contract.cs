using System;

namespace BrilaTix.BusinessLayer.Documents
{
    /// <summary>
    /// Auftrag (Auftragsbestätigung).
    /// </summary>
    [Serializable]
    public class Contract : Document
    {
    }
}
