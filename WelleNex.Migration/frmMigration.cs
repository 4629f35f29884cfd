/*
 * Migrates data from an earlier installation of the program through a small WinForms form. At
 * startup, CheckDatabaseExist probes fixed install folders under the Program Files drive root, and
 * RefreshUI enables one radio button for each database it finds. Checking a radio stores the
 * version and path in _selectedVersion. A second client mode, opened by button1 and left by
 * button2, instead lets the user pick any source and destination program folder. btnMigrate_Click
 * runs MigrateSelection or MigrateOther, then MigrateReport, gathers their failures into one
 * message and, when there are none, starts WelleNex2012.exe. Each step writes through the log
 * delegate to migration.log.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Drawing;

using WelleNex.BusinessLayer;
using WelleNex.BusinessLayer.Upgrade;
using WelleNex.BusinessLayer.Helpers;

namespace WelleNex.Migration
{
    public partial class frmMigration : Form
    {
        private delegate void LoggerDelegate(string category, string message);
        /// <summary>
        /// Stays null until the constructor attaches Logging, and invoking it while null would
        /// throw NullReferenceException.
        /// </summary>
        private LoggerDelegate log;

        /// <summary>
        /// Holds the chosen source: a detected version with its main.mdb path, KB_Version.Other for
        /// a folder picked by hand, or Unknown with a null path when nothing is chosen.
        /// </summary>
        private KeyValuePair<KB_Version, string> _selectedVersion = new KeyValuePair<KB_Version, string>(KB_Version.Unknown, null);
        /// <summary>
        /// Destination main.mdb for client mode. When it is null or empty, btnMigrate_Click treats
        /// a detected selection as a plain migration into CommonCode.FullPathDataSource.
        /// </summary>
        private string _destination;

        /// <summary>
        /// Maps each version found on disk to its main.mdb path. CheckDatabaseExist rebuilds it,
        /// and RefreshUI and GetSelectedVersion read it.
        /// </summary>
        private Dictionary<KB_Version, string> _existingVersions;

        public frmMigration()
        {
            InitializeComponent();
            this.Text = string.Format("Migration Tool - {0}", Application.ProductVersion.ToFormatVersion());
            // The designer fills these labels with a sample path, so they are cleared until a real
            // choice is made.
            lblSelected.Text = "";
            lblAndere.Text = "";
            lblMandantSelectedTo.Text = "";
            // Must be attached before CheckDatabaseExist runs, because that method logs each
            // database it finds.
            log += Logging;

            CheckDatabaseExist();
            // The radios start disabled in the designer, so only versions present in
            // _existingVersions become selectable.
            RefreshUI();
        }

        private void Logging(string category, string message)
        {
            // Produces lines like "<DateTime.Now> [ERROR] message", with the date in the current
            // culture's format.
            string logMessage = string.Format("{0} [{1}] {2}", DateTime.Now.ToString(), category, message);
            try {
                // The file is opened in append mode and resolved against the working directory, so
                // runs accumulate in one file there; any IO failure is swallowed so logging cannot
                // abort a migration.
                using (StreamWriter strw = new StreamWriter("migration.log", true)) {
                    strw.WriteLine(logMessage);
                    strw.Flush();
                    strw.Close();
                }
            }
            catch {
            }
        }
        private void CheckDatabaseExist()
        {
            // A fresh dictionary on each call keeps the Add calls below from ever meeting a
            // duplicate key.
            _existingVersions = new Dictionary<KB_Version, string>();

            string ProgramPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            // Detection looks only on the drive of Program Files, e.g. C:\ gives C:\WelleNex
            // GmbH\WelleNex 2008\database\main.mdb. Without a Program Files folder (Mono on Linux)
            // the file system root is taken.
            string ProgramRoot = Path.GetPathRoot(ProgramPath.Length > 0 ? ProgramPath : Path.DirectorySeparatorChar.ToString());

            // Version 4 can sit in two places, a Programme folder or the WelleNex GmbH folder, and
            // each gets its own key.
            string connectionPath = Path.Combine(ProgramRoot, "Programme", "WelleNex40", "database", "main.mdb");
            if (File.Exists(connectionPath)) {
                _existingVersions.Add(KB_Version.KB_4_ProgramFolder, connectionPath);
            }

            connectionPath = Path.Combine(ProgramRoot, "WelleNex GmbH", "WelleNex40", "database", "main.mdb");
            if (File.Exists(connectionPath)) {
                _existingVersions.Add(KB_Version.KB_4, connectionPath);
            }

            connectionPath = Path.Combine(ProgramRoot, "WelleNex GmbH", "WelleNex 2008", "database", "main.mdb");
            if (File.Exists(connectionPath)) {
                _existingVersions.Add(KB_Version.KB_8, connectionPath);
            }

            connectionPath = Path.Combine(ProgramRoot, "WelleNex GmbH", "WelleNex 2009", "database", "main.mdb");
            if (File.Exists(connectionPath)) {
                _existingVersions.Add(KB_Version.KB_9, connectionPath);
            }

            connectionPath = Path.Combine(ProgramRoot, "WelleNex GmbH", "WelleNex 2010", "database", "main.mdb");
            if (File.Exists(connectionPath)) {
                _existingVersions.Add(KB_Version.KB_10, connectionPath);
            }

            connectionPath = Path.Combine(ProgramRoot, "WelleNex GmbH", "WelleNex 2011", "database", "main.mdb");
            if (File.Exists(connectionPath)) {
                _existingVersions.Add(KB_Version.KB_11, connectionPath);
            }

            connectionPath = Path.Combine(ProgramRoot, "WelleNex GmbH", "WelleNex 2012", "database", "main.mdb");
            if (File.Exists(connectionPath)) {
                _existingVersions.Add(KB_Version.KB_12, connectionPath);
            }

            // Records which databases the radio buttons are built from.
            foreach (KeyValuePair<KB_Version, string> item in _existingVersions) {
                log("INFO", item.Key + " - " + item.Value);
            }
        }
        private void RefreshUI()
        {
            // Either version 4 location enables the single radKB4 button.
            radKB4.Enabled = (_existingVersions.ContainsKey(KB_Version.KB_4_ProgramFolder) || _existingVersions.ContainsKey(KB_Version.KB_4));
            radKB08.Enabled = _existingVersions.ContainsKey(KB_Version.KB_8);
            radKB09.Enabled = _existingVersions.ContainsKey(KB_Version.KB_9);
            radKB10.Enabled = _existingVersions.ContainsKey(KB_Version.KB_10);
            radKB11.Enabled = _existingVersions.ContainsKey(KB_Version.KB_11);
        }

        private KeyValuePair<KB_Version, string> GetSelectedVersion()
        {
            // Returned unchanged when no radio is checked.
            KeyValuePair<KB_Version, string> rtValue = new KeyValuePair<KB_Version, string>(KB_Version.Unknown, null);

            List<RadioButton> radios = new List<RadioButton>() {
                radKB4,
                radKB08,
                radKB09,
                radKB10,
                radKB11
            };

            // All radios sit in panel1, so WinForms keeps at most one of them checked, and Find
            // returns that one or null.
            RadioButton selectedRadio = radios.Find(x => x.Checked);
            if (selectedRadio == null)
                return rtValue;

            // When both version 4 locations exist, the KB_4 check runs second and overwrites the
            // first, so the WelleNex GmbH\WelleNex40 path wins.
            if (selectedRadio.Name == "radKB4") {
                if (_existingVersions.ContainsKey(KB_Version.KB_4_ProgramFolder))
                    rtValue = new KeyValuePair<KB_Version, string>(KB_Version.KB_4_ProgramFolder, _existingVersions[KB_Version.KB_4_ProgramFolder]);
                if (_existingVersions.ContainsKey(KB_Version.KB_4))
                    rtValue = new KeyValuePair<KB_Version, string>(KB_Version.KB_4, _existingVersions[KB_Version.KB_4]);
            }
            // The indexer finds its key because a radio can only be checked once RefreshUI has
            // enabled it for a detected version.
            if (selectedRadio.Name == "radKB08")
                rtValue = new KeyValuePair<KB_Version, string>(KB_Version.KB_8, _existingVersions[KB_Version.KB_8]);
            if (selectedRadio.Name == "radKB09")
                rtValue = new KeyValuePair<KB_Version, string>(KB_Version.KB_9, _existingVersions[KB_Version.KB_9]);
            if (selectedRadio.Name == "radKB10")
                rtValue = new KeyValuePair<KB_Version, string>(KB_Version.KB_10, _existingVersions[KB_Version.KB_10]);
            if (selectedRadio.Name == "radKB11")
                rtValue = new KeyValuePair<KB_Version, string>(KB_Version.KB_11, _existingVersions[KB_Version.KB_11]);

            // Side effect: every radio change, and button2_Click, clears any client destination,
            // so btnMigrate_Click takes the detected-version path.
            _destination = null;
            return rtValue;
        }
        private void SelectionChanged()
        {
            // Runs once for the radio losing the check and once for the one gaining it; the second
            // call leaves the final state.
            _selectedVersion = GetSelectedVersion();
            if (_selectedVersion.Key == KB_Version.Unknown) {
                lblSelected.Text = "Es wurde keine Datenbank ausgewählt";
                return;
            }

            lblSelected.Text = _selectedVersion.Value;
        }

        private void MigrateSelection()
        {
            // settings.ini is resolved against the working directory, not the executable folder.
            string iniPath = Path.Combine(Environment.CurrentDirectory, "settings.ini");
            // An empty result from PreviousUpgrade sends the migration down the local branch
            // below.
            string netPath = PreviousUpgrade.GetNetworkPath(_selectedVersion.Value);
            bool hasNetRoot = !string.IsNullOrEmpty(netPath);

           log("INFO", "Netzwerkpfad wird gesetzt");
            // The ini is written in both cases: with the network path and true, or with an empty
            // path and false.
            PreviousUpgrade.SetNetworkPath(iniPath, hasNetRoot ? netPath : "", hasNetRoot);

            if (hasNetRoot) {
                log("INFO", "Netzwerk Datenbank gefunden - " + netPath);
                try {
                    log("INFO", "Netzwerk Datenbank wird migriert");
                    // The network branch passes only netPath and netPath.bak, while the local
                    // branch also names CommonCode.FullPathDataSource as its target.
                    PreviousUpgrade.Migrate(netPath, netPath + ".bak");
                }
                catch (Exception exp) {
                    log("ERROR", string.Format("Bei der Migration ist ein Fehler aufgetreten - {0}", exp.Message));
                    // Rethrown after logging so that btnMigrate_Click can add the message to its
                    // error list.
                    throw exp;
                }
            } else {
                try {
                    log("INFO", "Default Auswahl wird migriert");
                    // Copies from the old main.mdb into CommonCode.FullPathDataSource, with
                    // FullPathDataSource.bak as the backup path.
                    PreviousUpgrade.Migrate(_selectedVersion.Value, CommonCode.FullPathDataSource, CommonCode.FullPathDataSource + ".bak", true);
                } catch (DirectoryNotFoundException notFoundExp) {
                    log("ERROR", notFoundExp.Message);
                    // Caught separately because btnMigrate_Click replaces this exception's text
                    // with a hint to check the installed version.
                    throw notFoundExp;
                }
                catch (Exception exp) {
                    log("ERROR", exp.Message);
                    throw exp;
                }
            }
        }
        private void MigrateOther()
        {
            try {
                log("INFO", string.Format("Mandant wird migriert. Von '{0}' nach '{1}'", _selectedVersion.Value, _destination));
                // The backup sits beside the destination, for example ...\database\main.mdb.bak.
                PreviousUpgrade.Migrate(_selectedVersion.Value, _destination, _destination + ".bak", true);
            }
            catch (Exception exp) {
                log("ERROR", exp.Message);
                throw exp;
            }
        }

        private void MigrateReport()
        {
            log("INFO", "Report Datei wird migriert");
            // btnMigrate_Click turns any exception from this method, this one included, into one
            // generic report error line.
            if (string.IsNullOrEmpty(_selectedVersion.Value))
                throw new NullReferenceException("Der Pfad darf nicht NULL sein, um den Report migrieren zu können");

            string reportFilePath = string.Empty;
            KB_Version version = _selectedVersion.Key;

            // Evtl. Report aus Vorversion in die 10er holen
            if (version == KB_Version.KB_4 || version == KB_Version.KB_4_ProgramFolder || version == KB_Version.KB_8 || version == KB_Version.KB_9) {
                // Relies on the detected path ending in database\main.mdb. Example: C:\WelleNex
                // GmbH\WelleNex 2009\database\main.mdb becomes C:\WelleNex GmbH\WelleNex
                // 2009\reports\RptMain.lst.
                reportFilePath = _selectedVersion.Value.Replace(Path.Combine("database", "main.mdb"), Path.Combine("reports", "RptMain.lst"));
            }

            // Evtl. Report aus dem alten ActiveReports 3 in die 10er holen
            if (version == KB_Version.KB_10 || version == KB_Version.KB_11) {
                switch (version) {
                    case KB_Version.KB_10:
                        reportFilePath = PreviousUpgrade.KB2010ActiveReport(_selectedVersion.Value);
                        break;
                    case KB_Version.KB_11:
                        // Reads the old settings.ini beside the database folder: C:\WelleNex
                        // GmbH\WelleNex 2011\database\main.mdb gives C:\WelleNex GmbH\WelleNex
                        // 2011\settings.ini.
                        string iniFile = _selectedVersion.Value.Replace(Path.Combine("database", "main.mdb"), "settings.ini");
                        reportFilePath = PreviousUpgrade.KB2011ActiveReport(iniFile);
                        break;
                    default: break;
                }

                // Ist kein Report zugeordnet, wird die Standardvorlage aus dem Reports-Ordner verwendet
                if (string.IsNullOrEmpty(reportFilePath))
                    reportFilePath = _selectedVersion.Value.Replace(Path.Combine("database", "main.mdb"), Path.Combine("reports", "RptMain.lst"));
            }


            // For Other, Unknown or any version not handled above, the path is still empty here,
            // so File.Exists fails and only a not-found line is logged.
            if (File.Exists(reportFilePath)) {
                try {
                    // The current report is saved as .bak first so that the catch below can
                    // restore it.
                    if (File.Exists(CommonCode.MAIN_REPORT_FILE))
                        File.Copy(CommonCode.MAIN_REPORT_FILE, CommonCode.MAIN_REPORT_FILE + ".bak", true);

                    // The old report overwrites the current one and is then upgraded in place.
                    File.Copy(reportFilePath, CommonCode.MAIN_REPORT_FILE, true);
                    try {
                        // Migriert die Reportdatei, um Neuerungen aus 2012 auf alten Report aufzuspielen / zu übernehmen
                        ReportUpgrade.MigrateTo2012(CommonCode.MAIN_REPORT_FILE);
                        log("INFO", "Die Vorlage wurde Migriert");
                        // Runs only after MigrateTo2012 has returned without throwing.
                        PreviousUpgrade.SetReportActive(CommonCode.MAIN_REPORT_FILE, CommonCode.WELLENEX_INI_PATH);
                    }
                    catch (Exception exp) {
                        throw exp;
                    }
                }
                catch (Exception exp) {
                    // Rolls back by deleting the possibly half-migrated report and copying .bak
                    // over it. If no .bak exists, the failing copy is ignored and the report stays
                    // deleted.
                    try {
                        if (File.Exists(CommonCode.MAIN_REPORT_FILE)) {
                            try {
                            File.Delete(CommonCode.MAIN_REPORT_FILE);
                            } catch {}
                        }
                        File.Copy(CommonCode.MAIN_REPORT_FILE + ".bak", CommonCode.MAIN_REPORT_FILE, true);
                    }
                    catch { }

                    log("ERROR", "Fehler bei der Migrierung der Reportdatei - " + exp.Message);
                    // Rethrown so that btnMigrate_Click adds its generic report error.
                    throw exp;
                }
            } else {
                // A missing report is not treated as an error, so the run can still end
                // successfully.
                log("INFO", string.Format("Die Datei '{0}' wurde nicht gefunden", reportFilePath));
            }
        }

        #region events
            private void button1_Click(object sender, EventArgs e)
            {
                // Client mode drops the radio selection: the source must now come from btnOpen and
                // the destination from btnMandantTo.
                _selectedVersion = new KeyValuePair<KB_Version, string>(KB_Version.Unknown, null);
                _destination = string.Empty;

                panelMandanten.Visible = true;
               // Moves the panel from its designer position into the space left by the hidden
               // radio panel.
               panelMandanten.Location = new Point(2, 105);

                panel1.Visible = false;
                lblSelected.Visible = false;
            }
            private void btnOpen_Click(object sender, EventArgs e)
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                // The dialog result is not checked. A cancelled fresh dialog keeps an empty
                // SelectedPath, which Directory.Exists rejects, so the state stays unchanged.
                dlg.ShowDialog();
                if (Directory.Exists(dlg.SelectedPath)) {
                    // The user picks a program folder, for example ...\WelleNex 2010, and
                    // database\main.mdb is appended to it.
                    string connectionString = Path.Combine(dlg.SelectedPath, "database", "main.mdb");
                    if (File.Exists(connectionString)) {
                        // KB_Version.Other sends btnMigrate_Click to MigrateOther and leaves
                        // MigrateReport with no report path.
                        _selectedVersion = new KeyValuePair<KB_Version, string>(KB_Version.Other, connectionString);
                        lblAndere.Text = connectionString;
                    } else {
                        // A folder without the database clears the source, so btnMigrate_Click
                        // shows its no-version hint.
                        _selectedVersion = new KeyValuePair<KB_Version, string>(KB_Version.Unknown, null);
                        lblAndere.Text = "Datenbank nicht gefunden!";
                    }
                }
            }

            private void btnMandantTo_Click(object sender, EventArgs e)
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                // Uses the same picking rule as btnOpen_Click but fills _destination; a folder
                // without the database clears it, so the "nach ..." check fails.
                dlg.ShowDialog();
                if (Directory.Exists(dlg.SelectedPath)) {
                    string connectionString = Path.Combine(dlg.SelectedPath, "database", "main.mdb");
                    if (File.Exists(connectionString)) {
                        _destination = connectionString;
                        lblMandantSelectedTo.Text = connectionString;
                    } else {
                        _destination = null;
                        lblMandantSelectedTo.Text = "Datenbank nicht gefunden!";
                    }
                }
            }

            private void button2_Click(object sender, EventArgs e)
            {
                // Re-reads the radio that stayed checked while hidden, which also clears
                // _destination, so the detected selection applies again.
                _selectedVersion = GetSelectedVersion();
                _destination = null;
                panel1.Visible = true;
                panelMandanten.Visible = false;
                lblSelected.Visible = true;
            }

            private void btnMigrate_Click(object sender, EventArgs e)
            {
                // The form is disabled and retitled for the run, and every return below restores
                // both first.
                this.Enabled = false;
                string baseText = this.Text;
                this.Text = "Migrierung läuft..";

                string error = string.Empty;
                bool selectionMigrated = false;
                // A detected version with no destination takes this direct path. Other, or a
                // detected version that has a destination, falls through to the client block
                // below.
                if (_selectedVersion.Key != KB_Version.Unknown && _selectedVersion.Key != KB_Version.Other) {
                    if (string.IsNullOrEmpty(_destination)) {
                        // The detected file is checked again at click time, before anything is
                        // migrated.
                        if (!File.Exists(_selectedVersion.Value)) {
                            this.Enabled = true;
                            this.Text = baseText;
                            MessageBox.Show(
                                "Ihre Auswahl wurde nicht gefunden, bitte versuchen Sie es nochmal",
                                "Achtung",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning
                            );
                            return;
                        }

                        try {
                            MigrateSelection();
                        }
                        catch (DirectoryNotFoundException) { error += "- Der Ordner wurde nicht gefunden, bitte überprüfen Sie Ihre WelleNex Version" + Environment.NewLine; }
                        catch (Exception exp) { error += "- " + exp.Message + Environment.NewLine; }

                        // Set even when MigrateSelection failed, so the client block is skipped
                        // and its error is reported with the others.
                        selectionMigrated = true;
                    }
                }

                #region  other

                if (!selectionMigrated) {
                    if (_selectedVersion.Key == KB_Version.Unknown) {
                        this.Enabled = true;
                        this.Text = baseText;
                        MessageBox.Show(
                                "Es wurde keine WelleNex Version ausgewählt",
                                "Hinweis",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk
                            );
                        return;
                    }
                    if (!File.Exists(_selectedVersion.Value)) {
                        this.Enabled = true;
                        this.Text = baseText;
                        MessageBox.Show(
                                "Ihre 'von ...' Auswahl existiert nicht, bitte versuchen Sie es nochmal",
                                "Achtung",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning
                            );
                        return;
                    }
                    // File.Exists returns false for null or empty, so a destination that was
                    // cleared or never chosen gets this warning.
                    if (!File.Exists(_destination)) {
                        this.Enabled = true;
                        this.Text = baseText;
                        MessageBox.Show(
                                "Ihre 'nach ...' Auswahl existiert nicht, bitte versuchen Sie es nochmal",
                                "Achtung",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning
                            );
                        return;
                    }

                    try {
                        MigrateOther();
                    }
                    catch (Exception exp) {
                        error += "- " + exp.Message + Environment.NewLine;
                    }
                }

                #endregion

                // Runs after either data branch, even when that branch has already added an error.
                try {
                    //Reportdatei übernehmen
                    MigrateReport();
                }
                catch (Exception) {
                    error += "- Bei der Migrierung der Vorlage, ist ein Fehler aufgetreten" + Environment.NewLine;
                }

                this.Enabled = true;
                this.Text = baseText;
                // A DirectoryNotFoundException plus a failed report gives the heading, then "- Der
                // Ordner wurde nicht gefunden, ..." and "- Bei der Migrierung der Vorlage, ..." on
                // separate lines, and the form stays open.
                if (!string.IsNullOrEmpty(error)) {
                    string message = "Es sind folgende Fehler aufgetreten:" + Environment.NewLine;
                        message += error;
                    MessageBox.Show(
                            message,
                            "Achtung",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning
                        );
                    return;
                }

                // On success, the new program is looked for next to this executable.
                string path = Path.Combine(Application.StartupPath, "WelleNex2012.exe");
                try {
                    if (!File.Exists(path))
                        throw new FileNotFoundException("Das Programm wurde nicht gefunden", path);

                    Process.Start(path);
                    // Ends this message loop only after a successful start. If the file is missing
                    // or Process.Start throws, the catch reports success and the form stays open.
                    Application.ExitThread();
                }
                catch {
                    MessageBox.Show(
                        "Die Migrierung Ihrer Daten war erfolgreich!",
                        "Hinweis",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk
                    );
                }
            }

            /// <summary>
            /// All five radio handlers do the same thing, reading every radio rather than the
            /// sender.
            /// </summary>
            private void radKB11_CheckedChanged(object sender, EventArgs e)
            {
                SelectionChanged();
            }

            private void radKB10_CheckedChanged(object sender, EventArgs e)
            {
                SelectionChanged();
            }
            private void radKB09_CheckedChanged(object sender, EventArgs e)
            {
                SelectionChanged();
            }
            private void radKB08_CheckedChanged(object sender, EventArgs e)
            {
                SelectionChanged();
            }
            private void radKB4_CheckedChanged(object sender, EventArgs e)
            {
                SelectionChanged();
            }
        #endregion
    }
}
