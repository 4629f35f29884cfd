/*
 * Holds the shared state and helpers of the layer: error logging to a text file, reading
 * settings.ini values through the Win32 profile API, finding where the WelleNex database lives,
 * and reading or writing one folder setting in the database's Settings table. SetApplicationInfos
 * runs at startup before MainInfo is used. It first settles the application folder and base path,
 * then finds the database path and whether a network share is used, and fills MainInfo. Every
 * field is static, so all callers share MainInfo, NetworkInUse and the single OleDbDataAccess used
 * for settings queries.
 */
#region Using Directives

using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;

#endregion

#region PublicCode Using Directives

using WelleNex.DataAccessLayer;

#endregion

// ReSharper disable CheckNamespace
namespace WelleNex.JalreLia.BusinessLayer
// ReSharper restore CheckNamespace
{
    public static class PublicCode
    {
        /// <summary>
        /// Only ever set to true, by GetWelleNexDatabasePath; CheckDatabases copies it into
        /// MainInfo.UseNetwork.
        /// </summary>
        public static bool NetworkInUse = false;
        public static string ApplicationLevel = "0";
        /// <summary>
        /// Built when the class is initialized, while NetworkInUse is still false; CheckDatabases
        /// fills in the real values later.
        /// </summary>
        public static AppInfo MainInfo = new AppInfo(NetworkInUse);
        public const string ModulName = "WelleNex.JalreLia.BusinessLayer.PublicCode";
        /// <summary>
        /// A single shared connection object. GetDefaultOrder and WriteDefaultOrder set its
        /// connection string on each call and close it in their finally blocks.
        /// </summary>
        private static OleDbDataAccess LowDA = new OleDbDataAccess();

        #region declarations

        /// <summary>
        /// Reads one key from an INI file into retVal; GetIniValue wraps it.
        /// </summary>
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        #endregion

        #region names and dates

        /// <summary>
        /// Both names carry the date in year_month_day form, fixed once when the class is
        /// initialized.
        /// </summary>
        public static string ZIPFileName = "WelleNex-Sicherung_" + DateTime.Now.ToString("yyyy_MM_dd") + ".zip";
        public static string ZIPFileNameValneRia = "KingNotes-Sicherung_" + DateTime.Now.ToString("yyyy_MM_dd") + ".zip";

        #endregion

        #region General Methods

        #region WriteErrorLog

        /// <summary>
        /// Appends one line of the form version | time | message | module | function to the log
        /// file under WELLENEX_APP_PATH and APPLICATION_FOLDER. The location therefore depends on
        /// whether SetApplicationLevel has already run. The folder is created when the file is
        /// missing. If writing fails, a warning box is shown in place of an exception.
        /// </summary>
        public static void WriteErrorLog(string Message, string Modul, string Function)
        {
            //Logfile
            string Error = string.Format("{0} | {1} | {2} | {3} | {4}", Application.ProductVersion, DateTime.Now, Message, Modul, Function);
            string LogFile = Path.Combine(Path.Combine(PublicConst.WELLENEX_APP_PATH, PublicConst.APPLICATION_FOLDER), PublicConst.APPLICATION_LOG_FILE);

            try
            {
                if (!File.Exists(LogFile))
                    Directory.CreateDirectory(Path.Combine(PublicConst.WELLENEX_APP_PATH, PublicConst.APPLICATION_FOLDER));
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

        #region NetworkPathInUse

        /// <summary>
        /// Returns the network database folder, the INI's [Network] Path plus Database, when
        /// [Network] InUse has any non-empty value; otherwise it returns an empty string. A missing
        /// INI is logged with an empty message and also gives an empty string.
        /// </summary>
        private static string NetworkPathInUse(string WelleNexIniFileName)
        {
            if (!File.Exists(WelleNexIniFileName))
            {
                WriteErrorLog("", ModulName, "NetworkPathInUse");
                return "";
            }

            string backupFilePath = "";
            string networkIsUsed = GetIniValue("Network", "InUse", WelleNexIniFileName);

            if (networkIsUsed != string.Empty)
            {
                backupFilePath = Path.Combine(GetIniValue("Network", "Path", WelleNexIniFileName), PublicConst.WELLENEX_DATABASE_FOLDER);
            }
            return backupFilePath;
        }

        #endregion

        #region GetIniValue

        /// <summary>
        /// The buffer holds 255 characters, so longer values come back cut short. A missing key
        /// yields the default "", any exception also gives "", and surrounding spaces are trimmed.
        /// </summary>
        public static string GetIniValue(string Section, string Key, string IniFile)
        {
            try
            {
                StringBuilder value = new StringBuilder(255);
                GetPrivateProfileString(Section, Key, "", value, 255, IniFile);
                return value.ToString().Trim();
            }
            catch
            {
                return "";
            }
        }
        #endregion

        #region EscapeSqlValue

        /// <summary>
        /// Doubles single quotes so the value stays inside a '...' SQL literal; for example, it's
        /// becomes it''s. Null is returned unchanged, and string.Format prints it as empty.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion

        #endregion

        #region CheckDatabases

        /// <summary>
        /// Prefers the network database folder named in settings.ini in WELLENEX_APP_PATH, and sets
        /// NetworkInUse when one is found. Otherwise it returns WELLENEX_APP_PATH plus Database. An
        /// empty base path gives an empty string.
        /// </summary>
        public static string GetWelleNexDatabasePath()
        {
            string WelleNexDatabasePath = PublicConst.WELLENEX_APP_PATH;

            if (!string.IsNullOrEmpty(WelleNexDatabasePath))
            {
                string WelleNexIniFile = Path.Combine(WelleNexDatabasePath, PublicConst.WELLENEX_INI_FILE);
                string path = NetworkPathInUse(WelleNexIniFile);

                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(WelleNexDatabasePath, PublicConst.WELLENEX_DATABASE_FOLDER);
                }
                else
                {
                    NetworkInUse = true;
                }

                return path;
            }
            return "";
        }

        /// <summary>
        /// The order matters here. SetApplicationLevel can change WELLENEX_APP_PATH and
        /// APPLICATION_FOLDER, and both CheckDatabases and the KingNotes path are built from them.
        /// </summary>
        public static void SetApplicationInfos(string[] ExtraApplications)
        {
            SetApplicationLevel();
            CheckDatabases();

            foreach (string app in ExtraApplications)
            {
                switch (app)
                {
                    case "KingNotes":
                        //KingNotes Ini Datei liegt immer im Ordner KingNotes neben dem von WelleNex
                        string ValneRiaPath = PublicConst.WELLENEX_APP_PATH.Substring(0, PublicConst.WELLENEX_APP_PATH.LastIndexOf(Path.DirectorySeparatorChar) + 1) + "KingNotes";
                        // ValneRiaPath keeps WELLENEX_APP_PATH up to and including its last
                        // separator; for example, C:\Apps\WelleNex gives C:\Apps\KingNotes. The
                        // network path is then read from [ValneRiaNetwork] Path in that folder's
                        // settings.ini. Names other than KingNotes are ignored.
                        MainInfo.ValneRiaNetworkPath = PublicCode.GetIniValue("ValneRiaNetwork", "Path", Path.Combine(ValneRiaPath, PublicConst.WELLENEX_INI_FILE));
                        break;
                }
            }
        }

        /// <summary>
        /// Must run after GetWelleNexDatabasePath has set NetworkInUse, because UseNetwork is copied
        /// from it.
        /// </summary>
        private static void CheckDatabases()
        {
            MainInfo.WelleNexDatabasePath = GetWelleNexDatabasePath();

            // A missing main.mdb is logged and recorded in WelleNexDatabaseExist, but the paths
            // are still filled in.
            if (!File.Exists(Path.Combine(MainInfo.WelleNexDatabasePath, PublicConst.WELLENEX_DATABASE)))
            {
                WriteErrorLog("WelleNex-Datenbank nicht gefunden.", ModulName, "CheckDatabases");
                MainInfo.WelleNexDatabaseExist = false;
            }
            MainInfo.UseNetwork = NetworkInUse;

            if (MainInfo.UseNetwork)
            {
                // Strips the separator plus Database; for example, X:\Share\Database gives
                // X:\Share. Replace removes every occurrence of that text, not only the last one.
                MainInfo.NetworkPath = MainInfo.WelleNexDatabasePath.Replace(Path.DirectorySeparatorChar + PublicConst.WELLENEX_DATABASE_FOLDER, "");
            }
        }

        /// <summary>
        /// Level 0 means settings.ini sits beside the executable, and its Folder value, when not
        /// empty, replaces APPLICATION_FOLDER. Without that INI the level becomes 1, and
        /// WELLENEX_APP_PATH becomes the parent of the startup folder; for example,
        /// C:\Apps\WelleNex\JalreLia gives C:\Apps\WelleNex.
        /// </summary>
        private static void SetApplicationLevel()
        {
            string folder = "";
            string IniFile = Path.Combine(Application.StartupPath, PublicConst.WELLENEX_INI_FILE);

            if (File.Exists(IniFile))
            {
                // The section name is the current value of APPLICATION_FOLDER.
                folder = GetIniValue(PublicConst.APPLICATION_FOLDER, "Folder", IniFile);
            }
            else
            {
                //falls keine INI Datei gefunden wird, muss es sich auf jeden Fall um Level 1 handeln
                //sicher muss es sich auch um Level 1 handeln, wenn die App nur irgendwo zB aus Download Ordner gestartet wird
                ApplicationLevel = "1";
            }

            if (ApplicationLevel == "0")
            {
                if (!string.IsNullOrEmpty(folder))
                {
                    PublicConst.APPLICATION_FOLDER = folder;
                }
            }
            else
            {
                PublicConst.WELLENEX_APP_PATH = Application.StartupPath.Substring(0, Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar));
            }
        }

        #endregion

        #region DB-Methoden

        /// <summary>
        /// Returns the Val stored for Section 'Folder' and Key OrderType. A missing row, a null
        /// value and any failure all give an empty string, and failures are logged. OpenConnection
        /// reports an error as a returned message, which is thrown again so that it reaches the
        /// catch.
        /// </summary>
        public static string GetDefaultOrder(string OrderType, string ConnectionString)
        {
            string errorString;
            string value;

            try
            {
                LowDA.ConnString = ConnectionString;
                string result = LowDA.OpenConnection();
                if (result.Length != 0) throw new Exception(result);
                errorString = LowDA.ErrorString;

                if (errorString == string.Empty)
                {
                    string srQueryString = string.Format("SELECT [Val] FROM Settings WHERE [Section] = 'Folder' AND [Key] = '{0}'", EscapeSqlValue(OrderType));
                    value = (string)LowDA.GetSingleResult(srQueryString);
                    errorString = LowDA.ErrorString;

                    if (errorString == string.Empty)
                    {
                        return value ?? "";
                    }
                    WriteErrorLog(errorString, ModulName, "GetDefaultOrder : " + OrderType);
                }
            }
            catch (Exception exSrv)
            {
                WriteErrorLog(exSrv.Message, ModulName, "GetDefaultOrder : " + OrderType);
            }
            finally
            {
                LowDA.CloseConnection();
            }
            return "";
        }

        /// <summary>
        /// Writes NewValue for Key OrderType. It runs an UPDATE first and an INSERT only when the
        /// UPDATE changed no row, and it returns true when either one changed a row. Failures are
        /// logged and give false.
        /// </summary>
        public static bool WriteDefaultOrder(string NewValue, string OrderType, string ConnectionString)
        {
            string errorString;
            int hasEffect;

            try
            {
                LowDA.ConnString = ConnectionString;
                string result = LowDA.OpenConnection();
                if (result.Length != 0) throw new Exception(result);
                errorString = LowDA.ErrorString;

                #region Prooflesen der Version
                // Counting the rows of DokumentAuftrag checks that the database has the expected
                // tables. Any exception shows a message and returns false, while the finally block
                // still closes the connection.
                try
                {
                    string srQueryString = "SELECT count(*) from DokumentAuftrag";
                    int i = (int)LowDA.GetSingleResult(srQueryString);
                }

                catch (Exception)
                {
                    MessageBox.Show("Sie versuchen eine Datensicherung mit einer Vorgängerversion.\nDies ist leider NICHT möglich. Es können nur WelleNex 2011 Datensicherungen erstellt werden.");
                    return false;
                }
                #endregion

                if (errorString == string.Empty)
                {
                    //Falls das Update nichts ändert, neuen datensatz erzeugen
                    string uddQueryString = string.Format("UPDATE Settings SET Val = '{0}' WHERE [Section] = 'Folder' AND [Key] = '{1}'", EscapeSqlValue(NewValue), EscapeSqlValue(OrderType));
                    hasEffect = LowDA.UpdateData(uddQueryString);
                    errorString = LowDA.ErrorString;

                    if (errorString == string.Empty)
                    {
                        if (hasEffect == 0)
                        {
                            uddQueryString = string.Format("INSERT INTO Settings ([Val], [Section], [Key]) VALUES ('{0}', 'Folder', '{1}')", EscapeSqlValue(NewValue), EscapeSqlValue(OrderType));
                            hasEffect = LowDA.UpdateData(uddQueryString);
                            errorString = LowDA.ErrorString;

                            if (hasEffect != 0 && errorString == string.Empty)
                            {
                                return true;
                            }
                            WriteErrorLog(errorString, ModulName, "WriteDefaultOrder : " + OrderType);
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        WriteErrorLog(errorString, ModulName, "WriteDefaultOrder : " + OrderType);
                    }
                }
            }
            catch (Exception exSrv)
            {
                WriteErrorLog(exSrv.Message, ModulName, "WriteDefaultOrder : " + OrderType);
            }
            finally
            {
                LowDA.CloseConnection();
            }
            return false;
        }

        #endregion
    }
}
