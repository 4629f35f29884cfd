using System.Windows.Forms;

namespace WelleNex.JalreLia.BusinessLayer
{
    /// <summary>
    /// Settings and file names that the whole layer shares. APPLICATION_FOLDER and WELLENEX_APP_PATH
    /// are not constants, because SetApplicationLevel can overwrite them at startup.
    /// </summary>
    public static class PublicConst
    {
        public const string WELLENEX_DATABASE = "main.mdb";
        public const string WELLENEX_DATABASE_FOLDER = "Database";
        public const string VALNERIA_DATABASE = "briefdaten.mdb";
        public const string VALNERIA_DATABASE_FOLDER = "Daten";
        public const string WELLENEX_INI_FILE = "settings.ini";
        /// <summary>
        /// Read once when the class is first used. SetApplicationLevel may later cut off the last
        /// folder, so read it only after that has run.
        /// </summary>
        public static string WELLENEX_APP_PATH = Application.StartupPath;
        /// <summary>
        /// Composite format string where {0} is replaced by the full path to an .mdb file.
        /// </summary>
        public static string WELLENEX_DB_PROVIDER = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False";

        public static string APPLICATION_FOLDER = "JalreLia";
        public static string RECOVERY_TEMP_FOLDER = "Temp";
        public static string APPLICATION_SETTINGS_FILE = "IniJalreLia.ini";
        public static string APPLICATION_LOG_FILE = "LogJalreLia.log";
    }
}
