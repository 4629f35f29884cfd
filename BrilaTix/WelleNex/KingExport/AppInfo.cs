using System.Windows.Forms;

namespace WelleNex.KingExport
{
    /// <summary>
    /// Datei- und Ordnernamen des Exports. APPLICATION_FOLDER und WELLENEX_APP_PATH sind keine
    /// Konstanten, weil Generic.SetApplicationLevel sie beim Start nach der settings.ini umsetzt.
    /// </summary>
    public static class AppInfo
    {
        public const string WELLENEX_DATABASE = "main.mdb";
        public const string WELLENEX_DATABASE_FOLDER = "Database";
        public const string WELLENEX_INI_FILE = "settings.ini";
        /// <summary>
        /// Ordner der WelleNex-Installation; auf Level "1" der Ordner über dem Programm.
        /// </summary>
        public static string WELLENEX_APP_PATH = Application.StartupPath;
        /// <summary>
        /// Jet-Verbindungszeichenfolge; {0} ist der volle Pfad der main.mdb.
        /// </summary>
        public static string WELLENEX_DB_PROVIDER = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False";

        public static string APPLICATION_FOLDER = "KingExport";
        public static string APPLICATION_SETTINGS_FILE = "IniKingExport.ini";
        public static string APPLICATION_LOG_FILE = "LogKingExport.log";
        /// <summary>
        /// In einer Remote-Sitzung liegt die Einstellungsdatei im Ordner "Eigene Dateien".
        /// </summary>
        public static bool IS_REMOTE = false;
    }
}
