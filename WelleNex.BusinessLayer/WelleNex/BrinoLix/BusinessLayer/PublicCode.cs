/*
 * Holds the statistics module's shared static state and fills it from disk and database.
 * SetApplicationLevel adjusts AppInfo.WELLENEX_APP_PATH or APPLICATION_FOLDER, and WriteErrorLog
 * and CheckDatabases build their paths from those values. CheckDatabases finds the database folder
 * through GetWelleNexDatabasePath, which may set NetworkInUse, and then copies that flag into
 * MainInfo. FillMainInfoObject reads currency and VAT rates from the Settings table over a given
 * connection string.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using WelleNex.BusinessLayer;

namespace WelleNex.BrinoLix.BusinessLayer
{
    /// <summary>
    /// Programmweiter Zustand des Statistikmoduls: Programmebene, Lage der Datenbank, Währung und
    /// MwSt-Sätze (MainInfo), dazu das Fehlerprotokoll.
    /// </summary>
    public static class PublicCode
    {
        public const string ModulName = "WelleNex.BrinoLix.BusinessLayer.PublicCode";
        /// <summary>
        /// Only GetWelleNexDatabasePath sets this to true, when the ini yields a network path;
        /// MainInfo is built while it is still false.
        /// </summary>
        public static bool NetworkInUse = false;
        public static string ApplicationLevel = "0";
        /// <summary>
        /// A field, so callers can assign the members of the struct in place.
        /// </summary>
        public static ApplicationMainInfo MainInfo = new ApplicationMainInfo(NetworkInUse);

        #region WriteErrorLog

        public static void WriteErrorLog(string Message, string Modul, string Function)
        {
            string Error = string.Format("{0} | {1} | {2} | {3} | {4}", Application.ProductVersion, DateTime.Now, Message, Modul, Function);
            string LogFolder = Path.Combine(AppInfo.WELLENEX_APP_PATH, AppInfo.APPLICATION_FOLDER);
            string LogFile = Path.Combine(LogFolder, AppInfo.APPLICATION_LOG_FILE);

            try
            {
                // CreateDirectory does nothing if the folder exists; AppendAllText then creates
                // the file if needed.
                if (!File.Exists(LogFile))
                    Directory.CreateDirectory(LogFolder);
                File.AppendAllText(LogFile, Error + Environment.NewLine);
            }
            catch (Exception ex)
            {
                string Title = "Error Manager";
                string Msg = "Achtung, in die log datei konnte nicht gespeichert werden: ";
                string Msg2 = "Bitte kontaktieren Sie unser Support.";
                MessageBox.Show(Msg + ex.Message + Msg2, Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region SetApplicationLevel / CheckDatabases

        /// <summary>
        /// Level "0": a settings.ini lies beside the exe and may rename APPLICATION_FOLDER
        /// ([APPLICATION_FOLDER] Folder). Level "1" (no settings.ini): the app root moves up one
        /// folder.
        /// </summary>
        public static void SetApplicationLevel()
        {
            string folder = "";
            string IniFile = Path.Combine(Application.StartupPath, AppInfo.WELLENEX_INI_FILE);

            // The level stays "0" only while an ini lies beside the exe; nothing here sets it back
            // from "1".
            if (File.Exists(IniFile))
                folder = Utility.GetIniValue(AppInfo.APPLICATION_FOLDER, "Folder", IniFile);
            else
                ApplicationLevel = "1";

            if (ApplicationLevel == "0")
            {
                // A missing or empty Folder key keeps the default APPLICATION_FOLDER.
                if (!string.IsNullOrEmpty(folder))
                    AppInfo.APPLICATION_FOLDER = folder;
            }
            else
            {
                // Cuts StartupPath at its last separator, so "X\App\bin" gives "X\App".
                AppInfo.WELLENEX_APP_PATH = Application.StartupPath.Substring(0, Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar));
            }
        }

        /// <summary>
        /// Sets the database folder in MainInfo: "&lt;[Network] Path&gt;/Database" when the
        /// settings.ini has any non-empty [Network] InUse, else "&lt;app path&gt;/Database".
        /// WelleNexDatabaseExist turns false when main.mdb is not there.
        /// </summary>
        public static void CheckDatabases()
        {
            // This call may set NetworkInUse, so it has to run before the copy into
            // MainInfo.UseNetwork below.
            MainInfo.WelleNexDatabasePath = GetWelleNexDatabasePath();

            if (!File.Exists(Path.Combine(MainInfo.WelleNexDatabasePath, AppInfo.WELLENEX_DATABASE)))
            {
                WriteErrorLog("WelleNex-Datenbank nicht gefunden.", ModulName, "CheckDatabases");
                // Nothing here sets this back to true; a found database keeps whatever value
                // MainInfo already had.
                MainInfo.WelleNexDatabaseExist = false;
            }
            MainInfo.UseNetwork = NetworkInUse;

            if (MainInfo.UseNetwork)
                MainInfo.NetworkPath = MainInfo.WelleNexDatabasePath.Replace(Path.DirectorySeparatorChar + AppInfo.WELLENEX_DATABASE_FOLDER, "");
        }

        private static string GetWelleNexDatabasePath()
        {
            string WelleNexIniFile = Path.Combine(AppInfo.WELLENEX_APP_PATH, AppInfo.WELLENEX_INI_FILE);
            string path = "";

            // A missing ini is logged with an empty message, and the local database folder is
            // used.
            if (!File.Exists(WelleNexIniFile))
                WriteErrorLog("", ModulName, "NetworkPathInUse");
            else if (Utility.GetIniValue("Network", "InUse", WelleNexIniFile) != string.Empty)
                path = Path.Combine(Utility.GetIniValue("Network", "Path", WelleNexIniFile), AppInfo.WELLENEX_DATABASE_FOLDER);

            // An empty path means the network branch gave nothing, so the database folder under
            // the app path is used; any other path marks network use.
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(AppInfo.WELLENEX_APP_PATH, AppInfo.WELLENEX_DATABASE_FOLDER);
            else
                NetworkInUse = true;

            return path;
        }

        #endregion

        #region FillMainInfoObject

        /// <summary>
        /// Reads the currency ([Currency] standard) and the two VAT rates ([VAT] Val1, Val2) from
        /// the Settings table. A missing row keeps the value from before; errors are logged.
        /// </summary>
        public static void FillMainInfoObject(string ConnectionString)
        {
            // The finally block closes the connection even when OpenConnection throws.
            IStatisticData data = new StatisticDataDefaultImpl(ConnectionString);
            try
            {
                data.OpenConnection();
                string value = GetSetting(data, "Currency", "standard");
                if (value != null)
                    MainInfo.CurrencySymbol = value;
                value = GetSetting(data, "VAT", "Val1");
                if (value != null)
                    MainInfo.VATPercentage1 = float.Parse(value.Replace(",", "."), CultureInfo.InvariantCulture);
                value = GetSetting(data, "VAT", "Val2");
                if (value != null)
                    MainInfo.VATPercentage2 = float.Parse(value.Replace(",", "."), CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                // An exception stops the remaining reads; values assigned before it stay in
                // MainInfo.
                WriteErrorLog(ex.Message, ModulName, "FillMainInfoObject");
            }
            finally
            {
                data.CloseConnection();
            }
        }

        private static string GetSetting(IStatisticData data, string section, string key)
        {
            DataTable dt = data.GetDataTable("SELECT [Val] FROM Settings WHERE [Section] = ? AND [Key] = ?", false, section, key);
            // A missing row and a NULL value both give null; when several rows match, only the
            // first is read.
            if (dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value)
                return null;
            return dt.Rows[0][0].ToString().Trim();
        }

        #endregion
    }
}
