/*
 * Reads and writes settings through Utility's ini helpers on a temporary file with a unique name
 * per test instance, which Dispose deletes.
 */
using System;
using System.IO;
using WelleNex.BusinessLayer;
using Xunit;

public class IniTests : IDisposable
{
    private readonly string _ini = Path.Combine(Path.GetTempPath(), "settings_" + Guid.NewGuid().ToString("N") + ".ini");

    public void Dispose() { if (File.Exists(_ini)) File.Delete(_ini); }

    [Fact]
    public void AMissingFileOrKeyGivesEmpty()
    {
        // The file does not exist yet at this point, and the result is still an empty string
        // rather than an exception.
        Assert.Equal("", Utility.GetIniValue("Network", "InUse", _ini));
        File.WriteAllLines(_ini, new[] { "[Network]", "InUse=1" });
        Assert.Equal("", Utility.GetIniValue("Network", "Path", _ini));
        Assert.Equal("", Utility.GetIniValue("SMTP", "InUse", _ini));
    }

    [Fact]
    public void WrittenValuesAreReadBackPerSection()
    {
        Assert.True(Utility.WriteIniValue("SMTP", "Port", "25", _ini));
        Assert.True(Utility.WriteIniValue("Network", "Path", "/srv/wellenex", _ini));
        // Writing the same key again replaces its value, and keys in different sections stay
        // apart.
        Assert.True(Utility.WriteIniValue("SMTP", "Port", "587", _ini));
        Assert.Equal("587", Utility.GetIniValue("SMTP", "Port", _ini));
        Assert.Equal("/srv/wellenex", Utility.GetIniValue("Network", "Path", _ini));
        Assert.Equal("", Utility.GetIniValue("Network", "Port", _ini));
    }
}
