using System;
using System.Collections.Generic;
using System.IO;

namespace WelleNex.BusinessLayer.Upgrade
{
    /// <summary>
    /// Datenübernahme aus Vorgängerversionen für das Migration Tool. Die Datenbank wird über
    /// DbUpgrade umgestellt; anders als dort wird jeder Fehler als Exception gemeldet.
    /// </summary>
    public static class PreviousUpgrade
    {
        private const string SELECT_ACTIVE_REPORT = "select [Val] from Settings where [Section]='Document' and [Key]='AktiveVorlage'";

        /// <summary>
        /// Voller Pfad der Netzwerk-Datenbank der alten Installation (aus deren settings.ini), oder
        /// null, wenn dort kein Netzwerk eingetragen ist.
        /// </summary>
        public static string GetNetworkPath(string oldDatabasePath)
        {
            return DbUpgrade.GetOldNetworkDB(oldDatabasePath);
        }

        /// <summary>
        /// Schreibt [Network] in die settings.ini: InUse "1" oder leer, Path der Ordner der
        /// Netzwerk-Datenbank (ohne "\database\main.mdb").
        /// </summary>
        public static void SetNetworkPath(string iniPath, string networkPath, bool inUse)
        {
            Utility.WriteIniValue("Network", "InUse", inUse ? "1" : "", iniPath);
            Utility.WriteIniValue("Network", "Path", networkPath.Replace(Path.DirectorySeparatorChar + Path.Combine("database", "main.mdb"), ""), iniPath);
        }

        /// <summary>
        /// Stellt eine Datenbank an ihrem Platz um (Netzwerk-Datenbank); die Sicherung liegt in
        /// backupPath. Der Ordner "database" der alten Versionen heißt danach "Database", wie
        /// WelleNex 2012 ihn liest (unter Windows ist das derselbe Ordner).
        /// </summary>
        public static void Migrate(string databasePath, string backupPath)
        {
            Migrate(databasePath, databasePath, backupPath, true);
            string folder2012 = Folder2012(databasePath);
            if (!Directory.Exists(folder2012))
                Directory.Move(Path.GetDirectoryName(databasePath), folder2012);
        }

        private static string Folder2012(string databasePath)
        {
            return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(databasePath)), PublicConst.WELLENEX_DATABASE_FOLDER);
        }

        /// <summary>
        /// Kopiert die alte Datenbank über die Zieldatenbank und stellt sie um. Das Ziel wird vorher
        /// nach backupPath gesichert und bei einem Fehler von dort wiederhergestellt. Fehlt der
        /// Ordner des Ziels, kommt eine DirectoryNotFoundException.
        /// </summary>
        public static void Migrate(string sourcePath, string targetPath, string backupPath, bool importImages)
        {
            if (File.Exists(targetPath))
                File.Copy(targetPath, backupPath, true);

            var messages = new List<string>();
            DbUpgrade.LogDelegate logger = messages.Add;
            DbUpgrade.LogEvent += logger;
            try
            {
                if (!DbUpgrade.DoQueryJob(sourcePath, targetPath))
                {
                    string error = messages.FindLast(m => m.StartsWith("FEHLER:")) ?? messages[messages.Count - 1];
                    throw new Exception(error.Replace("FEHLER:", "").Trim());
                }
            }
            catch
            {
                if (File.Exists(backupPath))
                    File.Copy(backupPath, targetPath, true);
                throw;
            }
            finally
            {
                DbUpgrade.LogEvent -= logger;
            }

            if (importImages)
                import_db_images(targetPath);
        }

        /// <summary>
        /// Aktive Vorlage von WelleNex 2010: steht in der Tabelle Settings der alten (oder ihrer
        /// Netzwerk-) Datenbank, die nach ihrer Umstellung im Ordner "Database" liegt; "" wenn
        /// keine eingetragen ist.
        /// </summary>
        public static string KB2010ActiveReport(string oldDatabasePath)
        {
            string database = GetNetworkPath(oldDatabasePath) ?? oldDatabasePath;
            if (!File.Exists(database))
                database = Path.Combine(Folder2012(database), PublicConst.WELLENEX_DATABASE);
            var dataController = new DataController();
            dataController.InitGenericManager(database);
            return Convert.ToString(dataController.GenericMan.GetSingleResult(SELECT_ACTIVE_REPORT));
        }

        /// <summary>
        /// Aktive Vorlage ab WelleNex 2011: [Document] AktiveVorlage der settings.ini.
        /// </summary>
        public static string KB2011ActiveReport(string iniPath)
        {
            return Utility.GetIniValue("Document", "AktiveVorlage", iniPath);
        }

        public static void SetReportActive(string reportFile, string iniPath)
        {
            Utility.WriteIniValue("Document", "AktiveVorlage", reportFile, iniPath);
        }

        /// <summary>
        /// Bilder aus der umgestellten Datenbank übernehmen. Die älteren Datenbanken halten keine
        /// Bilder, die die 2012er Datenbank anders ablegt (querys.sql, Database/main.sql): es gibt
        /// nichts zu übernehmen.
        /// </summary>
        public static void import_db_images(string databasePath)
        {
        }
    }
}
