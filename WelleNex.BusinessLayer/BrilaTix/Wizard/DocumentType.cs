namespace BrilaTix.Wizard
{
    /// <summary>
    /// Art des Geschäftsdokuments; die Namen sind die des Dokumenttyps im Druck.
    /// </summary>
    public enum DocumentType
    {
        Angebot,
        Auftrag,
        Lieferschein,
        Rechnung,
        Gutschrift,
        Bestellung,
        Mahnung
    }
}
