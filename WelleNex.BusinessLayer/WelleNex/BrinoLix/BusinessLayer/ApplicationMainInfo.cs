/*
 * Groups network, database, currency and VAT settings as plain public fields of a value type, so
 * each copy is independent.
 */
using System.Windows.Forms;
using WelleNex.ExceptionHandler;

namespace WelleNex.BrinoLix.BusinessLayer
{
    public struct ApplicationMainInfo
    {
        public bool UseNetwork;
        public string NetworkPath;
        public bool WelleNexDatabaseExist;
        public string WelleNexDatabasePath;
        public string CurrencySymbol;
        public float VATPercentage1;
        public float VATPercentage2;
        
        /// <summary>
        /// The parameter sets only UseNetwork; strings start empty, the database is marked as
        /// existing and both rates are 0.
        /// </summary>
        public ApplicationMainInfo(bool useNetwork) {
            UseNetwork = useNetwork;
            NetworkPath = "";
            WelleNexDatabaseExist = true;
            WelleNexDatabasePath = "";
            CurrencySymbol = "";
            VATPercentage1 = 0.0f;
            VATPercentage2 = 0.0f;
        }
    }
}
