/*
 * Specializes BaseDal for EingangsrechnungPosition records, handing the connection string and the
 * fixed name EingangsrechnungenPositionen to the base.
 */
using System.Data.Sql;
using System.Data.SqlClient;


    /// <summary>
    /// Spezialisiertes Datenobjekt für Tabelle EingangsrechnungenPositionen
    /// </summary>
    public class EingangsrechnungPositionDal : BaseDal<EingangsrechnungPosition>
    {
        /// <summary>
        /// The name passed on is plural and differs from the entity type name, so the two can't be
        /// derived from each other.
        /// </summary>
        public EingangsrechnungPositionDal(string connString)
            : base(connString, "EingangsrechnungenPositionen")
        {
        }
    }
