/*
 * Checks how Generic reads and writes its settings. FillMainInfo creates the settings file in the
 * application folder on the first run and reads back values saved by SaveMainInfoToIni on the
 * next. CheckDatabases takes the database location from the network entries of the ini file in the
 * application path. Both tests replace static AppInfo paths and restore them in finally.
 */
using System;
using System.IO;
using WelleNex.KingExport;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void FillMainInfo_CreatesTheSettingsFileInBin_AndADefaultSavedThenIsReadBack()
    {
        // bin/KingExport as the build lays it out (the tests run in bin/tests)
        string folder = Path.Combine(TestDatabase.Bin, AppInfo.APPLICATION_FOLDER);
        string ini = Path.Combine(folder, AppInfo.APPLICATION_SETTINGS_FILE);
        // The old folder is kept so that finally can restore the static for other tests.
        string oldFolder = AppInfo.APPLICATION_FOLDER;
        // Deleting the file first makes the first FillMainInfo create it.
        File.Delete(ini);
        try
        {
            AppInfo.APPLICATION_FOLDER = folder;
            // A fresh MainInfo comes before each FillMainInfo, so the second round's values can
            // only come from the file.
            Generic.Info = new MainInfo(false);
            Assert.True(Generic.FillMainInfo());
            Assert.True(Generic.FileJustCreated);
            Generic.Info.EingängeDefaultPath = "/srv/export";
            Generic.Info.RechnungenDefaultFile = "rechnungen.xls";
            Generic.Info.XlsSecondLineColor = "-3355444";
            Generic.SaveMainInfoToIni();

            // a new start
            Generic.Info = new MainInfo(false);
            Assert.True(Generic.FillMainInfo());
            Assert.False(Generic.FileJustCreated);
            Assert.Equal("/srv/export", Generic.Info.EingängeDefaultPath);
            Assert.Equal("rechnungen.xls", Generic.Info.RechnungenDefaultFile);
            Assert.Equal("-3355444", Generic.Info.XlsSecondLineColor);
            // A path that was never set reads back as an empty string.
            Assert.Equal("", Generic.Info.KundenDefaultPath);
        }
        finally
        {
            AppInfo.APPLICATION_FOLDER = oldFolder;
            File.Delete(ini);
        }
    }

    [Fact]
    public void CheckDatabases_NetworkPathFromSettingsIni()
    {
        using (var db = new TestDatabase())
        {
            string app = Path.Combine(db.Folder, "app");
            Directory.CreateDirectory(app);
            // The ini file marks the network as in use, with Path at the copy's folder.
            File.WriteAllText(Path.Combine(app, AppInfo.WELLENEX_INI_FILE), "[Network]\nInUse=1\nPath=" + db.Folder + "\n");
            string oldApp = AppInfo.WELLENEX_APP_PATH;
            try
            {
                AppInfo.WELLENEX_APP_PATH = app;
                Generic.Info = new MainInfo(false);
                Generic.CheckDatabases();
                // The database path is the network folder joined with "Database".
                Assert.Equal(Path.Combine(db.Folder, "Database"), Generic.Info.WelleNexDatabasePath);
                Assert.True(Generic.Info.WelleNexDatabaseExist);
                Assert.True(Generic.Info.UseNetwork);
                Assert.Equal(db.Folder, Generic.Info.NetworkPath);
                // the export reads that database
                Assert.Equal(0, Generic.GetExportData("Artikel", null, null).Rows.Count);
            }
            finally
            {
                AppInfo.WELLENEX_APP_PATH = oldApp;
            }
        }
    }
}
