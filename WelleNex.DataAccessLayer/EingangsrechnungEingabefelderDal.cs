/*
 * Ties the generic BaseDal to EingangsrechnungEingabefelder records; only the constructor is added
 * here.
 */
using System.Data.Sql;
using System.Data.SqlClient;


    public class EingangsrechnungEingabefelderDal : BaseDal<EingangsrechnungEingabefelder>
    {
        public EingangsrechnungEingabefelderDal(string connString)
            : base(connString, "EingangsrechnungEingabefelder")
        {
        }
    }
