using System.Windows.Forms;

namespace WelleNex.BrinoLix.BusinessLayer
{
    /// <summary>
    /// Namen und Pfade des Statistikmoduls. APPLICATION_FOLDER und WELLENEX_APP_PATH setzt
    /// PublicCode.SetApplicationLevel nach der settings.ini um.
    /// </summary>
    public static class AppInfo
    {
        /// <summary>
        /// Jet-Verbindungszeichenfolge; {0} ist der volle Pfad der main.mdb.
        /// </summary>
        public const string WELLENEX_DB_PROVIDER = WelleNex.DataAccessLayer.OleDbDataAccess.JET_CONNECTION_STRING;
        public const string WELLENEX_DATABASE = "main.mdb";
        public const string WELLENEX_DATABASE_FOLDER = "Database";
        public const string WELLENEX_INI_FILE = "settings.ini";
        public const string APPLICATION_LOG_FILE = "LogBrinoLix.log";
        /// <summary>
        /// Ordner der Layouts unter WELLENEX_APP_PATH; derselbe Ordner wie CommonCode.REPORT_FOLDER,
        /// in dem MainForm nach der Chefübersicht sucht.
        /// </summary>
        public const string LST_TEMPLATE_FOLDER = "reports";

        public static string APPLICATION_FOLDER = "BrinoLix";
        public static string WELLENEX_APP_PATH = Application.StartupPath;
    }
}
