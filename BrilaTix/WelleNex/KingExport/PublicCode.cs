/*
 * Provides static helpers that append error lines to a log file, read and write INI values through
 * the kernel32 profile-string functions, and work out the WelleNex database folder.
 * GetWelleNexDatabasePath builds the INI path from AppInfo and asks NetworkPathInUse whether the
 * INI's Network section names a share. If it does not, it falls back to the local database folder.
 * When a network path is chosen it sets the shared NetworkInUse flag. The shared ApplicationLevel
 * decides where WriteErrorLog puts its file, and logging failures are shown in a message box
 * instead of being thrown.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;

using ComponentFactory.Krypton.Toolkit;
using C1.Win.C1Ribbon;

using WelleNex.KingExport;
using WelleNex.BusinessLayer;
using System.Data.SqlClient;
using LicProtectorEasyGo;

namespace WelleNex.KingExport
{
    public static class PublicCode
    {
        #region globale Variablen
        public const string ModulName = "PublicCode";
        /// <summary>
        /// Only GetWelleNexDatabasePath sets this, and only to true; nothing here resets it.
        /// </summary>
        public static bool NetworkInUse = false;
        /// <summary>
        /// WriteErrorLog compares this only with "0" (log in the application subfolder) and "1"
        /// (log next to the executable).
        /// </summary>
        public static string ApplicationLevel = "0";
        #endregion globale Variablen

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        static extern int GetPrivateProfileString(
         string section,
         string key,
         string def,
         StringBuilder retVal,
         int size,
         string filePath);

        #region Internal Process

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        static extern int WritePrivateProfileString(
         string section,
         string key,
         string val,
         string filePath);


        #endregion Internal Process

        #region global functions
        #region Offizielle Funktionen
        public static void WriteErrorLog(string Message, string Modul, string Function)
        {
            // Each call appends one line of the form version | timestamp | message | module |
            // function.
            string sInhalt = string.Format("{0} | {1} | {2} | {3} | {4}", Application.ProductVersion, DateTime.Now.ToString(),
                                                                        Message,
                                                                        Modul,
                                                                        Function
                                                                        );
            string sFile = "";
            sFile = Path.Combine(Application.StartupPath, AppInfo.APPLICATION_FOLDER, AppInfo.APPLICATION_LOG_FILE);
            if (ApplicationLevel == "1")
                sFile = Path.Combine(Application.StartupPath, AppInfo.APPLICATION_LOG_FILE);

            try
            {
                // The log subfolder is created only when the file is missing and the level is "0";
                // CreateDirectory does nothing if the folder already exists.
                if (!File.Exists(sFile))
                {
                    if (ApplicationLevel == "0")
                    {
                        Directory.CreateDirectory(Path.Combine(Application.StartupPath, AppInfo.APPLICATION_FOLDER));
                        sFile = Path.Combine(Application.StartupPath, AppInfo.APPLICATION_FOLDER, AppInfo.APPLICATION_LOG_FILE);
                    }

                }
                File.AppendAllText(sFile, sInhalt + Environment.NewLine);
            }
            catch (Exception ex)
            {
                string sCaption, sMessage, sAdditional;
                sCaption = "Error Manager";
                sMessage = "Achtung, in die log datei konnte nicht gespeichert werden: ";
                sAdditional = "Bitte kontaktieren Sie unser Support.";

                // Catching here means a caller of WriteErrorLog never receives an exception from
                // logging.
                MessageBox.Show(sMessage + ex.Message + sAdditional, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private static string NetworkPathInUse(string WelleNexIniFileName)
        {
            // A missing INI is logged with an empty message and yields "", which
            // GetWelleNexDatabasePath treats as "no network path".
            if (!File.Exists(WelleNexIniFileName))
            {
                WriteErrorLog("", ModulName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return "";
            }

            string sPath = "";
            string sNetworkInUse = IniReadValue("Network", "InUse", WelleNexIniFileName);
            // Any non-empty InUse value enables the network path, so InUse=0 counts the same as
            // InUse=1.
            if (sNetworkInUse != string.Empty)
                sPath = Path.Combine(IniReadValue("Network", "Path", WelleNexIniFileName),AppInfo.WELLENEX_DATABASE_FOLDER);


            return sPath;
        }
        #endregion Offizielle Funktionen

        #region Ini Process

        public static string GetIniValue(string Section, string Key, string IniFile)
        {
            try
            {
                // The buffer and the size passed are both 255, so longer values come back cut
                // short; a missing key gives "" because the default is "".
                StringBuilder temp = new StringBuilder(255);
                int i = GetPrivateProfileString(Section, Key, "", temp, 255, IniFile);
                return temp.ToString().Trim();
            }
            catch
            {
                return "";
            }
        }

        public static string SetIniValue(string Section, string Key, string Value, string IniFile)
        {
            try
            {
                // The buffer is never filled by WritePrivateProfileString, so this method always
                // returns "" whether or not the write succeeded.
                StringBuilder temp = new StringBuilder(255);
                int i = WritePrivateProfileString(Section, Key, Value, IniFile);
                return temp.ToString().Trim();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// MIt diesem Funktion sollen die Inhalte von ini-Dateien gelesen werden
        /// </summary>
        private static string IniReadValue(string Section, string Key, string IniPath)
        {
            try
            {
                StringBuilder temp = new StringBuilder(255);
                int i = GetPrivateProfileString(Section, Key, "", temp, 255, IniPath);
                return temp.ToString().Trim();
            }
            catch
            {
                return "";
            }

        }
        #endregion Ini Process

        #region Path
        public static string GetWelleNexDatabasePath()
        {
            // With no application path this returns "" and leaves NetworkInUse unchanged.
            if (!string.IsNullOrEmpty(AppInfo.WELLENEX_APP_PATH))
            {
                string WelleNexIniFile = Path.Combine(AppInfo.WELLENEX_APP_PATH, AppInfo.WELLENEX_INI_FILE);
                string sReturn = NetworkPathInUse(WelleNexIniFile);
                // For example, if the INI has no InUse key, the result is WELLENEX_APP_PATH
                // combined with WELLENEX_DATABASE_FOLDER and NetworkInUse stays false.
                if (string.IsNullOrEmpty(sReturn))
                    sReturn = Path.Combine(AppInfo.WELLENEX_APP_PATH, AppInfo.WELLENEX_DATABASE_FOLDER);
                else    // eine Netzwerk-Variante ist vorhanden
                    NetworkInUse = true;
                return sReturn; 
            }

            return "";
        }

        #endregion Path

        #endregion global functions
    }

}
