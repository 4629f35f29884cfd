/*
 * Exercises INIFile against a real temporary file. Each test lays down raw lines or bytes, then
 * reads them back through a fresh INIFile, so only what reached the disk counts. The tests cover
 * reading, writing, listing, deleting, change events, comments, Latin-1 text, failed saves, and
 * the uncached and in-memory modes.
 */
using System;
using System.IO;
using WelleNex.IniSettings;
using Xunit;

public class INIFileTests : IDisposable
{
    /// <summary>
    /// xUnit builds one class instance per test, so each test gets its own GUID-named path and no
    /// two tests share a file; the file itself is not created here.
    /// </summary>
    private readonly string _path = Path.Combine(Path.GetTempPath(), "ini_" + Guid.NewGuid().ToString("N") + ".ini");

    /// <summary>
    /// Runs after every test; the Exists check covers tests that never created the file.
    /// </summary>
    public void Dispose() { if (File.Exists(_path)) File.Delete(_path); }

    /// <summary>
    /// Overwrites the whole file, so a test starts from exactly the lines it passes.
    /// </summary>
    private void Write(params string[] lines) { File.WriteAllLines(_path, lines); }

    [Fact]
    public void ReadsAValueFromAnExistingFile()
    {
        Write("[Network]", "InUse = 1", "Path = /srv/wellenex");
        // The spaces around '=' in the written line are not part of the returned value.
        Assert.Equal("/srv/wellenex", new INIFile(_path).getValue("Network", "Path", ""));
    }

    [Fact]
    public void WrittenValueIsReadBackByANewInstance()
    {
        new INIFile(_path).setValue("SMTP", "Port", "25");
        // A second instance does the read, which proves the value reached the file and was not
        // only held in memory.
        Assert.Equal("25", new INIFile(_path).getValue("SMTP", "Port", "0"));
    }

    [Fact]
    public void ListsSectionsAndKeys()
    {
        Write("[A]", "x = 1", "y = 2", "[B]", "z = 3");
        var ini = new INIFile(_path);
        Assert.Equal(new[] { "A", "B" }, ini.getSectionNames());
        Assert.Equal(new[] { "x", "y" }, ini.getKeys("A"));
        // An unknown section gives an empty list rather than null or an exception.
        Assert.Empty(ini.getKeys("Missing"));
    }

    [Fact]
    public void DeletesAKeyAndKeepsTheOthers()
    {
        Write("[A]", "x = 1", "y = 2");
        Assert.True(new INIFile(_path).deleteKey("A", "x"));
        var ini = new INIFile(_path);
        Assert.Equal(new[] { "y" }, ini.getKeys("A"));
        // Deleting from a section that does not exist reports false instead of throwing.
        Assert.False(ini.deleteKey("Missing", "x"));
    }

    [Fact]
    public void DeletesASection()
    {
        Write("[A]", "x = 1", "[B]", "z = 3");
        Assert.True(new INIFile(_path).deleteSection("A"));
        var ini = new INIFile(_path);
        Assert.Equal(new[] { "B" }, ini.getSectionNames());
        // The first call already removed A from the file, so a second delete finds nothing and
        // returns false.
        Assert.False(ini.deleteSection("A"));
    }

    [Fact]
    public void ChangeEventNamesTheChangedLine()
    {
        var ini = new INIFile(_path);
        INIFileEventArgs seen = null;
        // Keeps only the arguments of the last event; GetINILine is cast to INIKey because
        // setValue changed a key line.
        ini.INIFileChanged += (s, e) => seen = e;
        ini.setValue("A", "x", "1");
        Assert.Equal("x", ((INIKey)seen.GetINILine).GetKey);
        Assert.False(seen.IsDeleted);
        ini.deleteKey("A", "x");
        // deleteKey raises the same event with IsDeleted set.
        Assert.True(seen.IsDeleted);
    }

