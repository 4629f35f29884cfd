/*
 * Ties KassenbuchKasse records to the BuchhaltungKassenbuchKasse table through BaseDal and adds
 * nothing else.
 */
namespace Buchhaltung
{
    public class KassenbuchKasseDal : BaseDal<KassenbuchKasse>
    {
        public KassenbuchKasseDal(string connString)
            : base(connString, "BuchhaltungKassenbuchKasse")
        {
        }
    }
}
