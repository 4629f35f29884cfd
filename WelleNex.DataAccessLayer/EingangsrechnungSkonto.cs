using System;

/// <summary>
/// Skonto zu einer Eingangsrechnung (Tabelle EingangsrechnungenSkonti).
/// </summary>
public class EingangsrechnungSkonto
{
    public int ID { get; set; }
    public int EingangsrechnungsID { get; set; }
    public DateTime Datum { get; set; }
    public decimal Prozentsatz { get; set; }
    public decimal Wert { get; set; }
}
