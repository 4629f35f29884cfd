/// <summary>
/// Spezialisiertes Datenobjekt für Tabelle EingangsrechnungenRechnungsarten
/// </summary>
public class EingangsrechnungRechnungsartDal : BaseDal<EingangsrechnungRechnungsart>
{
    public EingangsrechnungRechnungsartDal(string connString)
        : base(connString, "EingangsrechnungenRechnungsarten")
    {
    }
}
