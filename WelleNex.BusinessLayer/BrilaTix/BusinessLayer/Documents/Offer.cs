using System;

namespace BrilaTix.BusinessLayer.Documents
{
    /// <summary>
    /// Angebot.
    /// </summary>
    [Serializable]
    public class Offer : Document
    {
    }
}
