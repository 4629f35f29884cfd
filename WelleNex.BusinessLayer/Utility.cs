using System.Data;
using System.Runtime.InteropServices;
using System.Text;

namespace WelleNex.BusinessLayer
{
    /// <summary>
    /// INI-Dateien über die Profilfunktionen von kernel32 und kleine Prüfungen.
    /// </summary>
    public static class Utility
    {
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Liest einen Wert (höchstens 254 Zeichen, getrimmt); "" wenn Datei, Abschnitt oder
        /// Schlüssel fehlen.
        /// </summary>
        public static string GetIniValue(string section, string key, string iniFile)
        {
            try
            {
                StringBuilder value = new StringBuilder(255);
                GetPrivateProfileString(section, key, "", value, 255, iniFile);
                return value.ToString().Trim();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Schreibt einen Wert; legt Datei und Abschnitt bei Bedarf an. false, wenn das Schreiben
        /// scheitert.
        /// </summary>
        public static bool WriteIniValue(string section, string key, string value, string iniFile)
        {
            return WritePrivateProfileString(section, key, value, iniFile) != 0;
        }

        public static bool ColumnExistsInTable(DataTable table, string columnName)
        {
            return table.Columns.Contains(columnName);
        }
    }
}
