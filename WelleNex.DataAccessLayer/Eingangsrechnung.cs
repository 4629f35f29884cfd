using System;

/// <summary>
/// Eingangsrechnung (Tabelle Eingangsrechnungen): Kopf mit Rechnungssteller, Daten und Beträgen;
/// Positionen, Zahlungen und Skonti verweisen über EingangsrechnungsID auf die ID.
/// </summary>
public class Eingangsrechnung
{
    public int ID { get; set; }
    public int Buchungsnummer { get; set; }
    /// <summary>
    /// ID des Lieferanten oder Kunden (nach RechnungsstellerTyp); negativ, wenn der
    /// Rechnungssteller nur als Text in Rechnungssteller steht.
    /// </summary>
    public int RechnungsstellerID { get; set; }
    public RechnungsstellerTyp RechnungsstellerTyp { get; set; }
    public string Rechnungssteller { get; set; }
    /// <summary>
    /// ID der Rechnungsart in EingangsrechnungenRechnungsarten.
    /// </summary>
    public int RechnungsartID { get; set; }
    public string Rechnungsnummer { get; set; }
    public DateTime DatumPosteingang { get; set; }
    public DateTime DatumRechung { get; set; }
    public DateTime DatumFaelligkeit { get; set; }
    public string Leistungszeitraum { get; set; }
    public string Kostenstelle { get; set; }
    public string Kostentraeger { get; set; }
    public string Gruppe { get; set; }
    public string Kommentar { get; set; }
    public decimal BetragBrutto { get; set; }
    public decimal MwStBetrag { get; set; }
    public decimal MwStProzentsatz { get; set; }
    public string Verwendungszweck { get; set; }
    public string Blz { get; set; }
    public string Konto { get; set; }
}
