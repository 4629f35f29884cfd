/// <summary>
/// Spezialisiertes Datenobjekt für Tabelle EingangsrechnungenSkonti
/// </summary>
public class EingangsrechnungSkontoDal : BaseDal<EingangsrechnungSkonto>
{
    public EingangsrechnungSkontoDal(string connString)
        : base(connString, "EingangsrechnungenSkonti")
    {
    }
}
