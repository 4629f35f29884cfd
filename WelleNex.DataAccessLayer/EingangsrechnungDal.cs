/// <summary>
/// Spezialisiertes Datenobjekt für Tabelle Eingangsrechnungen
/// </summary>
public class EingangsrechnungDal : BaseDal<Eingangsrechnung>
{
    public EingangsrechnungDal(string connString)
        : base(connString, "Eingangsrechnungen")
    {
    }
}
