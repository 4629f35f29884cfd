using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using WelleNex.DataAccessLayer;

namespace WelleNex.BusinessLayer
{
    /// <summary>
    /// Pfade der Installation (Programmordner mit settings.ini, reports und Database) und die
    /// zwischengespeicherten Einstellungen aus der Tabelle Settings.
    /// </summary>
    public static class CommonCode
    {
        private static readonly string APP_PATH = AppDomain.CurrentDomain.BaseDirectory;

        public static readonly string WELLENEX_INI_PATH = Path.Combine(APP_PATH, PublicConst.MAIN_INI_FILE);
        public static readonly string REPORT_FOLDER = Path.Combine(APP_PATH, "reports");
        public static readonly string MAIN_REPORT_FILE = Path.Combine(REPORT_FOLDER, "RptMain.lst");
        public static readonly string WELLENEX_MAIL_SIGNATUR = Path.Combine(APP_PATH, "signatur.txt");

        /// <summary>
        /// Voller Pfad der main.mdb: im Ordner Database unter [Network] Path, wenn in der
        /// settings.ini [Network] InUse gesetzt ist, sonst im Ordner Database des Programms.
        /// </summary>
        public static string FullPathDataSource
        {
            get
            {
                string root = APP_PATH;
                if (Utility.GetIniValue("Network", "InUse", WELLENEX_INI_PATH) != string.Empty)
                    root = Utility.GetIniValue("Network", "Path", WELLENEX_INI_PATH);
                return Path.Combine(Path.Combine(root, PublicConst.WELLENEX_DATABASE_FOLDER), PublicConst.WELLENEX_DATABASE);
            }
        }

        /// <summary>
        /// Einstellungen aus der Tabelle Settings unter den Schlüsseln "Section-Key" (siehe
        /// PublicConst). Sie werden beim ersten Zugriff je Datenbank einmal gelesen.
        /// </summary>
        public static class SettingsCache
        {
            private static Dictionary<string, string> _values;
            private static string _loadedFrom;

            /// <summary>
            /// Wert der Einstellung; "" wenn sie fehlt.
            /// </summary>
            public static string GetValue(string section, string key)
            {
                return Get(section + "-" + key);
            }

            /// <summary>
            /// Die drei MwSt-Sätze VAT-Val1 bis VAT-Val3, wie gespeichert.
            /// </summary>
            public static List<string> GetMwSt()
            {
                return new List<string>
                {
                    Get(PublicConst.SETTINGS_MAIN_VAT1),
                    Get(PublicConst.SETTINGS_MAIN_VAT2),
                    Get(PublicConst.SETTINGS_MAIN_VAT3)
                };
            }

            public static string GetDefaultMwSt()
            {
                return Get(PublicConst.SETTINGS_MAIN_DEFAULTVAT);
            }

            public static bool IstKleinunternehmer()
            {
                string value = Get(PublicConst.SETTINGS_MAIN_MICROENTERPRICE);
                bool result;
                return value == "1" || (bool.TryParse(value, out result) && result);
            }

            /// <summary>
            /// Fälligkeitsdatum auf Rechnungen zeigen: Document-ShowMaturity ist "1" oder True.
            /// </summary>
            public static bool ShowMaturity()
            {
                string value = Get("Document-ShowMaturity");
                bool result;
                return value == "1" || (bool.TryParse(value, out result) && result);
            }

            public static string GetExtraText()
            {
                return Get(PublicConst.SETTINGS_MAIN_EEXTRATEXTNAME);
            }

            private static string Get(string settingsKey)
            {
                string value;
                return Values().TryGetValue(settingsKey, out value) ? value : "";
            }

            private static Dictionary<string, string> Values()
            {
                string path = FullPathDataSource;
                if (_values != null && _loadedFrom == path)
                    return _values;

                var access = new OleDbDataAccess(string.Format(OleDbDataAccess.JET_CONNECTION_STRING, path));
                DataTable table = access.WithConnection(() => access.GetDataTable("SELECT [Section], [Key], [Val] FROM Settings"));
                var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (DataRow row in table.Rows)
                    values[row["Section"] + "-" + row["Key"]] = row["Val"].ToString();
                _values = values;
                _loadedFrom = path;
                return _values;
            }
        }
    }
}
