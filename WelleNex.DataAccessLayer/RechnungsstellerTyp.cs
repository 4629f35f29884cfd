/// <summary>
/// Woher der Rechnungssteller einer Eingangsrechnung stammt: Tabelle Distributors oder Customers.
/// </summary>
public enum RechnungsstellerTyp
{
    Lieferant = 0,
    Kunde = 1
}
