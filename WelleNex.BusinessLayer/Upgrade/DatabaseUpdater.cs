/*
 * Upgrades the schema and data of the program's Access database file through the Jet OLE DB
 * provider. UpdateDatabase reads the stored version from the Settings table, collects the SQL
 * statements of every step that the stored version and the given major version call for, runs them
 * over one connection, and then stores the new version. Failures of single statements go to
 * OnUpdateException instead of stopping the run. Steps 6 and 7 already read rows and call
 * CheckTable while the list is being built, so they see the database as it was before any earlier
 * step in the same run executed. UpdateOnlineDatabase instead copies the file to a backup, runs
 * DbUpgrade.UpdateDB and restores the backup on failure. CheckOrderTables creates the two order
 * tables when a probe query on them fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Data.OleDb;
using Buchhaltung;
using WelleNex.BusinessLayer.Upgrade;

namespace WelleNex.BusinessLayer.Upgrade
{
    public class DatabaseUpdater
    {
        #region Vars
        /// <summary>
        /// Jet 4.0 string for .mdb files; {0} is replaced by CommonCode.FullPathDataSource, and
        /// each method here builds and opens its own connection from it.
        /// </summary>
        private const string CONNECTION_STRING =
            "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False";
        #endregion

        #region Events
        /// <summary>
        /// Signature of the handler that UpdateDatabase calls with the exception of a failed
        /// statement.
        /// </summary>
        public delegate void UpdateExceptionHandler(object sender, Exception ex);
        /// <summary>
        /// Raised once per failing statement in UpdateDatabase; with no handler attached, such
        /// failures pass silently.
        /// </summary>
        public event UpdateExceptionHandler OnUpdateException;
        #endregion

        #region Public calls

        /// <summary>
        /// Wird bei stationaerer Installation aufgerufen um das Datenbankschema zu aktualisieren
        /// </summary>
        /// <param name="kbVersion"></param>
        public void UpdateDatabase(Version kbVersion)
        {
            // Default grid layouts are written to the INI file first, so this also happens when no
            // database step is due.
            CheckGridSettings();
            var sqls = new List<string>();
            // GetDbVersion gives 0 when there is no version row or its value is not a number,
            // which selects every step up to the major version's limit.
            int currentVersion = GetDbVersion();
            bool updateTheChange = false;

            // Step 1 needs a stored version of exactly 0; each later step n needs a stored version
            // of at most n-1. Example: stored 2 with major 7 collects steps 3 to 7, and stored 2
            // with major 6 collects only step 3.
            updateTheChange = currentVersion == 0 && kbVersion.Major >= 6;
            if (updateTheChange)
                sqls.AddRange(DbUpdateVersion1());
            updateTheChange = currentVersion <= 1 && kbVersion.Major >= 6;
            if (updateTheChange)
                sqls.AddRange(DbUpdateVersion2());
            updateTheChange = currentVersion <= 2 && kbVersion.Major >= 6;
            if (updateTheChange)
                sqls.AddRange(DbUpdateVersion3());
            // Steps 4 to 7 need major version 7 or higher. With major 6 and a stored version of 3
            // or more, or with any major below 6, nothing is collected and the method returns
            // before any version is written.
            updateTheChange = currentVersion <= 3 && kbVersion.Major >= 7;
            if (updateTheChange)
                sqls.AddRange(DbUpdateVersion4());
            updateTheChange = currentVersion <= 4 && kbVersion.Major >= 7;
            if (updateTheChange)
                sqls.AddRange(DbUpdateVersion5());
            updateTheChange = currentVersion <= 5 && kbVersion.Major >= 7;
            // Step 6 reads provisions and invoices now, during collection, and adds no statements
            // when no provision needs a new amount.
            if (updateTheChange)
                sqls.AddRange(DbUpdateVersion6());
            // Step 7 creates its target tables through CheckTable at this point, before any
            // collected statement has run.
            updateTheChange = currentVersion <= 6 && kbVersion.Major >= 7;
            if (updateTheChange)
                sqls.AddRange(DbUpdateVersion7());
            // No Version change necessary
            if (sqls.Count == 0) return;

            // The connection is only opened inside the loop, on the first statement.
            string connectionString = String.Format(CONNECTION_STRING, CommonCode.FullPathDataSource);
            var conn = new OleDbConnection(connectionString);
            // One command object is reused, and only its text changes for each statement.
            var scriptCommand = new OleDbCommand { Connection = conn };
            // Holds the outcome of the statement just before, so the DROP check looks back only
            // one statement.
            bool previousFailed = false;
            foreach (string sql in sqls)
            {
                // A table is dropped only when the statement before it, which copies its rows,
                // succeeded.
                if (previousFailed && sql.StartsWith("DROP TABLE")) continue;
                // A skipped DROP leaves the flag set, because the continue above runs before this
                // reset, so a second DROP right after it is skipped as well.
                previousFailed = false;
                try
                {
                    // The state is checked before each statement, so the connection is opened
                    // again if it is not open.
                    if (conn.State != ConnectionState.Open) conn.Open();
                    scriptCommand.CommandText = sql;
                    scriptCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // A failing statement does not stop the loop. The remaining statements still
                    // run (a DROP TABLE right after it excepted), and the version is still written
                    // below.
                    previousFailed = true;
                    if (OnUpdateException != null)
                        OnUpdateException(this, ex);
                }
            }
            // Closed here and not in a finally block. An exception outside the per-statement try,
            // such as one from WriteDbVersion below, leaves the caller to handle it.
            if (conn != null && conn.State == ConnectionState.Open) conn.Close();

            // The version of the last step collected is written (3 when only steps 1 to 3 apply,
            // else 7), whether or not single statements failed.
            WriteDbVersion(kbVersion.Major >= 7 ? 7 : 3);
        }

        /// <summary>
        /// Wird nur bei Online Installation aufgerufen um das Datenbankschema zu aktualisieren
        /// </summary>
        public void UpdateOnlineDatabase()
        {
            // Only a database with no usable stored version (0) is upgraded; any positive version
            // returns at once.
            int currentVersion = GetDbVersion();
            if (currentVersion > 0)
                return;
            // The backup lives in the same directory as the database file.
            string tempDb = "main_backup.mdb";
            string filedir = System.IO.Path.GetDirectoryName(CommonCode.FullPathDataSource);
            string tempPathDb = System.IO.Path.Combine(filedir, tempDb);

            //DEL MAIN_BACKUP IF EXIST
            try
            {
                // A leftover backup from an earlier run is removed, with errors ignored. File.Copy
                // below does not overwrite, so it throws if the backup file is still present.
                if (System.IO.File.Exists(tempPathDb))
                    System.IO.File.Delete(tempPathDb);
            }
            catch
            {
            }

            //SAVE DB IN TEMP FILE
            if (System.IO.File.Exists(CommonCode.FullPathDataSource))
                System.IO.File.Copy(CommonCode.FullPathDataSource, tempPathDb);
            else
                return;

            //UPGRADE DB
            bool successful = DbUpgrade.UpdateDB(CommonCode.FullPathDataSource);

            //IF FAIL -> USE BACKUP FILE
            if (!successful)
            {
                // Restores the backup over the upgraded file and then removes the backup, with any
                // file errors ignored.
                try
                {
                    // Deleting first is needed because File.Copy does not overwrite an existing
                    // target.
                    System.IO.File.Delete(CommonCode.FullPathDataSource);
                    System.IO.File.Copy(tempPathDb, CommonCode.FullPathDataSource);
                    System.IO.File.Delete(tempPathDb);
                }
                catch
                {
                }
            }
            else
            {
                // On success the backup file stays on disk; the next run deletes it before copying
                // again.
                try
                {
                    // Images are imported only after a successful upgrade, and a failure here is
                    // ignored.
                    PreviousUpgrade.import_db_images(CommonCode.FullPathDataSource);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns true when both order tables exist afterwards, either because the probes succeed
        /// or because each table was created or found. It returns false only when a table can
        /// neither be created nor queried.
        /// </summary>
        public bool CheckOrderTables()
        {
            // The generic manager must be initialized with the database path before GetGenericData
            // or ExecuteDirectQuery can be used.
            var dataController = new DataController();
            dataController.InitGenericManager(CommonCode.FullPathDataSource);
            try
            {
                // A TOP 1 select serves only as an existence probe; if the first table is missing,
                // the second probe never runs and the catch handles both tables.
                dataController.GenericMan.GetGenericData("select TOP 1 * from DokumentBestellung");
                dataController.GenericMan.GetGenericData("select TOP 1 * from DokumentBestellungProdukte");
            }
            catch
            {
                // Both tables have a COUNTER primary key named ID, and the product rows point to
                // their order through AuftragID.
                string sqlcreateAuftrag = "Create Table DokumentBestellung (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,Status text(50), Betreff text(255),Referenz text(255),Datum DATETIME DEFAULT NOW() NOT NULL, Leistungszeitraum text(255), ZeigeLogo smallint DEFAULT 0,Waehrung text(5),ZeigeSumme smallint DEFAULT 1,KundeID long, Anrede text(255), KundenName text(255), Kontaktperson text(255), Adresse text(255), Plz text(255), Ort text(255), Land text(255), UID text(255), MwStAktiv smallint DEFAULT 1, RabattProzent decimal(24,6), SummeNetto decimal(24,6), SummeMwst decimal(24,6), SummeBrutto decimal(24,6),Vortext memo, ExtraText memo, Zahlungsbedingung memo, Schlusstext memo, Bearbeiter text(255), LieferAdresse text(255))";
                string sqlcreateProdukte = "Create Table DokumentBestellungProdukte (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,AuftragID long, ProdID long, Artikelname text(255), Beschreibung memo, EinzelpreisNetto decimal(24,6), Einheit text(255), Menge decimal(24,6), RabattProzent decimal(24,6), RabattWert decimal(24,6), MwStProzent decimal(24,6), MwStWert decimal(24,6), SummeNetto decimal(24,6), SummeBrutto decimal(24,6), HauptGruppe text(255), SubGruppe text(255), SortID smallint default 0, Positionsnummer text(50))";

                // This outer catch receives the exception of a fallback probe whose table is still
                // missing after its create failed.
                try
                {
                    // A create that fails is fine when its table is there already (the probe then
                    // succeeds), so a half-present pair is completed; otherwise false is returned.
                    try { dataController.GenericMan.ExecuteDirectQuery(sqlcreateAuftrag); } catch { dataController.GenericMan.GetGenericData("select TOP 1 * from DokumentBestellung"); }
                    try { dataController.GenericMan.ExecuteDirectQuery(sqlcreateProdukte); } catch { dataController.GenericMan.GetGenericData("select TOP 1 * from DokumentBestellungProdukte"); }
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Writes the version as text in Settings, with an insert when no row matches and an update
        /// otherwise; exceptions reach the caller once the connection has been closed.
        /// </summary>
        private void WriteDbVersion(int version)
        {
            string selectSQL = "select Val from Settings where [Section]='Database' AND [Key]='Version'";
            // The version is put into the SQL text as a quoted string, matching the text that
            // GetDbVersion parses back.
            string updateSQL = String.Format("Update Settings set [Val]='{0}' where [Section]='Database' AND [Key]='Version'", version.ToString());
            string insertSQL = String.Format("Insert Into Settings ([Section],[Key],[Val]) values('Database','Version','{0}')", version.ToString());

            string connectionString = String.Format(CONNECTION_STRING, CommonCode.FullPathDataSource);
            var conn = new OleDbConnection(connectionString);
            var scriptCommand = new OleDbCommand();
            try
            {
                conn.Open();
                scriptCommand.Connection = conn;
                scriptCommand.CommandText = selectSQL;
                object obj = scriptCommand.ExecuteScalar();
                // ExecuteScalar returns null only when no row matches. A row whose Val is empty
                // still counts as existing and is updated.
                if (obj == null) scriptCommand.CommandText = insertSQL;
                else scriptCommand.CommandText = updateSQL;
                scriptCommand.ExecuteNonQuery();
            }
            finally
            {
                if (conn.State == ConnectionState.Open) conn.Close();
            }
        }

        /// <summary>
        /// Returns 0 when the row is missing or its value is not an integer. Errors in opening or
        /// querying the database reach the caller.
        /// </summary>
        private int GetDbVersion()
        {
            string sql = "select Val from Settings where [Section]='Database' AND [Key]='Version'";
            string connectionString = String.Format(CONNECTION_STRING, CommonCode.FullPathDataSource);
            var conn = new OleDbConnection(connectionString);
            var command = new OleDbCommand(sql, conn);
            var version = 0;
            try
            {
                if (conn.State != ConnectionState.Open) conn.Open();
                // Convert.ToString turns both null (no row) and DBNull into an empty string, so
                // TryParse fails and version stays 0. Example: "7" gives 7, "abc" gives 0.
                string res = Convert.ToString(command.ExecuteScalar());
                Int32.TryParse(res, out version);
            }
            finally
            {
                if (conn != null && conn.State == ConnectionState.Open) conn.Close();
            }
            return version;
        }

        /// <summary>
        /// Writes a default layout string for each of five grids, but only when the INI file has no
        /// value or an empty value for that grid, so saved layouts are left untouched.
        /// </summary>
        private void CheckGridSettings()
        {
            string customerGridPanelDefault = "1:100:0|1:100:1|1:100:2|1:100:3|1:100:4|1:100:5|1:100:6|1:100:7|0:100:8|0:100:9|0:100:10|0:100:11|0:100:12|0:100:13|0:100:14|0:100:15|0:100:16|0:100:17|0:100:18|0:100:19|0:100:20|0:100:21|";
            string productGridPanelDefault = "1:100:0|1:100:1|1:100:2|1:100:3|1:100:4|1:100:5|0:100:6|0:100:7|0:100:8|0:100:9|0:100:10|0:100:11|0:100:12|0:100:13|0:100:14|0:100:15|0:100:16|0:100:17|0:100:18|0:100:19|0:100:20|0:100:21|0:100:22|";
            string distributorGridDefault = "0:100:0|1:100:1|1:100:2|1:100:3|0:100:4|0:100:5|1:100:6|0:100:7|1:100:8|1:100:9|1:100:10|0:100:11|0:100:12|0:100:13|1:100:14|0:100:15|0:100:16|0:100:17|0:100:18|0:100:19|0:100:20|0:100:21|0:100:22|";
            string panel2GridDefault = "0:100:0|1:100:1|1:100:2|1:100:3|1:100:4|0:100:5|0:100:6|0:100:7|0:100:8|0:100:9|0:100:10|0:100:11|";
            string carrierGridDefault = "0:100:0|1:100:1|1:100:2|1:100:3|0:100:4|0:100:5|1:100:6|0:100:7|1:100:8|1:100:9|1:100:10|0:100:11|0:100:12|0:100:13|1:100:14|0:100:15|0:100:16|0:100:17|0:100:18|0:100:19|0:100:20|0:100:21|0:100:22|0:100:23|";

            // Each read uses the same two name arguments as the matching write below, so both must
            // be changed together.
            string customerGridValues = Utility.GetIniValue("kryptonPanel.customerGrid", "GridInfo", CommonCode.WELLENEX_INI_PATH);
            string productGridValues = Utility.GetIniValue("panelHintergrund.productGrid", "GridInfo", CommonCode.WELLENEX_INI_PATH);
            string distributorGridValues = Utility.GetIniValue("panelHintergrund.dataGridDistributors", "GridInfo", CommonCode.WELLENEX_INI_PATH);
            string panel2GridValues = Utility.GetIniValue("kryptonSplitContainer1.Panel2.dataGrid", "GridInfo", CommonCode.WELLENEX_INI_PATH);
            string carrierGridValues = Utility.GetIniValue("kryptonPanel.carrierGrid", "GridInfo", CommonCode.WELLENEX_INI_PATH);

            if (String.IsNullOrEmpty(customerGridValues)) Utility.WriteIniValue("kryptonPanel.customerGrid", "GridInfo", customerGridPanelDefault, CommonCode.WELLENEX_INI_PATH);
            if (String.IsNullOrEmpty(productGridValues)) Utility.WriteIniValue("panelHintergrund.productGrid", "GridInfo", productGridPanelDefault, CommonCode.WELLENEX_INI_PATH);
            if (String.IsNullOrEmpty(distributorGridValues)) Utility.WriteIniValue("panelHintergrund.dataGridDistributors", "GridInfo", distributorGridDefault, CommonCode.WELLENEX_INI_PATH);
            if (String.IsNullOrEmpty(panel2GridValues)) Utility.WriteIniValue("kryptonSplitContainer1.Panel2.dataGrid", "GridInfo", panel2GridDefault, CommonCode.WELLENEX_INI_PATH);
            if (String.IsNullOrEmpty(carrierGridValues)) Utility.WriteIniValue("kryptonPanel.carrierGrid", "GridInfo", carrierGridDefault, CommonCode.WELLENEX_INI_PATH);
        }

        #endregion

        #region Updates

        /// <summary>
        /// Step 1 adds thirteen columns to Distributors and creates four tables. Each statement
        /// runs on its own, so a column or table that already exists makes only that statement fail
        /// and be reported.
        /// </summary>
        private List<string> DbUpdateVersion1()
        {
            // [Group] is bracketed because GROUP is a reserved SQL word; Added defaults to the
            // current time and UseVat to true for existing rows.
            var sqls = new List<string>
                           {
                               "Alter Table Distributors add column MyCustomerNumber text(255)",
                               "Alter Table Distributors add column UID text(255)",
                               "Alter Table Distributors add column PayConditions memo",
                               "Alter Table Distributors add column DeliveryTerms memo",
                               "Alter Table Distributors add column [Group] text(255)",
                               "Alter Table Distributors add column SupplierNumber text(255)",
                               "Alter Table Distributors add column Added DATETIME DEFAULT NOW()",
                               "Alter Table Distributors add column UseVat BIT DEFAULT TRUE",
                               "Alter Table Distributors add column Field1 text(255)",
                               "Alter Table Distributors add column Field2 text(255)",
                               "Alter Table Distributors add column Field3 text(255)",
                               "Alter Table Distributors add column Field4 text(255)",
                               "Alter Table Distributors add column Field5 text(255)",
                               "Create Table Ansprechpartner(ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, DistributorID long, Vorname Text(255),Nachname text(255),Funktion text(255),Telefon text(255),Mobil text(255),Email text(255))",
                               "Create Table DistributorItems(ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,DistributorID long,ProductID long)",
                               "create table Buchungen( ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,Konto long,Nummer text(255),Datum DATETIME DEFAULT  NOW() NOT NULL,Beschreibung text(255),MwStProzent decimal(24,6),Brutto decimal(24,6))",
                               "Create Table Kontenplan(ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, Nummer text(255),Typ text(255),Beschreibung text(255),Standardtext text(255),MwSt decimal(24,6),Anfangssaldo decimal(24,6),NummerExport text(255))"
                           };
            return sqls;
        }

        /// <summary>
        /// Step 2 turns LieferAdresse into a memo column in seven tables; a table that is missing
        /// causes only that statement to fail.
        /// </summary>
        private List<string> DbUpdateVersion2()
        {
            var sqls = new List<string>
                           {
                               "Alter Table Customers alter LieferAdresse memo",
                               "Alter table OffRptHeads alter LieferAdresse memo",
                               "Alter table DokumentAuftrag alter LieferAdresse memo",
                               "Alter table DokumentBestellung alter LieferAdresse memo",
                               "Alter table DokumentGutschrift alter LieferAdresse memo",
                               "Alter table DokumentLieferschein alter LieferAdresse memo",
                               "Alter table InRptHeads alter LieferAdresse memo"
                           };
            return sqls;
        }

        /// <summary>
        /// Step 3 creates one table whose ActionTime is filled with the current time when a row is
        /// added.
        /// </summary>
        private List<string> DbUpdateVersion3()
        {
            var sqls = new List<string>
                           {
                               "Create Table ActionLog (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,Task long,FromTyp long,FromID long,ToTyp long,ToID long,ActionTime DATETIME DEFAULT NOW() NOT NULL)"
                           };
            return sqls;
        }

        /// <summary>
        /// Step 4 creates DocumentStatus and then resets the status of every row in four document
        /// tables and of every offer, since these updates have no WHERE clause.
        /// </summary>
        private List<string> DbUpdateVersion4()
        {
            var sqls = new List<string>
                           {
                               "CREATE TABLE DocumentStatus(ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, DocumentID long, DocumentType long, Comment text(255), CreateTime DATETIME DEFAULT NOW() NOT NULL, RememberMe BIT, RememberDate DATETIME DEFAULT NOW() NOT NULL)",
                               "update DokumentAuftrag set Status=0",
                               "update DokumentLieferschein set Status=0",
                               "update DokumentGutschrift set Status=0",
                               "update DokumentBestellung set Status=0",
                               "update Offers set Stat=0"
                           };
            return sqls;
        }

        /// <summary>
        /// Step 5 adds a Template column to six tables, each followed by an update that fills
        /// existing rows with an empty string. A failed ALTER does not stop the loop, so its update
        /// still runs and clears that column on every row.
        /// </summary>
        private List<string> DbUpdateVersion5()
        {
            var sqls = new List<string>
                           {
                               "Alter Table InRptHeads add column Template text(255)",
                               "update InRptHeads set Template=''",
                               "Alter Table OffRptHeads add column Template text(255)",
                               "update OffRptHeads set Template=''",
                               "Alter Table DokumentAuftrag add column Template text(255)",
                               "update DokumentAuftrag set Template=''",
                               "Alter Table DokumentLieferschein add column Template text(255)",
                               "update DokumentLieferschein set Template=''",
                               "Alter Table DokumentGutschrift add column Template text(255)",
                               "update DokumentGutschrift set Template=''",
                               "Alter Table DokumentBestellung add column Template text(255)",
                               "update DokumentBestellung set Template=''"
                           };
            return sqls;
        }

        /// <summary>
        /// Io404 Provisionsverrechnung
        /// Bei allen noch nicht verrechneten Provisionen wird der Provisionsbetrag anhand des Prozentwertes und der Summe neu berechnet
        /// </summary>
        /// <returns></returns>
        private List<string> DbUpdateVersion6()
        {
            // Each statement built here rewrites one provision row with its recalculated amount
            // and type 0; the Provision objects themselves are not saved through the DAL.
            var sqls = new List<string>();
            var provisionDal = new ProvisionDal(CommonCode.FullPathDataSource);
            // Makes sure the provision table exists before it is read.
            provisionDal.CheckTable();
            var provisionen = provisionDal.GetAll(0);
            // Only provisions with an amount of 0 that are not yet billed are recalculated; all
            // others keep their stored amount.
            var notBilledProvisions = provisionen.Where((Provision provision) =>
                                                        provision.Provisionsbetrag == 0 &&
                                                        provision.Verrechnet == false);
            var dal = new InvoicesDal(CommonCode.FullPathDataSource);
            foreach (Provision provision in notBilledProvisions)
            {
                Invoices invoice = dal.GetInvoiceByID(provision.InvoiceId);
                // A provision whose invoice or invoice item was deleted keeps its amount.
                if (invoice == null || !invoice.ItemList.Any(i => i.ID == provision.InRptDetailId)) continue;
                // First cannot fail here, because the check above made sure the invoice has an
                // item with this ID.
                decimal summe = invoice.ItemList.Where(i => i.ID == provision.InRptDetailId).Select(i => i.Summe).First();
                // The amount is the percentage of the item sum. Example: Prozent 5 and Summe 200
                // give 5 * (200 / 100) = 10.
                provision.Provisionsbetrag = provision.Prozent * Decimal.Divide(summe, 100);
                provision.ProvisionTyp = 0;
                // The amount is formatted through FixDecimalPoint before it goes into the SQL
                // text.
                sqls.Add(String.Format("UPDATE TeamworkProvision SET [Provisionsbetrag]={0}, [ProvisionTyp]={1} WHERE ID={2}", provision.Provisionsbetrag.FixDecimalPoint(), provision.ProvisionTyp, provision.ID));
            }
            // Empty when no provision qualified; UpdateDatabase then simply adds nothing for this
            // step.
            return sqls;
        }

        private List<string> DbUpdateVersion7()
        {
            var sqls = new List<string>();
            // The register and entry tables must exist before the INSERT statements of this step
            // run, so CheckTable is called during collection.
            var kassenbuchKasseDal = new KassenbuchKasseDal(CommonCode.FullPathDataSource);
            kassenbuchKasseDal.CheckTable();
            var kassenbuchEintragDal = new KassenbuchEintragDal(CommonCode.FullPathDataSource);
            kassenbuchEintragDal.CheckTable();

            // The order of these statements matters. Cash registers are created from the old list
            // entries and from the names of old entries that no list entry names, null ResetStyle
            // and Anfangssaldo values are set to 0, and only then are the list entries removed.
            sqls.Add("INSERT INTO BuchhaltungKassenbuchKasse ([Name]) SELECT [Val] FROM Lists WHERE [Section]='BuchhaltungKasse'");
            // Runs after the first insert, so a name taken from Lists is not added a second time.
            sqls.Add("INSERT INTO BuchhaltungKassenbuchKasse ([Name]) SELECT DISTINCT Kasse FROM BuchhaltungKassenbuch WHERE Kasse NOT IN (SELECT [Name] FROM BuchhaltungKassenbuchKasse)");
            // Covers registers that were just inserted with only a Name, leaving ResetStyle and
            // Anfangssaldo unset.
            sqls.Add("UPDATE BuchhaltungKassenbuchKasse SET ResetStyle=0, Anfangssaldo=0 WHERE (ResetStyle Is Null OR  Anfangssaldo Is Null)");
            sqls.Add("DELETE FROM Lists WHERE Section='BuchhaltungKasse'");
            // Old entries are copied by joining their Kasse text to the new register Name and
            // storing the register ID instead. An entry without a Kasse matches no register name;
            // it is copied with an empty Kasse.
            sqls.Add("INSERT INTO BuchhaltungKassenbuchEintrag (Datum, Nummer, Kasse, Buchungstext, Bearbeiter, Einnahmen, Ausgaben, Umsatzsteuer) SELECT BuchhaltungKassenbuch.Datum, BuchhaltungKassenbuch.Nummer, BuchhaltungKassenbuchKasse.ID AS Kasse, BuchhaltungKassenbuch.Buchungstext, BuchhaltungKassenbuch.Bearbeiter, BuchhaltungKassenbuch.Einnahmen, BuchhaltungKassenbuch.Ausgaben, BuchhaltungKassenbuch.Umsatzsteuer FROM BuchhaltungKassenbuch LEFT JOIN BuchhaltungKassenbuchKasse ON BuchhaltungKassenbuch.Kasse=BuchhaltungKassenbuchKasse.Name");
            // UpdateDatabase skips the drop if the copy above failed.
            sqls.Add("DROP TABLE BuchhaltungKassenbuch");

            // The DROP is last, so UpdateDatabase can skip it when the copy right before it fails.
            return sqls;
        }
        #endregion
    }
}
