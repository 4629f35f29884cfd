/// <summary>
/// Position einer Eingangsrechnung (Tabelle EingangsrechnungenPositionen).
/// </summary>
public class EingangsrechnungPosition
{
    public int ID { get; set; }
    public int EingangsrechnungsID { get; set; }
    public string Beschreibung { get; set; }
    public decimal Netto { get; set; }
    public decimal MwSt { get; set; }
}
