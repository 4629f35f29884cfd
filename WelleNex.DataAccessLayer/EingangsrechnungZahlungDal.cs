/*
 * Specializes BaseDal for EingangsrechnungZahlung under the fixed name
 * EingangsrechnungenZahlungen.
 */
using System.Data.Sql;
using System.Data.SqlClient;

public class EingangsrechnungZahlungDal : BaseDal<EingangsrechnungZahlung>
{
    public EingangsrechnungZahlungDal(string connString) :base(connString, "EingangsrechnungenZahlungen")
    {        
    }    
}
