using System;

/// <summary>
/// Eintrag im Kassenbuch (Tabelle BuchhaltungKassenbuchEintrag).
/// </summary>
public class KassenbuchEintrag
{
    public int ID { get; set; }
    public DateTime Datum { get; set; }
    public int Nummer { get; set; }
    /// <summary>
    /// ID der Kasse in BuchhaltungKassenbuchKasse.
    /// </summary>
    public int Kasse { get; set; }
    public string Buchungstext { get; set; }
    public string Bearbeiter { get; set; }
    public decimal Einnahmen { get; set; }
    public decimal Ausgaben { get; set; }
    public decimal Umsatzsteuer { get; set; }
}
