/// <summary>
/// Eingabefeld der Buchungsmaske für Eingangsrechnungen: Name, Reihenfolge und Sichtbarkeit
/// (Tabelle EingangsrechnungEingabefelder).
/// </summary>
public class EingangsrechnungEingabefelder
{
    public int ID { get; set; }
    public string FeldName { get; set; }
    public int Nummer { get; set; }
    public bool Visible { get; set; }
}
