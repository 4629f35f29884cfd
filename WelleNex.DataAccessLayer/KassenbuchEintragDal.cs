/*
 * Specializes BaseDal for KassenbuchEintrag under the fixed name BuchhaltungKassenbuchEintrag.
 */
using System.Data.Sql;
using System.Data.SqlClient;


public class KassenbuchEintragDal : BaseDal<KassenbuchEintrag>
{
    /// <summary>
    /// Konstruktor
    /// </summary>
    public KassenbuchEintragDal(string connString)
        : base(connString, "BuchhaltungKassenbuchEintrag")
    {
        
    }
}
