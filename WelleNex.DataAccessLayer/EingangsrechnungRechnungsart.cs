/// <summary>
/// Rechnungsart einer Eingangsrechnung, z.B. Rechnung oder Gutschrift (Tabelle
/// EingangsrechnungenRechnungsarten).
/// </summary>
public class EingangsrechnungRechnungsart
{
    public int ID { get; set; }
    public string Name { get; set; }

    /// <summary>
    /// Dieselbe Nummer wie ID, unter dem Namen, den Eingangsrechnung.RechnungsartID trägt.
    /// </summary>
    public int RechnungsartID
    {
        get { return ID; }
    }
}
