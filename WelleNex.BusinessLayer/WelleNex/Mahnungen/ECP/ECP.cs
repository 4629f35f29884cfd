/*
 * Declares ECP action codes, None first at 0, and Geschlecht, which starts at 1 so its default 0
 * is unnamed.
 */
namespace WelleNex.Mahnungen.ECP
{
    /// <summary>
    /// Aktionstyp (Vorgangsart) lt. ECP-Schnittstellenbeschreibung
    /// </summary>
    public enum AktionTyp
    {
        None,
        MAH,
        INT,
        BER,
        TEL,
        MA2,
        KMS
    }

    public enum Geschlecht
    {
        Herr = 1,
        Frau = 2,
        Firma = 3
    }
}
