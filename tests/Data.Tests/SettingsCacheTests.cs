/*
 * Checks that CommonCode.SettingsCache reads the Settings table of the database named by the
 * network entries of the ini file. The constructor writes InUse and Path before each test. The
 * test then fills Settings over its own connection, closes it, and only then asks the cache.
 * Dispose deletes the ini file and the database copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WelleNex.BusinessLayer;
using WelleNex.DataAccessLayer;
using Xunit;

/// <summary>
/// settings.ini beside the test assembly points [Network] Path at a copy of main.mdb, so
/// CommonCode.FullPathDataSource and the SettingsCache read that copy.
/// </summary>
public class SettingsCacheTests : IDisposable
{
    private readonly TestDatabase _db = new TestDatabase();

    public SettingsCacheTests()
    {
        Utility.WriteIniValue("Network", "InUse", "1", CommonCode.WELLENEX_INI_PATH);
        Utility.WriteIniValue("Network", "Path", _db.Folder, CommonCode.WELLENEX_INI_PATH);
    }

    public void Dispose()
    {
        File.Delete(CommonCode.WELLENEX_INI_PATH);
        _db.Dispose();
    }

    [Fact]
    public void ReadsTheSettingsOfTheNetworkDatabase()
    {
        // FullPathDataSource is derived from the Path written in the constructor, so it names the
        // copy's main.mdb.
        Assert.Equal(_db.MdbPath, CommonCode.FullPathDataSource);
        var da = new OleDbDataAccess(_db.ConnectionString);
        da.OpenConnection();
        foreach (var row in new[] { new[] { "VAT", "Val1", "19" }, new[] { "VAT", "Val2", "7" }, new[] { "VAT", "Val3", "0" }, new[] { "VAT", "Default", "19" },
                                    new[] { "Extra", "MicroEnterprice", "1" }, new[] { "UserVariables", "ExtraText", "Projekt" }, new[] { "Druckvorlage", "NettoText", "Netto" } })
            da.ExecuteNonQuery("INSERT INTO Settings ([Section],[Key],[Val]) VALUES (?, ?, ?)", row);
        // The rows are written and the connection closed before the cache is first queried.
        da.CloseConnection();

        Assert.Equal("Netto", CommonCode.SettingsCache.GetValue("Druckvorlage", "NettoText"));
        // A key that is missing from Settings gives an empty string, not null.
        Assert.Equal("", CommonCode.SettingsCache.GetValue("Druckvorlage", "BruttoText"));
        // GetMwSt returns Val1 to Val3 in key order, with the 0 rate included.
        Assert.Equal(new List<string> { "19", "7", "0" }, CommonCode.SettingsCache.GetMwSt());
        Assert.Equal("19", CommonCode.SettingsCache.GetDefaultMwSt());
        Assert.True(CommonCode.SettingsCache.IstKleinunternehmer());
        Assert.Equal("Projekt", CommonCode.SettingsCache.GetExtraText());
    }
}
