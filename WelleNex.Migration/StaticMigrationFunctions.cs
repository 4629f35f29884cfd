/*
 * Copies the settings file, database, report templates and license from an older installation
 * folder into folders under the current working directory. It then reads the old active report
 * template from a database and points it at the copied reports folder. A MigrateResources overload
 * first fills the shared static source-path fields through SetPropertys, using either a default
 * folder under the system drive root or a folder given by the caller, and only then calls
 * RunMigration, which reads those fields. Target paths are fixed once at type initialization.
 */
using WelleNex.BusinessLayer;
using System;
using System.IO;

namespace WelleNex.Migration
{
    internal enum KB_Version
    {
        Unknown = -1,
        Other = 2,
        KB_4_ProgramFolder = 3,
        KB_4 = 4,
        KB_8 = 8,
        KB_9 = 9,
        KB_10 = 10,
        KB_11 = 11,
        KB_12 = 12
    }

    public static class StaticMigrationFunctions
    {
        /// <summary>
        /// Captured once at type initialization from the process's current working directory, which
        /// need not be the executable's folder; field initializers run in textual order, so the
        /// target paths below depend on staying after this line.
        /// </summary>
        public static string STARTUP_PATH = Environment.CurrentDirectory;
        /// <summary>
        /// Drive root of the system folder, e.g. C:\ for C:\Windows\system32; if the system folder
        /// path is empty, the root of a single directory separator is used instead.
        /// </summary>
        public static string SYSTEM_ROOT_NAME = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System).Length > 0 ? Environment.GetFolderPath(Environment.SpecialFolder.System) : Path.DirectorySeparatorChar.ToString());

        #region Programm paths

        // 2012
        public static string WELLENEX_2011_LIC = Path.Combine(STARTUP_PATH, @"WelleNex2012.lic");
        public static string WELLENEX_2011_DB_DIRECTORY = Path.Combine(STARTUP_PATH, @"database");
        public static string WELLENEX_2011_DB_FILE = Path.Combine(STARTUP_PATH, "database", "main.mdb");
        public static string WELLENEX_2011_SETTINGS_INI = Path.Combine(STARTUP_PATH, @"settings.ini");
        public static string WELLENEX_2011_REPORT_DIRECTORY = Path.Combine(STARTUP_PATH, @"reports");

        // 2010
        public static string WELLENEX_2010_LIC;
        /// <summary>
        /// Source paths stay null until SetPropertys assigns them from the chosen old installation
        /// folder.
        /// </summary>
        public static string WELLENEX_2010_DB_DIRECTORY;
        public static string WELLENEX_2010_DB_FILE;
        public static string WELLENEX_2010_SETTINGS_INI;
        public static string WELLENEX_2010_REPORT_DIRECTORY;

        #endregion

        public static void MigrateResources()
        {
            // An empty path selects the default old installation location.
            SetPropertys(string.Empty);
            RunMigration();
        }

        public static void MigrateResources(string customPath)
        {
            // Turns a path to the old database file into its installation folder, e.g.
            // D:\Old\database\main.mdb becomes D:\Old; the replace is case-sensitive and removes
            // every occurrence, and a path without that tail is used unchanged as the folder. A
            // null path throws here.
            var parentDir = customPath.Replace(Path.DirectorySeparatorChar + Path.Combine("database", "main.mdb"), "");
            SetPropertys(parentDir);
            RunMigration();
        }

        private static void SetPropertys(string customPath)
        {
            // Whitespace-only paths count as empty and fall back to the default folder under the
            // system drive root.
            if (string.IsNullOrEmpty(customPath.Trim()))
            {
                WELLENEX_2010_LIC = Path.Combine(SYSTEM_ROOT_NAME, "WelleNex GmbH", "WelleNex 2010", "BrilaTix.lic");
                WELLENEX_2010_DB_DIRECTORY = Path.Combine(SYSTEM_ROOT_NAME, "WelleNex GmbH", "WelleNex 2010", "database");
                WELLENEX_2010_DB_FILE = Path.Combine(SYSTEM_ROOT_NAME, "WelleNex GmbH", "WelleNex 2010", "database", "main.mdb");
                WELLENEX_2010_SETTINGS_INI = Path.Combine(SYSTEM_ROOT_NAME, "WelleNex GmbH", "WelleNex 2010", "settings.ini");
                WELLENEX_2010_REPORT_DIRECTORY = Path.Combine(SYSTEM_ROOT_NAME, "WelleNex GmbH", "WelleNex 2010", "reports");
            }
            else
            {
                WELLENEX_2010_LIC = Path.Combine(customPath, "BrilaTix.lic");
                WELLENEX_2010_DB_DIRECTORY = Path.Combine(customPath, "database");
                WELLENEX_2010_DB_FILE = Path.Combine(customPath, "database", "main.mdb");
                WELLENEX_2010_SETTINGS_INI = Path.Combine(customPath, "settings.ini");
                WELLENEX_2010_REPORT_DIRECTORY = Path.Combine(customPath, "reports");

            }
        }

        /// <summary>
        /// Each source item is copied only if it exists, and existing targets are overwritten, so
        /// running the migration again replaces earlier copies before the active template is looked
        /// up.
        /// </summary>
        private static void RunMigration()
        {
            #region Migrate resources

            //check for settings.ini
            if (File.Exists(WELLENEX_2010_SETTINGS_INI))
            {
                File.Copy(WELLENEX_2010_SETTINGS_INI, WELLENEX_2011_SETTINGS_INI, true);
            }

            //check for main.mdb
            if (File.Exists(WELLENEX_2010_DB_FILE))
            {
                // Like the reports folder, the target database folder is created if it is missing.
                if (!Directory.Exists(WELLENEX_2011_DB_DIRECTORY))
                {
                    Directory.CreateDirectory(WELLENEX_2011_DB_DIRECTORY);
                }
                File.Copy(WELLENEX_2010_DB_FILE, WELLENEX_2011_DB_FILE, true);
            }

            //check for report files
            if (Directory.Exists(WELLENEX_2010_REPORT_DIRECTORY))
            {
                if (!Directory.Exists(WELLENEX_2011_REPORT_DIRECTORY))
                {
                    Directory.CreateDirectory(WELLENEX_2011_REPORT_DIRECTORY);
                }
                // Only top-level .lst files are copied; subfolders and other file types stay
                // behind.
                var files = Directory.GetFiles(WELLENEX_2010_REPORT_DIRECTORY, "*.lst", SearchOption.TopDirectoryOnly);
                foreach (var file in files)
                {
                    var fileName = Path.GetFileName(file);
                    File.Copy(file, Path.Combine(WELLENEX_2011_REPORT_DIRECTORY, fileName), true);
                }
            }

            //check for license
            if (File.Exists(WELLENEX_2010_LIC))
            {
                File.Copy(WELLENEX_2010_LIC, WELLENEX_2011_LIC, true);
            }

            #endregion

            #region Set Active Document

            // A non-empty Network/Path entry in the old settings makes the template setting come
            // from the database under that path instead of the old local database file.
            var networkPath = Utility.GetIniValue("Network", "Path", WELLENEX_2010_SETTINGS_INI);
            var dataController = new DataController();
            if (string.IsNullOrEmpty(networkPath))
            {
                // Opens the old source database, not the copy just made.
                dataController.InitGenericManager(WELLENEX_2010_DB_FILE);
                // Convert.ToString turns a null or DBNull result into an empty string, so a
                // missing setting skips the ini update.
                string activeDocumentPath = Convert.ToString(dataController.GenericMan.GetSingleResult(@"select [Val] from Settings where [Section]='Document' and [Key]='AktiveVorlage'"));
                if (!String.IsNullOrEmpty(activeDocumentPath))
                {
                    // Points at the copy in the new reports folder, e.g. C:\WelleNex 2010\reports\a.lst
                    // becomes <STARTUP_PATH>\reports\a.lst.
                    activeDocumentPath = Path.Combine(WELLENEX_2011_REPORT_DIRECTORY, Path.GetFileName(activeDocumentPath));
                    // The rewritten path goes to CommonCode.WELLENEX_INI_PATH; the database is
                    // only read.
                    Utility.WriteIniValue("Document", "AktiveVorlage", activeDocumentPath, CommonCode.WELLENEX_INI_PATH);
                    return;
                }
            }
            else
            {
                // Plain concatenation, so a network path ending in a separator yields a doubled
                // separator.
                dataController.InitGenericManager(networkPath + Path.DirectorySeparatorChar + Path.Combine("database", "main.mdb"));
                // Same lookup as the local branch, against the network database.
                string activeDocumentPath = Convert.ToString(dataController.GenericMan.GetSingleResult(@"select [Val] from Settings where [Section]='Document' and [Key]='AktiveVorlage'"));
                if (!String.IsNullOrEmpty(activeDocumentPath))
                {
                    // Only the file name is kept, so the new path names a real file only if that
                    // template was among the copied .lst files.
                    activeDocumentPath = Path.Combine(WELLENEX_2011_REPORT_DIRECTORY, Path.GetFileName(activeDocumentPath));
                    Utility.WriteIniValue("Document", "AktiveVorlage", activeDocumentPath, CommonCode.WELLENEX_INI_PATH);
                }
            }
            #endregion
        }
    }
}
