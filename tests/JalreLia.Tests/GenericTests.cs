/*
 * Runs the backup, recovery and database-optimizing jobs of Generic end to end on a throwaway
 * folder tree. The constructor lays out an app folder, a network folder and a kingNotes folder
 * with copies of an empty database, then sets the static fields that Generic reads. Each test runs
 * one job and checks CurrentProgressState, the progress label and the files it leaves. All this
 * state is static, which is why the assembly attribute turns parallel test runs off. Answer closes
 * the message boxes a job shows, so jobs that prompt do not block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelleNex.JalreLia;
using WelleNex.JalreLia.BusinessLayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalreLia.Tests
{
    /// <summary>
    /// The three jobs of JalreLia through Generic, as MainForm calls them, on a WelleNex folder
    /// (with network folder and KingNotes beside it) in a temporary folder.
    /// </summary>
    public class GenericTests : IDisposable
    {
        /// <summary>
        /// Every folder lies under one root in the temp folder, so Dispose can remove all of it
        /// with one recursive delete.
        /// </summary>
        readonly string root, app, net, kingNotes, dest;

        public GenericTests()
        {
            root = Path.Combine(Path.GetTempPath(), "jalrelia-" + Guid.NewGuid().ToString("N"));
            app = Path.Combine(root, "WelleNex");
            net = Path.Combine(root, "Netz");
            kingNotes = Path.Combine(root, "KingNotes", "Daten");
            dest = Path.Combine(root, "Sicherung");
            Write(app, "list/liste.txt", "Liste");
            Write(app, "reports/RptMain.lst", "Bericht");
            // settings.ini points [Network] at the net folder, so a backup archives the network
            // part as well.
            Write(app, "settings.ini", "[Network]\nInUse=1\nPath=" + net + "\n");
            Write(net, "list/netz.txt", "Netz");
            Write(kingNotes, "briefe/brief.txt", "Brief");
            Write(kingNotes, "briefdaten.mdb", "Briefdaten");
            // The local and the network database start as identical copies of the same empty
            // database.
            CopyDatabase(Path.Combine(app, "Database", "main.mdb"));
            CopyDatabase(Path.Combine(net, "Database", "main.mdb"));
            Directory.CreateDirectory(dest);

            // What MainForm_Load sets up, for the folders of this test (the log and the restore
            // temp folder go below the test folder).
            PublicConst.WELLENEX_APP_PATH = app;
            PublicConst.APPLICATION_FOLDER = Path.Combine(root, "JalreLia");
            // NetworkPath and the database path both point at net, so the network database is the
            // one the jobs open.
            PublicCode.MainInfo = new AppInfo(true) { NetworkPath = net, WelleNexDatabasePath = Path.Combine(net, "Database") };
            // The form must exist before any job runs, because jobs write their progress into its
            // labels, which Info reads.
            Generic.mainForm = new MainForm("");
            Generic.BackupMan = new BackupManager();
            // Fills the provider template with the full path of the network main database.
            Generic.ConnectionString = string.Format(PublicConst.WELLENEX_DB_PROVIDER, Path.Combine(PublicCode.MainInfo.WelleNexDatabasePath, PublicConst.WELLENEX_DATABASE));
            Generic.DefaultBackupOrder = "";
            Generic.BackupWelleNexData = true;
        }

        public void Dispose()
        {
            // The form is disposed before its folders are deleted.
            Generic.mainForm.Dispose();
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Uses the same PublicCode.ZIPFileName the backup writes, so tests need not rebuild the
        /// dated name themselves.
        /// </summary>
        string Archive => Path.Combine(dest, PublicCode.ZIPFileName);
        string Info => Generic.mainForm.lblProgressInfo.Text;

        [Fact]
        public void Backup_WritesDatedArchiveWithLocalAndNetworkParts()
        {
            Generic.CreateBackup(dest, false);

            Assert.Equal(TaskState.FinishedWithSuccess, Generic.CurrentProgressState);
            Assert.Contains("WelleNex-Sicherung NETZWERK", Info);
            // The outer archive is named after today's date in yyyy_MM_dd form, so this line
            // expects the job and the check to run on the same day.
            string archive = Path.Combine(dest, "WelleNex-Sicherung_" + DateTime.Now.ToString("yyyy_MM_dd") + ".zip");
            // The outer zip holds inner zips: the one ending in _Lokal.zip carries the app folder
            // and the one ending in _Netzwerk.zip the network folder, with forward-slash entry
            // names.
            Assert.Contains("Database/main.mdb", Inner(archive, "_Lokal.zip"));
            Assert.Contains("settings.ini", Inner(archive, "_Lokal.zip"));
            Assert.Contains("list/netz.txt", Inner(archive, "_Netzwerk.zip"));
        }

        [Fact]
        public void Recovery_BringsBackChangedFiles()
        {
            Generic.CreateBackup(dest, false);
            string renamed = Path.Combine(dest, "Backup.zip");
            // Renaming the archive shows that recovery does not depend on the dated name.
            File.Move(Archive, renamed);
            Write(app, "list/liste.txt", "geändert");
            File.Delete(Path.Combine(app, "reports", "RptMain.lst"));
            Write(net, "list/netz.txt", "geändert");

            // The assertions show the result of this call: the network file comes back while the
            // local change stays.
            Generic.Recovery(renamed, "WelleNex", "", true);
            Assert.Equal(TaskState.FinishedWithSuccess, Generic.CurrentProgressState);
            Assert.Equal("Netz", Read(net, "list/netz.txt"));
            Assert.Equal("geändert", Read(app, "list/liste.txt"));

            // With "All" and false the local files are restored too; the deleted RptMain.lst
            // returns under a name built from the machine name plus _RptMain_2.lst.
            Generic.Recovery(renamed, "WelleNex", "All", false);
            Assert.Equal(TaskState.FinishedWithSuccess, Generic.CurrentProgressState);
            Assert.Equal("Liste", Read(app, "list/liste.txt"));
            Assert.Equal("Bericht", Read(app, "reports/" + Environment.MachineName + "_RptMain_2.lst"));
        }

        [Fact]
        public void Optimize_CompactsAndKeepsData()
        {
            string db = Path.Combine(net, "Database", "main.mdb");
            // A 400,000-character value replaced by a short one leaves unused space in the
            // database for compacting to reclaim.
            PublicCode.WriteDefaultOrder(new string('x', 400000), "Backup", Generic.ConnectionString);
            PublicCode.WriteDefaultOrder("kurz", "Backup", Generic.ConnectionString);
            long before = new FileInfo(db).Length;

            Generic.OptimizeDatabase(false);

            Assert.Equal(TaskState.FinishedWithSuccess, Generic.CurrentProgressState);
            Assert.Contains("-> WelleNex - Datenbank (Netzwerk)", Info);
            // A smaller file shows that compacting took place, the value check that the data
            // survived, and the last check that the temporary main_temp.mdb was removed.
            Assert.True(new FileInfo(db).Length < before);
            Assert.Equal("kurz", PublicCode.GetDefaultOrder("Backup", Generic.ConnectionString));
            Assert.False(File.Exists(Path.Combine(net, "Database", "main_temp.mdb")));
        }

        [Fact]
        public void Optimize_KeepsTheDatabaseWithoutItsCompactedCopy()
        {
            string db = Path.Combine(net, "Database", "main.mdb");
            // With no compacted copy present, DeleteTempDb must leave the database itself alone;
            // the second call repeats the check with an upper-case file name.
            Generic.BackupMan.DeleteTempDb(true, db);
            Assert.True(File.Exists(db));

            string upper = Path.Combine(net, "Database", "MAIN.MDB");
            File.Move(db, upper);
            Generic.BackupMan.DeleteTempDb(false, upper);
            Assert.True(File.Exists(upper));
        }

        [Fact]
        public void Recovery_RestoresOnlyTheChosenFolders()
        {
            string inner = Path.Combine(root, "Alt_Lokal.zip");
            // A hand-built local archive with explicit folder entries: restoring "Template" must
            // take reports/ and skip reports_alt/, whose name only shares the prefix. Each file
            // holds its own entry name as content.
            using (ZipArchive zip = ZipFile.Open(inner, ZipArchiveMode.Create))
                foreach (string name in new[] { "reports/", "reports/RptMain.lst", "reports_alt/", "reports_alt/RptMain.lst" })
                    using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
                        writer.Write(name.EndsWith("/") ? "" : name);
            // Wraps the inner zip under a name ending in _Lokal.zip, which is how the real archive
            // is laid out.
            string archive = Path.Combine(dest, "Alt.zip");
            using (ZipArchive zip = ZipFile.Open(archive, ZipArchiveMode.Create))
                zip.CreateEntryFromFile(inner, "Alt_Lokal.zip");

            Generic.Recovery(archive, "WelleNex", "Template", false);
            Assert.Equal(TaskState.FinishedWithSuccess, Generic.CurrentProgressState);
            Assert.Equal("reports/RptMain.lst", Read(app, "reports/RptMain.lst"));
            Assert.False(Directory.Exists(Path.Combine(app, "reports_alt")));
        }

        [Fact]
        public void Backup_AsksBeforeOverwritingTheArchive()
        {
            // A file already at the archive name makes the backup ask before overwriting it.
            File.WriteAllText(Archive, "alt");

            // Answering No leaves the old file in place; exactly one question is asked, and it
            // names the file.
            List<string> asked = Answer(DialogResult.No, () => Generic.CreateBackup(dest, false));
            Assert.Contains("Die Datei '" + PublicCode.ZIPFileName + "'", Assert.Single(asked));
            Assert.Equal("alt", File.ReadAllText(Archive));

            Answer(DialogResult.Yes, () => Generic.CreateBackup(dest, false));
            Assert.Contains("settings.ini", Inner(Archive, "_Lokal.zip"));
        }

        [Fact]
        public void Backup_RefusesTargetInsideWelleNexFolder()
        {
            // A target below the app folder ends with FinishedWithError, and no file is written
            // there.
            string inside = Path.Combine(app, "Sicherung");
            Directory.CreateDirectory(inside);
            Generic.CreateBackup(inside, false);
            Assert.Equal(TaskState.FinishedWithError, Generic.CurrentProgressState);
            Assert.Contains("anderen Ort", Info);
            Assert.Empty(Directory.GetFiles(inside));

            // A sibling folder whose path merely starts with the app path is accepted, so the
            // check compares folders rather than string prefixes.
            string beside = app + " Sicherungen";
            Directory.CreateDirectory(beside);
            Generic.CreateBackup(beside, false);
            Assert.Equal(TaskState.FinishedWithSuccess, Generic.CurrentProgressState);
        }

        [Fact]
        public void Recovery_ProbesTheWelleNexDatabaseVersionOnly()
        {
            // The local database gets the older layout, so the archive made next carries an older
            // database.
            OlderDatabase(Path.Combine(app, "Database", "main.mdb"));
            Generic.DefaultBackupOrder = dest;
            // After this call the test also expects an archive named ZIPFileNameValneRia in dest,
            // which the kingNotes recovery below uses.
            Generic.CreateBackup(dest, true);

            // Restoring "Data" from that archive shows one message about a previous version and
            // then fails.
            List<string> shown = Answer(DialogResult.OK, () => Generic.Recovery(Archive, "WelleNex", "Data", false));
            Assert.Contains("Vorgängerversion", Assert.Single(shown));
            Assert.Equal(TaskState.FinishedWithError, Generic.CurrentProgressState);

            Write(kingNotes, "briefe/brief.txt", "geändert");
            // The kingNotes recovery shows no message at all, because its database is not checked
            // for a version, and it restores the changed letter.
            Assert.Empty(Answer(DialogResult.OK, () => Generic.Recovery(Path.Combine(dest, PublicCode.ZIPFileNameValneRia), "KingNotes", "All", false)));
            Assert.Equal(TaskState.FinishedWithSuccess, Generic.CurrentProgressState);
            Assert.Equal("Brief", Read(kingNotes, "briefe/brief.txt"));
        }

        [Fact]
        public void Backup_RemembersTheFolderOrStopsWithWrongDatabase()
        {
            Generic.CreateBackup(dest, false);
            // A successful backup stores its folder both in the database under "Backup" and in
            // DefaultBackupOrder.
            Assert.Equal(dest, PublicCode.GetDefaultOrder("Backup", Generic.ConnectionString));
            Assert.Equal(dest, Generic.DefaultBackupOrder);

            // With the network database in the older layout, the next backup stops with "Falsche
            // Datenbank." before writing any file; Answer closes the message it shows.
            OlderDatabase(Path.Combine(net, "Database", "main.mdb"));
            string other = Path.Combine(root, "Andere");
            Directory.CreateDirectory(other);
            Answer(DialogResult.OK, () => Generic.CreateBackup(other, false));
            Assert.Equal(TaskState.FinishedWithError, Generic.CurrentProgressState);
            Assert.Contains("Falsche Datenbank.", Info);
            Assert.Empty(Directory.GetFiles(other));
        }

        [Fact]
        public void Recovery_OfBrokenArchiveEndsInFailurePanel()
        {
            string broken = Path.Combine(dest, "kaputt.zip");
            // Plain text under a .zip name, so opening it as an archive fails and the job shows
            // its failure panel.
            File.WriteAllText(broken, "kein Archiv");

            Generic.Recovery(broken, "WelleNex", "All", false);

            Assert.Equal(TaskState.FinishedWithError, Generic.CurrentProgressState);
            Assert.Equal("Aktion nicht erfolgreich", Generic.mainForm.lblProgressHeader.Text);
            Assert.Contains("ein Fehler aufgetreten", Info);
        }

        static void Write(string folder, string file, string text)
        {
            string path = Path.Combine(folder, file);
            // file may contain subfolders such as list/, so the missing parent folders are created
            // first.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        static string Read(string folder, string file)
        {
            return File.ReadAllText(Path.Combine(folder, file));
        }

        static void CopyDatabase(string target)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            // File.Copy without overwrite throws if the target exists; each database path is
            // created only once per test.
            File.Copy(TestDatabase.EmptyDatabase, target);
        }

        /// <summary>A database of an older version: Settings, but no DokumentAuftrag (made by jetsql.exe).</summary>
        void OlderDatabase(string target)
        {
            // Removed first, so the database at target comes from the script alone.
            File.Delete(target);
            string script = Path.Combine(root, "alt.sql");
            // The older layout consists of only this Settings table.
            File.WriteAllText(script, "CREATE TABLE Settings ([Section] TEXT(50), [Key] TEXT(50), [Val] MEMO);\n");
            TestDatabase.FromScript(target, script);
        }

        /// <summary>Entry names of the inner zip whose name ends with the suffix.</summary>
        static List<string> Inner(string archive, string suffix)
        {
            using (ZipArchive outer = ZipFile.OpenRead(archive))
            using (MemoryStream copy = new MemoryStream())
            {
                // Single throws unless exactly one outer entry ends with the suffix.
                using (Stream s = outer.Entries.Single(e => e.FullName.EndsWith(suffix)).Open())
                    s.CopyTo(copy);
                using (ZipArchive inner = new ZipArchive(copy))
                    return inner.Entries.Select(e => e.FullName).ToList();
            }
        }

        /// <summary>Runs the action and answers each message box it shows; returns their texts.</summary>
        static List<string> Answer(DialogResult answer, Action action)
        {
            List<string> texts = new List<string>();
            // Every 50 ms the tick finds open forms by the type name MessageBoxForm, reads the
            // private msgbox_text field (or the title if there is none) and sets DialogResult,
            // which closes the modal box. A WinForms timer ticks on the UI thread whenever a
            // message loop runs, and the modal box provides that loop while action() is blocked.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot, because closing boxes changes OpenForms during the
                    // loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        texts.Add(text == null ? form.Text : (string)text.GetValue(form));
                        form.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            // Disposing the timer stops it once the action has returned, so no later box is
            // answered.
            return texts;
        }
    }
}
