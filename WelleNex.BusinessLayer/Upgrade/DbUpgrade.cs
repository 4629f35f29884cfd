/*
 * Upgrades Jet/Access .mdb databases by copying an old database into place and running SQL
 * statements against it. DoQueryJob backs up any existing target file and copies the old database
 * over it. It then runs each line of querys.sql, recomputes the start invoice and offer numbers,
 * and applies fixed schema and data changes. Finally it imports the *.set list files beside the
 * old installation, and restores the backup if an unhandled error occurs. The constructor runs
 * this for the local database and then, in place, for a network database named in the old
 * settings.ini. Progress text goes to subscribers of the static LogEvent.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WelleNex.BusinessLayer.Upgrade
{
    public class DbUpgrade
    {
        /// <summary>
        /// Receives one human-readable progress or error message; used as the type of LogEvent.
        /// </summary>
        public delegate void LogDelegate(string meldung);


        /// <summary>
        /// Jet 4.0 OLE DB connection string; {0} is filled with the full path of the .mdb file to
        /// open.
        /// </summary>
        private const string CONNECTION_STRING = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False";
        /// <summary>
        /// File name the backup copy gets; it is formed by replacing "main.mdb" in the target path
        /// with this name, so it sits in the same folder.
        /// </summary>
        private const string BACKUP_DB_NAME = "main_Alte2010.mdb";

        /// <summary>
        /// Static, so one set of subscribers hears messages from every upgrade run, including the
        /// static methods.
        /// </summary>
        public static event LogDelegate LogEvent;

        /// <summary>
        /// Runs the local upgrade first, then the network one. The network database is passed as
        /// both old and new path, so it is backed up and converted in place. Only a successful
        /// network run rewrites settings.ini.
        /// </summary>
        public DbUpgrade(string pDbPathOld, string pDbPathNew)
        {
            DoQueryJob(pDbPathOld, pDbPathNew);

            LogEvent("Netzwerk Datenbanken werden gesucht...");
            // Despite the variable name, this is the network path read from the old installation's
            // settings.ini, or null when the network database is not in use.
            string newNetworkDb = GetOldNetworkDB(pDbPathOld);
            if (newNetworkDb != null)
            {
                if (DbUpgrade.DoQueryJob(newNetworkDb, newNetworkDb))
                {
                    this.SetNewNetworkDB(newNetworkDb);
                }
            }
        }

        /// <summary>
        /// Set the new DB's path on the 'settings.ini'
        /// </summary>
        /// <param name="pNewNetworkDB">new network database path (main.mdb included)</param>
        private void SetNewNetworkDB(string pNewNetworkDB)
        {
            // The settings.ini that gets updated is the one next to the running program, not the
            // one in the old installation.
            string setPath = Path.Combine(Application.StartupPath, "settings.ini");
            PreviousUpgrade.SetNetworkPath(setPath, pNewNetworkDB, true);
        }

        /// <summary>
        /// Liest von der bestehenden Datenbank den Pfad zur Netzwerk DB aus wenn noch vorhanden
        /// </summary>
        /// <param name="pOldPath">Alte/Bestehende Datenbank</param>
        /// <returns>Neue Datenbank amb ende der Convertierung</returns>
        internal static string GetOldNetworkDB(string pOldPath)
        {
            // Strips "database\main.mdb" from the database path to reach the installation folder,
            // e.g. C:\App\database\main.mdb becomes C:\App\, giving C:\App\settings.ini.
            string iniPath = Path.Combine(pOldPath.Replace(Path.Combine("database", "main.mdb"), ""), "settings.ini");

            string inuse = WelleNex.BusinessLayer.Utility.GetIniValue("Network", "InUse", iniPath);
            string pfad = WelleNex.BusinessLayer.Utility.GetIniValue("Network", "Path", iniPath);

            // Only an InUse value of exactly "1" (after trimming) counts as in use; e.g. Path
            // N:\Daten yields N:\Daten\database\main.mdb.
            return inuse.Trim() == "1" ? pfad + Path.DirectorySeparatorChar + Path.Combine("database", "main.mdb") : null;
        }

        /// <summary>
        /// Run the query's on the DB
        /// </summary>
        /// <param name="pDbPathOld">Old Database path</param>
        /// <param name="pDbPathNew">New Database path</param>
        public static bool DoQueryJob(string pDbPathOld, string pDbPathNew)
        {
            // A folder may be given instead of a file; the copy then goes to main.mdb inside it.
            string dbPathNew = Directory.Exists(pDbPathNew) ? Path.Combine(pDbPathNew, @"main.mdb") : pDbPathNew;
            // Removes the separator plus "database\main.mdb" from the old path and appends "list",
            // e.g. C:\App\database\main.mdb gives C:\App\list, where the .set files are looked
            // for.
            string listPath = Path.Combine(pDbPathOld.Replace(Path.DirectorySeparatorChar + Path.Combine("database", "main.mdb"), ""), "list");
            string jobPath = Path.Combine(Application.StartupPath, "querys.sql");

            string setEmp = Path.Combine(listPath, "Employee.set");
            // Parallel to listSection: the file at each index is imported under the section name
            // at the same index, so both arrays must keep the same order.
            string[] setLists = { Path.Combine(listPath, "CustCountry.set"), Path.Combine(listPath, "CustGroup.set"), 
                                    Path.Combine(listPath, "CustSalutation.set"), Path.Combine(listPath, "ProdGroup.set"), 
                                    Path.Combine(listPath, "ProdUnit.set") };
            string[] listSection = { "CustomerCountry", "CustomerGroup", "CustomerSalutation", "ProductCategory", "ProductUnit" };

            // Fixed changes applied after querys.sql: create Employees, drop two tables, add
            // ExtraText columns and normalise InRepetitions values. The last three updates
            // exchange bisgesamt 0 and 1 through the temporary value 5: 0→5, then 1→0, then 5→1.
            string[] addAfterTask = { "Create Table Employees(ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,[Nachname] text(255),[Vorname] text(255),[Titel] text(255),[Position] text(255),[Straße] text(255),[PLZ] text(255),[Ort] text(255),[Land] text(255),[OfficeTelefon] text(255),[OfficeFax] text(255),[OfficeEmail] text(255),[PrivatTelefon1] text(255),[PrivatTelefon2] text(255),[PrivatEmail] text(255),[Gruppe] text(255),[Username] text(255),[Bemerkungen] memo)",
                                      "DROP TABLE  Templates;", "DROP TABLE  Reports;", 
                                      "Alter Table InRptTexts add column [ExtraText] memo;", "Alter Table OffRptTexts add column [ExtraText] memo;",
                                      "update InRepetitions set Zeit ='Monate' where Zeit ='Monaten'", "update inrepetitions set bisgesamt=5 where bisgesamt=0", 
                                      "update inrepetitions set bisgesamt=0 where bisgesamt=1", "update inrepetitions set bisgesamt=1 where bisgesamt=5"};

            // Each query adds the stored start number to the highest existing number plus one;
            // e.g. Val 1000 and max ReNr 42 give 1043.
            string[] addStrNrTask = { "SELECT SUM([Val]+ (SELECT max([ReNr])+1 FROM Invoices)) FROM Settings WHERE [Section]='Document' AND [Key]='StartInvoiceNr'",
                                      "SELECT SUM([Val]+ (SELECT max([KVNr])+1 FROM Offers)) FROM Settings WHERE [Section]='Document' AND [Key]='StartOfferNr'" };

            // Writes the matching result of addStrNrTask back at the same index; {0} takes the
            // computed integer.
            string[] addStrNrTask1 = { "UPDATE Settings SET [Val]={0} WHERE [Section]='Document' AND [Key]='StartInvoiceNr'",
                                      "UPDATE Settings SET [Val]={0} WHERE [Section]='Document' AND [Key]='StartOfferNr'"};

            // Without querys.sql nothing is copied or changed.
            if (!File.Exists(jobPath))
            {
                LogEvent(String.Format("FEHLER:{0}Die Abfragen für die Datenbank wurden nicht gefunden!", Environment.NewLine));
                return false;
            }

            if (File.Exists(pDbPathOld))
            {
                LogEvent(String.Format("Alte DB: {0}", pDbPathOld));
                LogEvent("Die alte DB wird kopiert...");


                // An existing target is backed up first. After the user agrees to overwrite, the
                // previous backup is replaced.
                if (File.Exists(dbPathNew))
                {
                    if (File.Exists(dbPathNew.Replace("main.mdb", BACKUP_DB_NAME)))
                    {
                        DialogResult dialog = MessageBox.Show("Ein derzeitige Sicherungskopie der Datenbank existiert bereits.\r\nSoll diese überschrieben werden?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialog == DialogResult.No)
                        {
                            LogEvent("Sicherungskopie existiert bereits. Convertierung wurde abgebrochen!");
                            return false;
                        }
                    }

                    File.Copy(dbPathNew, dbPathNew.Replace("main.mdb", BACKUP_DB_NAME), true);
                    // Deleting the target lets the File.Copy below succeed, since that copy does
                    // not overwrite. For an in-place run the file is kept and only backed up.
                    if (pDbPathOld != dbPathNew) File.Delete(dbPathNew);
                }
                
                // Equal paths mean an in-place upgrade, so no copy is made.
                if (pDbPathOld != dbPathNew)
                {
                    File.Copy(pDbPathOld, dbPathNew);
                    LogEvent(String.Format("Die alte Datenbank liegt nun in '{0}'", dbPathNew));
                }
            }
            else
            {
                LogEvent(String.Format("Die von Ihnen gewählte Datenbank existiert nicht!{0}Fehler in '{1}'", Environment.NewLine, pDbPathOld));
                return false;
            }


            // jobPath is already an absolute path, so combining it with listPath yields jobPath
            // itself.
            TextReader queryReader = new StreamReader(Path.Combine(listPath, jobPath), Encoding.GetEncoding("iso-8859-1"));

            string query = null;
            LogEvent("Connenction wird aufgebaut...");
            OleDbConnection conn = new OleDbConnection();
            try
            {
                conn.ConnectionString = String.Format(CONNECTION_STRING, dbPathNew);
                OleDbCommand command = new OleDbCommand("", conn);
                conn.Open();

                LogEvent(String.Format("{0}Datenbank Convertierung läuft...{0}", Environment.NewLine));

                // Übergehe Exceptions
                while ((query = queryReader.ReadLine()) != null)
                {
                    command.CommandText = query;
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                    }
                }

                // Each start-number update is tried on its own; a failure (missing table, empty
                // result) is logged and does not stop the upgrade.
                for (int i = 0; i < addStrNrTask.Length; i++)
                {
                    try
                    {
                        DataTable t = new DataTable();
                        OleDbDataAdapter ada = new OleDbDataAdapter(addStrNrTask[i], conn);
                        ada.Fill(t);

                        int res = Convert.ToInt32(t.Rows[0].ItemArray[0].DBNullValue());
                        command.CommandText = string.Format(addStrNrTask1[i], res);
                        command.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        if (LogEvent != null) LogEvent(ex.Message);
                    }
                }

                // Only OleDbException is caught here; any other exception reaches the outer catch
                // and triggers the restore of the backup.
                foreach (string tasks in addAfterTask)
                {
                    try
                    {
                        command.CommandText = tasks;
                        command.ExecuteNonQuery();
                    }
                    catch (OleDbException ex)
                    {
                        if (LogEvent != null) LogEvent(ex.Message);
                    }
                }

                if (LogEvent != null) LogEvent("");
                LogEvent("Set Files werden gesucht...");

                if (File.Exists(setEmp))
                {
                    LogEvent("Employees wurden gefunden");

                    // The previous reader is disposed before reuse so that the finally block only
                    // has to dispose the last one.
                    queryReader.Dispose();
                    queryReader = new StreamReader(setEmp, Encoding.GetEncoding("iso-8859-1"));

                    string set = "";
                    // Each line becomes one employee whose Nachname is the line with all '|'
                    // removed and trimmed.
                    while ((set = queryReader.ReadLine()) != null)
                    {
                        // OLE DB binds '?' placeholders by position, so the parameters must be
                        // added in column order; their names are not used for matching.
                        command.CommandText = "INSERT INTO Employees(Nachname)VALUES(?);";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@Nachname", set.Replace("|", "").Trim());
                        command.ExecuteNonQuery();
                    }
                }

                // Counts only the .set files that exist, for the summary message.
                int listCount = 0;
                foreach (string listCon in setLists)
                {
                    if (File.Exists(listCon))
                    {
                        queryReader.Dispose();
                        queryReader = new StreamReader(listCon, Encoding.GetEncoding("iso-8859-1"));

                        string set = "";
                        while ((set = queryReader.ReadLine()) != null)
                        {
                            command.CommandText = "INSERT INTO Lists([Section],[Val])VALUES(?,?);";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@Section", listSection[Array.IndexOf(setLists, listCon)]);
                            command.Parameters.AddWithValue("@Val", set.Replace("|", "").Trim());
                            command.ExecuteNonQuery();
                        }
                        listCount++;
                    }
                }

                if (listCount > 0) LogEvent(String.Format("{0} 'Lists' Files gefunden.", listCount));


                LogEvent(string.Format("{0}\tHabe fertig Datenbank Convertierung!", Environment.NewLine));

                return true;
            }
            catch (Exception ex)
            {
                // The connection is closed before RevertDB so the database file is no longer held
                // open and can be deleted and replaced.
                LogEvent(string.Format("FEHLER:{0}{1}{0}", Environment.NewLine, ex.Message));
                conn.Close();
                if (!RevertDB(dbPathNew))
                    LogEvent("Die Sicherungskopie konnte nicht wiederhergestellt werden!");
                return false;
            }
            finally
            {
                // Also runs after the return true, so the connection and the last reader are
                // always closed.
                if (!conn.State.Equals(ConnectionState.Closed)) conn.Close();
                queryReader.Dispose();
            }
        }

        /// <summary>
        /// Forces each of the five document start numbers whose cached value is below 1 to 1 in the
        /// Settings table, using the given command and its connection.
        /// </summary>
        private static void CheckSubjectStartNr(OleDbCommand cmd)
        { 
            string[] section = { "StartOfferNr", "StartOrderNr", "StartDeliveryNoteNr", "StartInvoiceNr", "StartCreditNoteNr"};
            foreach (var item in section)
            {
                if (CommonCode.SettingsCache.GetValue("Document", item).ToInteger() < 1)
                {
                    cmd.CommandText = "Update Settings SET [Val]=1 WHERE [Section] = 'Document' AND [Key]='" + item + "'";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Replaces the converted database with its backup: the target is deleted, the backup
        /// copied back to main.mdb and then deleted. Returns true also when there was nothing to
        /// restore, and false on any file error.
        /// </summary>
        private static bool RevertDB(string pNewDbPath)
        {
            LogEvent("Ein Fehler ist aufgetreten! Sicherungskopie wird wiederhergestellt.");
            try
            {
                if (File.Exists(pNewDbPath))
                {
                    File.Delete(pNewDbPath);

                    string tmp = pNewDbPath.Replace("main.mdb", BACKUP_DB_NAME);
                    if (File.Exists(tmp))
                    {
                        // The copy does not overwrite, which works because the target was deleted
                        // just before.
                        File.Copy(tmp, tmp.Replace(BACKUP_DB_NAME, "main.mdb"));
                        File.Delete(tmp);
                    }
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }



        /// <summary>
        /// UpdateDB
        /// </summary>
        /// <param name="path">Dbpath new</param>
        public static bool UpdateDB(string path)
        {
            string jobPath = Path.Combine(Application.StartupPath, "querys.sql");

            string[] addAfterTask = { "Create Table Employees(ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,[Nachname] text(255),[Vorname] text(255),[Titel] text(255),[Position] text(255),[Straße] text(255),[PLZ] text(255),[Ort] text(255),[Land] text(255),[OfficeTelefon] text(255),[OfficeFax] text(255),[OfficeEmail] text(255),[PrivatTelefon1] text(255),[PrivatTelefon2] text(255),[PrivatEmail] text(255),[Gruppe] text(255),[Username] text(255),[Bemerkungen] memo)",
                                      "DROP TABLE  Templates;", "DROP TABLE  Reports;", 
                                      "Alter Table InRptTexts add column [ExtraText] memo;", "Alter Table OffRptTexts add column [ExtraText] memo;",
                                      "update InRepetitions set Zeit ='Monate' where Zeit ='Monaten'", "update inrepetitions set bisgesamt=5 where bisgesamt=0", 
                                      "update inrepetitions set bisgesamt=0 where bisgesamt=1", "update inrepetitions set bisgesamt=1 where bisgesamt=5"};

            string[] addStrNrTask = { "SELECT SUM([Val]+ (SELECT max([ReNr])+1 FROM Invoices)) FROM Settings WHERE [Section]='Document' AND [Key]='StartInvoiceNr'",
                                      "SELECT SUM([Val]+ (SELECT max([KVNr])+1 FROM Offers)) FROM Settings WHERE [Section]='Document' AND [Key]='StartOfferNr'" };

            string[] addStrNrTask1 = { "UPDATE Settings SET [Val]={0} WHERE [Section]='Document' AND [Key]='StartInvoiceNr'",
                                      "UPDATE Settings SET [Val]={0} WHERE [Section]='Document' AND [Key]='StartOfferNr'"};

            if (!File.Exists(jobPath)) return false;
            TextReader queryReader = new StreamReader(jobPath, Encoding.GetEncoding("iso-8859-1"));

            string query = null;
            OleDbConnection conn = new OleDbConnection();
            try
            {
                conn.ConnectionString = String.Format(CONNECTION_STRING, path);
                OleDbCommand command = new OleDbCommand("", conn);
                conn.Open();

                // Übergehe Exceptions
                while ((query = queryReader.ReadLine()) != null)
                {
                    command.CommandText = query;
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                        
                    }
                }

                for (int i = 0; i < addStrNrTask.Length; i++)
                {
                    try
                    {
                        DataTable t = new DataTable();
                        OleDbDataAdapter ada = new OleDbDataAdapter(addStrNrTask[i], conn);
                        ada.Fill(t);

                        // Same start-number computation as in DoQueryJob, e.g. Val 1000 and max
                        // KVNr 42 give 1043 for StartOfferNr.
                        int res = Convert.ToInt32(t.Rows[0].ItemArray[0].DBNullValue());
                        command.CommandText = string.Format(addStrNrTask1[i], res);
                        command.ExecuteNonQuery();
                    }
                    catch { }
                }

                foreach (string tasks in addAfterTask)
                {
                    try
                    {
                        command.CommandText = tasks;
                        command.ExecuteNonQuery();
                    }
                    catch { }
                }

                return true;
            }
            catch
            {
                // No backup exists on this path, so a failure leaves whatever statements already
                // ran in place.
                conn.Close();
                return false;
            }
            finally
            {
                if (!conn.State.Equals(ConnectionState.Closed)) conn.Close();
                queryReader.Dispose();
            }
        }
    }
}