    [Fact]
    public void ValueHoldingEqualsSignsSurvivesWriteAndRead()
    {
        // The value itself holds '=' signs, so a line must be split at its first '=' only for this
        // round trip to succeed.
        const string conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=main.mdb";
        new INIFile(_path).setValue("Database", "Connection", conn);
        Assert.Equal(conn, new INIFile(_path).getValue("Database", "Connection", ""));
    }

    [Fact]
    public void MissingKeyGivesTheDefaultAndStoresIt()
    {
        Write("[A]", "x = 1");
        // The first instance finds no y, returns 7 and stores it; the second then reads the stored
        // 7 instead of its own default "other".
        Assert.Equal("7", new INIFile(_path).getValue("A", "y", "7"));
        Assert.Equal("7", new INIFile(_path).getValue("A", "y", "other"));
    }

    [Fact]
    public void CommentsAreNotReadAsPartOfTheValue()
    {
        // A whole-line comment before any section and a trailing "# note" are both skipped, and
        // the spaces before '#' are trimmed from the value.
        Write("# header", "[A]", "x = 1   # note");
        Assert.Equal("1", new INIFile(_path).getValue("A", "x", ""));
    }

    [Fact]
    public void InlineCommentHoldingTheCommentCharSurvivesARewrite()
    {
        // The inline comment contains a second '#', so rewriting the file must keep everything
        // after the first '#' as it stands.
        Write("[A]", "x = 1   # see #5");
        new INIFile(_path).setValue("A", "y", "2");
        Assert.Contains("see #5", File.ReadAllText(_path));
    }

    [Fact]
    public void NonAsciiTextIsReadAndWrittenAsLatin1()
    {
        // Raw bytes: 0xE4 is a single byte that Latin-1 reads as U+00E4, while in UTF-8 it is not
        // a valid sequence on its own.
        File.WriteAllBytes(_path, new byte[] { (byte)'[', (byte)'A', (byte)']', (byte)'\n', (byte)'x', (byte)'=', 0xE4 });
        var ini = new INIFile(_path);
        Assert.Equal("\u00e4", ini.getValue("A", "x", ""));
        // Saving must keep the existing byte and write the new u-umlaut as one Latin-1 byte, so
        // both values read back unchanged.
        ini.setValue("A", "Name", "M\u00fcller");
        Assert.Equal("\u00e4", new INIFile(_path).getValue("A", "x", ""));
        Assert.Equal("M\u00fcller", new INIFile(_path).getValue("A", "Name", ""));
    }

    [Fact]
    public void FailedWriteIsThrownAndNotAnnounced()
    {
        // The folder exists while the INIFile is built and is removed before the write, so the
        // save has no directory to go into.
        string dir = Path.Combine(Path.GetTempPath(), "ini_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        var ini = new INIFile(Path.Combine(dir, "settings.ini"));
        bool told = false;
        ini.INIFileChanged += (s, e) => told = true;
        Directory.Delete(dir, true);
        Assert.ThrowsAny<IOException>(() => ini.setValue("A", "x", "1"));
        // The change event is raised only after a successful save.
        Assert.False(told);
    }

    [Fact]
    public void WithoutCachingTheContentsAreReadAgainAfterAnUpdate()
    {
        // With caching off, each getter after an update reads the file again; the three checks
        // touch the section, the section list and the raw contents.
        var ini = new INIFile(_path, false);
        ini.setValue("A", "x", "1");
        Assert.Equal("1", ini.getINISection("A").getINIKey("x").GetValue);
        ini.setValue("A", "x", "2");
        // Rewriting x must not leave a second A section behind.
        Assert.Single(ini.getINISections());
        ini.setValue("A", "x", "3");
        Assert.Contains(ini.getINIContents(), l => l is INISection && ((INISection)l).GetSectionName == "A");
    }

    [Fact]
    public void BlankObjectHoldsValuesInMemory()
    {
        // Built without a path, so values stay in memory and no file is touched.
        var ini = new INIFile();
        ini.setValue("A", "x", "1");
        Assert.Equal("1", ini.getValue("A", "x", ""));
    }
}
