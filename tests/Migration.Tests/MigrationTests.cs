/*
 * Runs the migration code against a temporary layout. The constructor points the network path in
 * settings.ini at root/2012, switches the working directory to root, and copies the empty database
 * in as the target. It records every file or folder it creates outside root in laidOut, and
 * Dispose removes them in reverse order. Helpers build older installations from old.sql, run
 * single SQL statements, list a database's schema, and reach private form members by reflection,
 * so tests can drive frmMigration without clicks. The tests cover form migration, in-place network
 * migration, restore after a failure, copying resources, and the steps of DatabaseUpdater.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelleNex.BusinessLayer;
using WelleNex.BusinessLayer.Upgrade;
using WelleNex.DataAccessLayer;
using WelleNex.Migration;
using Buchhaltung;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The migration jobs on a WelleNex 2012 installation as the code sees it: settings.ini and the
/// template beside the program, its [Network] pointing at a temporary folder that holds the 2012
/// database; querys.sql beside the started program. Older installations are laid out in the
/// temporary folder (made with jetsql.exe from Data/old.sql), the detected one where the tool
/// looks on this host.
/// </summary>
public class MigrationTests : IDisposable
{
    /// <summary>
    /// CodeBase is a URI, so it is turned into a local path; MigrationData is looked up below the
    /// folder of the test assembly.
    /// </summary>
    static readonly string Tests = Path.GetDirectoryName(new Uri(typeof(MigrationTests).Assembly.CodeBase).LocalPath);
    static readonly string Bin = TestDatabase.Bin;
    static readonly string Data = Path.Combine(Tests, "MigrationData");
    /// <summary>
    /// Reads the stored database version, which the tests compare as text, such as "7" or "3".
    /// </summary>
    const string VERSION = "SELECT [Val] FROM Settings WHERE [Section]='Database' AND [Key]='Version'";

    readonly string root, cwd, target;
    /// <summary>
    /// Holds only paths that did not exist before the test, so cleanup never removes anything that
    /// was already there.
    /// </summary>
    readonly List<string> laidOut = new List<string>();

    public MigrationTests()
    {
        // Saved so that Dispose can give the runner back its own working directory.
        cwd = Environment.CurrentDirectory;
        root = Path.Combine(Path.GetTempPath(), "migration_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(root);

        // Noted before the INI writes, which may create the file.
        Note(CommonCode.WELLENEX_INI_PATH);
        Utility.WriteIniValue("Network", "InUse", "1", CommonCode.WELLENEX_INI_PATH);
        Utility.WriteIniValue("Network", "Path", Path.Combine(root, "2012"), CommonCode.WELLENEX_INI_PATH);
        // the tool writes settings.ini and migration.log into the working directory (set after the
        // first INI call: Mono finds libkernel32.so through the working directory of the runner)
        Environment.CurrentDirectory = root;
        // Read after the network path was set, so the target database lies below root/2012.
        target = CommonCode.FullPathDataSource;
        Directory.CreateDirectory(Path.GetDirectoryName(target));
        File.Copy(TestDatabase.EmptyDatabase, target);

        Note(CommonCode.REPORT_FOLDER);
        Directory.CreateDirectory(CommonCode.REPORT_FOLDER);
        Note(CommonCode.MAIN_REPORT_FILE);
        Note(CommonCode.MAIN_REPORT_FILE + ".bak");
        // A marker text in the main report shows whether a test replaced the template or saved it
        // as .bak.
        File.WriteAllText(CommonCode.MAIN_REPORT_FILE, "2012");
        string querys = Path.Combine(Application.StartupPath, "querys.sql");
        Note(querys);
        // querys.sql is copied only if it is absent; the Note call before it decides whether
        // Dispose removes it again.
        if (!File.Exists(querys)) File.Copy(Path.Combine(Bin, "querys.sql"), querys);
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = cwd;
        // Reverse order undoes the later additions first; a folder is deleted recursively together
        // with anything left inside it.
        for (int i = laidOut.Count - 1; i >= 0; i--)
        {
            if (File.Exists(laidOut[i])) File.Delete(laidOut[i]);
            else if (Directory.Exists(laidOut[i])) Directory.Delete(laidOut[i], true);
        }
        Directory.Delete(root, true);
    }

    /// <summary>Remembers a path outside the temporary folder that was not there before.</summary>
    void Note(string path)
    {
        // Checked before the path is created; a path that already exists is not recorded.
        if (!File.Exists(path) && !Directory.Exists(path)) laidOut.Add(path);
    }

    /// <summary>An older installation: database, list files, template and settings.ini.</summary>
    static string OldInstall(string folder, string networkPath = null)
    {
        string db = OldDatabase(folder);
        // Its second pipe-separated field, Meier, is the one the tests later find in
        // Employees.Nachname.
        Write(folder, "list/Employee.set", "|Meier|\n");
        // CustCountry.set, which comes first, is missing
        Write(folder, "list/CustGroup.set", "Stammkunde\n");
        Write(folder, "reports/RptMain.lst", File.ReadAllText(Path.Combine(Data, "RptMain.lst")));
        // InUse is set to 1 with a Path only when networkPath is given; otherwise InUse stays
        // empty.
        Write(folder, "settings.ini", "[Network]\nInUse=" + (networkPath == null ? "" : "1") + "\nPath=" + networkPath + "\n");
        return db;
    }

    static string OldDatabase(string folder)
    {
        // The older layout keeps its database in a lower-case "database" folder.
        string db = Path.Combine(folder, "database", "main.mdb");
        Directory.CreateDirectory(Path.GetDirectoryName(db));
        TestDatabase.FromScript(db, Path.Combine(Data, "old.sql"));
        return db;
    }

    static void Write(string folder, string file, string text)
    {
        string path = Path.Combine(folder, file);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    static object Sql(string mdb, string sql, params object[] values)
    {
        // Opens and closes a connection for every statement, so no connection stays open after the
        // call; values fill the ? placeholders of sql.
        var da = new OleDbDataAccess(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False", mdb));
        da.OpenConnection();
        try { return da.GetSingleResult(sql, values); }
        finally { da.CloseConnection(); }
    }

    /// <summary>Every table.column of the database, tables from the stand-in's SQLite catalog.</summary>
    static IEnumerable<string> Schema(string mdb)
    {
        var da = new OleDbDataAccess(string.Format(OleDbDataAccess.JET_CONNECTION_STRING, mdb));
        // Table names come from sqlite_master, leaving out SQLite's own sqlite_ tables; "WHERE
        // 1=0" returns no rows but full column metadata, which gives entries such as
        // Employees.Nachname.
        return da.WithConnection(() => da.GetDataTable("SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite_%'").Rows.Cast<DataRow>()
            .SelectMany(t => da.GetDataTable("SELECT * FROM [" + t[0] + "] WHERE 1=0").Columns.Cast<DataColumn>().Select(c => t[0] + "." + c.ColumnName))
            .ToList());
    }

    /// <summary>The tables and columns of the built bin/Database/main.mdb that mdb lacks.</summary>
    static IEnumerable<string> MissingSchema(string mdb)
    {
        // The comparison ignores case, so a column that differs only in letter case counts as
        // present.
        return Schema(TestDatabase.EmptyDatabase).Except(Schema(mdb), StringComparer.OrdinalIgnoreCase);
    }

    static T Field<T>(object obj, string name)
    {
        // If no such field exists, GetField returns null and the call throws, which fails the
        // test.
        return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
    }

    static void SetField(object obj, string name, object value)
    {
        obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(obj, value);
    }

    static void Call(object obj, string name, params object[] args)
    {
        // Unwraps TargetInvocationException so that assertions see the exception type of the
        // invoked method itself.
        try { obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args); }
        catch (TargetInvocationException ex) { throw ex.InnerException; }
    }

    static KeyValuePair<KB_Version, string> Selection(KB_Version version, string db)
    {
        return new KeyValuePair<KB_Version, string>(version, db);
    }

    [Fact]
    public void DetectedOlderInstallation_IsMigratedIntoThe2012DatabaseAndTemplate()
    {
        // WelleNex 4 in Programme\WelleNex40 on the drive of Program Files: the file system root here
        string programme = Path.Combine(Path.GetPathRoot(root), "Programme");
        // Noted before creation, so Dispose removes these folders only if this test made them.
        Note(programme);
        string folder = Path.Combine(programme, "WelleNex40");
        Note(folder);
        string old = OldInstall(folder);

        using (var form = new frmMigration())
        {
            // An enabled radKB4 shows that detection found the folder; checking it puts the found
            // database path into lblSelected.
            Assert.True(Field<RadioButton>(form, "radKB4").Enabled);
            Field<RadioButton>(form, "radKB4").Checked = true;
            Assert.Equal(old, Field<Label>(form, "lblSelected").Text);
            // The data is migrated first and the report template second.
            Call(form, "MigrateSelection");
            Call(form, "MigrateReport");
        }

        // Afterwards the target has version 7, the full schema and the old list data, and its .bak
        // is at version 7 but holds no Employees row.
        Assert.Equal("7", Sql(target, VERSION));
        Assert.Empty(MissingSchema(target));
        Assert.Equal("Meier", Sql(target, "SELECT Nachname FROM Employees"));
        Assert.Equal("Stammkunde", Sql(target, "SELECT [Val] FROM Lists WHERE [Section]='CustomerGroup'"));
        Assert.Equal("1042", Sql(target, "SELECT [Val] FROM Settings WHERE [Key]='StartInvoiceNr'"));
        Assert.Equal("7", Sql(target + ".bak", VERSION));
        Assert.Null(Sql(target + ".bak", "SELECT Nachname FROM Employees"));
        // The previous main report is saved as .bak, and the new template becomes the active one
        // in settings.ini.
        Assert.Equal("2012", File.ReadAllText(CommonCode.MAIN_REPORT_FILE + ".bak"));
        Assert.Contains("Kunde.Firma", File.ReadAllText(CommonCode.MAIN_REPORT_FILE));
        Assert.Equal(CommonCode.MAIN_REPORT_FILE, Utility.GetIniValue("Document", "AktiveVorlage", CommonCode.WELLENEX_INI_PATH));
        // The whole line is matched, so InUse is written empty, as in the old installation that
        // had no network path.
        Assert.Contains("InUse=", File.ReadAllLines(Path.Combine(root, "settings.ini")));
    }

    [Fact]
    public void NetworkDatabaseOfTheOldInstallation_IsMigratedInPlaceAndSetAsNetworkPath()
    {
        string net = Path.Combine(root, "Netz");
        string netDb = OldDatabase(net);
        string old = OldInstall(Path.Combine(root, "WelleNex 2010"), net);

        using (var form = new frmMigration())
        {
            // Sets the version-and-path pair directly instead of going through detection.
            SetField(form, "_selectedVersion", Selection(KB_Version.KB_10, old));
            Call(form, "MigrateSelection");
            Call(form, "MigrateReport");
        }

        // the old "database" folder under the name WelleNex 2012 reads
        netDb = Path.Combine(net, PublicConst.WELLENEX_DATABASE_FOLDER, PublicConst.WELLENEX_DATABASE);
        Assert.Equal("7", Sql(netDb, VERSION));
        Assert.Empty(MissingSchema(netDb));
        // The .bak has no version, which marks it as a copy of the old database taken before the
        // migration.
        Assert.Null(Sql(netDb + ".bak", VERSION));
        Assert.Contains("Kunde.Firma", File.ReadAllText(CommonCode.MAIN_REPORT_FILE));
        // The local target stays empty, because the network database was the one migrated.
        Assert.Null(Sql(target, "SELECT Nachname FROM Employees"));
        Assert.Equal("1", Utility.GetIniValue("Network", "InUse", Path.Combine(root, "settings.ini")));
        Assert.Equal(net, Utility.GetIniValue("Network", "Path", Path.Combine(root, "settings.ini")));
    }

    [Fact]
    public void MandantenUpdaten_ConvertsOneFolderIntoAnother()
    {
        string von = OldInstall(Path.Combine(root, "von"));
        string nach = Path.Combine(root, "nach", "database", "main.mdb");
        Directory.CreateDirectory(Path.GetDirectoryName(nach));
        File.Copy(TestDatabase.EmptyDatabase, nach);

        using (var form = new frmMigration())
        {
            Call(form, "button1_Click", null, EventArgs.Empty);
            SetField(form, "_selectedVersion", Selection(KB_Version.Other, von));
            SetField(form, "_destination", nach);
            // MigrateOther writes into _destination; the checks below show that the configured
            // target and the main report stay untouched.
            Call(form, "MigrateOther");
            Call(form, "MigrateReport");
        }

        Assert.Equal("Meier", Sql(nach, "SELECT Nachname FROM Employees"));
        Assert.True(File.Exists(nach + ".bak"));
        Assert.Null(Sql(target, "SELECT Nachname FROM Employees"));
        Assert.Equal("2012", File.ReadAllText(CommonCode.MAIN_REPORT_FILE));
    }

    [Fact]
    public void Migrate_RestoresTheTargetFromItsBackupWhenTheUpgradeFails()
    {
        string broken = OldInstall(Path.Combine(root, "kaputt"));
        // The database file is overwritten with plain text, so the upgrade fails partway.
        File.WriteAllText(broken, "keine Datenbank");
        // A row that existed before the failed call must still be there afterwards.
        Sql(target, "INSERT INTO Employees (Nachname) VALUES ('Bestand')");

        Assert.ThrowsAny<Exception>(() => PreviousUpgrade.Migrate(broken, target, target + ".bak", true));

        Assert.Equal("Bestand", Sql(target, "SELECT Nachname FROM Employees"));
    }

    [Fact]
    public void DoQueryJob_IntoAFolderWithADatabase_BacksItUpAndConvertsIntoIt()
    {
        string old = OldInstall(Path.Combine(root, "von"));
        string folder = Path.GetDirectoryName(target);
        // LogEvent is static, so this empty subscriber is removed in finally to keep it out of
        // other tests.
        DbUpgrade.LogDelegate logger = m => { };
        DbUpgrade.LogEvent += logger;
        try { Assert.True(DbUpgrade.DoQueryJob(old, folder)); }
        finally { DbUpgrade.LogEvent -= logger; }

        Assert.Equal("Meier", Sql(target, "SELECT Nachname FROM Employees"));
        // The folder's existing database is kept as main_Alte2010.mdb before the conversion.
        Assert.True(File.Exists(Path.Combine(folder, "main_Alte2010.mdb")));
    }

    [Fact]
    public void MigrateResources_CreatesTheMissingDatabaseFolderOfTheNewInstallation()
    {
        string old = OldInstall(Path.Combine(root, "alt"));
        string neu = Path.Combine(root, "neu");
        // These static paths send MigrateResources into neu; neu exists, but its database folder
        // does not.
        StaticMigrationFunctions.WELLENEX_2011_LIC = Path.Combine(neu, "WelleNex2012.lic");
        StaticMigrationFunctions.WELLENEX_2011_DB_DIRECTORY = Path.Combine(neu, "database");
        StaticMigrationFunctions.WELLENEX_2011_DB_FILE = Path.Combine(neu, "database", "main.mdb");
        StaticMigrationFunctions.WELLENEX_2011_SETTINGS_INI = Path.Combine(neu, "settings.ini");
        StaticMigrationFunctions.WELLENEX_2011_REPORT_DIRECTORY = Path.Combine(neu, "reports");
        Directory.CreateDirectory(neu);

        StaticMigrationFunctions.MigrateResources(old);

        // Converted to text, so the check does not depend on the numeric type the query returns.
        Assert.Equal("41", Convert.ToString(Sql(StaticMigrationFunctions.WELLENEX_2011_DB_FILE, "SELECT ReNr FROM Invoices")));
        Assert.True(File.Exists(Path.Combine(neu, "reports", "RptMain.lst")));
    }

    [Fact]
    public void Migrate_IntoAMissingFolder_ThrowsDirectoryNotFound()
    {
        string old = OldDatabase(Path.Combine(root, "alt"));
        string missing = Path.Combine(root, "fehlt", "database", "main.mdb");

        // Unlike the form paths, Migrate does not create a missing destination folder.
        Assert.Throws<DirectoryNotFoundException>(() => PreviousUpgrade.Migrate(old, missing, missing + ".bak", true));
    }

    [Fact]
    public void MigrateReport_TakesTheActiveTemplateOfTheVersion()
    {
        // 2010 keeps it in the database, 2011 in settings.ini
        string old2010 = OldInstall(Path.Combine(root, "WelleNex 2010"));
        string template2010 = Path.Combine(root, "Vorlage2010.lst");
        File.WriteAllText(template2010, File.ReadAllText(Path.Combine(Data, "RptMain.lst")).Replace("Empfänger", "Empfänger2010"));
        // The ? is filled with template2010 as a parameter.
        Sql(old2010, "INSERT INTO Settings ([Section],[Key],[Val]) VALUES ('Document','AktiveVorlage',?)", template2010);
        string old2011 = OldInstall(Path.Combine(root, "WelleNex 2011"));
        string template2011 = Path.Combine(root, "Vorlage2011.lst");
        File.WriteAllText(template2011, File.ReadAllText(Path.Combine(Data, "RptMain.lst")).Replace("Empfänger", "Empfänger2011"));
        Utility.WriteIniValue("Document", "AktiveVorlage", template2011, Path.Combine(root, "WelleNex 2011", "settings.ini"));

        using (var form = new frmMigration())
        {
            // Each call overwrites MAIN_REPORT_FILE, so each check follows its own call, and the
            // marker shows which template was taken.
            SetField(form, "_selectedVersion", Selection(KB_Version.KB_10, old2010));
            Call(form, "MigrateReport");
            Assert.Contains("Empfänger2010", File.ReadAllText(CommonCode.MAIN_REPORT_FILE));
            SetField(form, "_selectedVersion", Selection(KB_Version.KB_11, old2011));
            Call(form, "MigrateReport");
            Assert.Contains("Empfänger2011", File.ReadAllText(CommonCode.MAIN_REPORT_FILE));
        }
    }

    /// <summary>The 2012 database replaced by one of the older layout (no version).</summary>
    void OldTarget()
    {
        File.Delete(target);
        // The old database is moved onto target, so target has the older layout and no version.
        File.Move(OldDatabase(Path.Combine(root, "alt")), target);
    }

    [Fact]
    public void UpdateDatabase_BringsAnUnversionedDatabaseToVersion7()
    {
        OldTarget();
        // Called before the inserts so that TeamworkProvision exists to receive them.
        new ProvisionDal(target).CheckTable();
        Sql(target, "INSERT INTO TeamworkProvision (InvoiceId, InRptDetailId, Prozent, Provisionsbetrag, ProvisionTyp, Verrechnet) VALUES (1, 1, 5, 0, 1, False)");
        // provisions on a deleted invoice item and a deleted invoice
        Sql(target, "INSERT INTO TeamworkProvision (InvoiceId, InRptDetailId, Prozent, Provisionsbetrag, ProvisionTyp, Verrechnet) VALUES (1, 7, 5, 0, 1, False)");
        Sql(target, "INSERT INTO TeamworkProvision (InvoiceId, InRptDetailId, Prozent, Provisionsbetrag, ProvisionTyp, Verrechnet) VALUES (9, 8, 5, 0, 1, False)");
        // The first provision row's item belongs to invoice 1 with Summe 200; the other two rows
        // point at an item or an invoice that does not exist.
        Sql(target, "INSERT INTO InRptDetails (REID, Summe) VALUES (1, 200)");
        Sql(target, "CREATE TABLE BuchhaltungKassenbuch (Datum DATETIME, Nummer long, Kasse text(255), Buchungstext text(255), Bearbeiter text(255), Einnahmen currency, Ausgaben currency, Umsatzsteuer currency)");
        Sql(target, "INSERT INTO BuchhaltungKassenbuch (Nummer, Kasse, Buchungstext) VALUES (1, 'Hauptkasse', 'Bareinnahme')");
        // a register that is no longer in the list
        Sql(target, "INSERT INTO BuchhaltungKassenbuch (Nummer, Kasse, Buchungstext) VALUES (2, 'Nebenkasse', 'Barausgabe')");
        // an entry without a register
        Sql(target, "INSERT INTO BuchhaltungKassenbuch (Nummer, Buchungstext) VALUES (3, 'Ohne Kasse')");
        // Only Hauptkasse is in the register list; Nebenkasse and the entry without a register
        // test the edge cases.
        Sql(target, "INSERT INTO Lists ([Section], [Val]) VALUES ('BuchhaltungKasse', 'Hauptkasse')");
        var errors = new List<Exception>();
        var updater = new DatabaseUpdater();
        // Errors of single steps are collected here, and the update goes on with its remaining
        // steps.
        updater.OnUpdateException += (sender, ex) => errors.Add(ex);

        updater.UpdateDatabase(new Version(7, 0));

        Assert.Equal("7", Sql(target, VERSION));
        Assert.Equal(0, Convert.ToInt32(Sql(target, "SELECT count(*) FROM Ansprechpartner")));
        // 5 percent of the Summe of 200 gives a Provisionsbetrag of 10.
        Assert.Equal(10m, Convert.ToDecimal(Sql(target, "SELECT Provisionsbetrag FROM TeamworkProvision WHERE InRptDetailId=1")));
        // Register names become IDs in BuchhaltungKassenbuchKasse, including Nebenkasse, which was
        // missing from the list; all three entries are copied, and the old table is dropped.
        Assert.Equal(Sql(target, "SELECT ID FROM BuchhaltungKassenbuchKasse WHERE [Name]='Hauptkasse'"), Sql(target, "SELECT Kasse FROM BuchhaltungKassenbuchEintrag WHERE Buchungstext='Bareinnahme'"));
        Assert.Equal(Sql(target, "SELECT ID FROM BuchhaltungKassenbuchKasse WHERE [Name]='Nebenkasse'"), Sql(target, "SELECT Kasse FROM BuchhaltungKassenbuchEintrag WHERE Buchungstext='Barausgabe'"));
        Assert.Equal(3, Convert.ToInt32(Sql(target, "SELECT count(*) FROM BuchhaltungKassenbuchEintrag")));
        Assert.ThrowsAny<Exception>(() => Sql(target, "SELECT count(*) FROM BuchhaltungKassenbuch"));
        // The update also writes grid settings into settings.ini.
        Assert.NotEqual("", Utility.GetIniValue("kryptonPanel.customerGrid", "GridInfo", CommonCode.WELLENEX_INI_PATH));
        // steps on tables this layout does not have are reported and skipped
        Assert.Contains(errors, e => e.Message.Contains("OffRptHeads"));
    }

    [Fact]
    public void UpdateDatabase_KeepsTheOldCashBookWhenItsEntriesCannotBeCopied()
    {
        OldTarget();
        // This cash book lacks the Bearbeiter, Einnahmen, Ausgaben and Umsatzsteuer columns, so
        // copying its entries fails and the old table must stay.
        Sql(target, "CREATE TABLE BuchhaltungKassenbuch (Datum DATETIME, Nummer long, Kasse text(255), Buchungstext text(255))");
        Sql(target, "INSERT INTO BuchhaltungKassenbuch (Nummer, Kasse, Buchungstext) VALUES (1, 'Hauptkasse', 'Bareinnahme')");

        new DatabaseUpdater().UpdateDatabase(new Version(7, 0));

        Assert.Equal("Bareinnahme", Sql(target, "SELECT Buchungstext FROM BuchhaltungKassenbuch"));
    }

    [Fact]
    public void UpdateDatabase_ForRelease6_RunsSteps1To3AndWritesVersion3()
    {
        OldTarget();

        // Target version 6 stops after step 3: ActionLog exists, while DocumentStatus does not.
        new DatabaseUpdater().UpdateDatabase(new Version(6, 0));

        Assert.Equal("3", Sql(target, VERSION));
        Assert.Equal(0, Convert.ToInt32(Sql(target, "SELECT count(*) FROM ActionLog")));
        Assert.ThrowsAny<Exception>(() => Sql(target, "SELECT count(*) FROM DocumentStatus"));
    }

    [Fact]
    public void UpdateOnlineDatabase_RunsTheScriptOnAnUnversionedDatabase()
    {
        OldTarget();

        new DatabaseUpdater().UpdateOnlineDatabase();

        Assert.Equal("7", Sql(target, VERSION));
        Assert.Equal(0, Convert.ToInt32(Sql(target, "SELECT count(*) FROM Employees")));
        // A main_backup.mdb is made beside the target before the script runs.
        Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(target), "main_backup.mdb")));
    }

    [Fact]
    public void CheckOrderTables_CreatesBothTablesAndCompletesAHalfPresentPair()
    {
        var updater = new DatabaseUpdater();

        // Returns true both when it creates both tables and when only one of the pair was missing.
        Assert.True(updater.CheckOrderTables());
        Assert.Equal(0, Convert.ToInt32(Sql(target, "SELECT count(*) FROM DokumentBestellung")));
        Sql(target, "DROP TABLE DokumentBestellungProdukte");
        Assert.True(updater.CheckOrderTables());
        Assert.Equal(0, Convert.ToInt32(Sql(target, "SELECT count(*) FROM DokumentBestellungProdukte")));
    }
}
