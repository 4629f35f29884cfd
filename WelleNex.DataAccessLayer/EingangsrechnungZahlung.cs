using System;

/// <summary>
/// Zahlung zu einer Eingangsrechnung (Tabelle EingangsrechnungenZahlungen).
/// </summary>
public class EingangsrechnungZahlung
{
    public int ID { get; set; }
    public int EingangsrechnungsID { get; set; }
    public DateTime Datum { get; set; }
    public string Konto { get; set; }
    public decimal Betrag { get; set; }
    public decimal MwSt { get; set; }
}
