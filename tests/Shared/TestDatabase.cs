using System;
using System.Diagnostics;
using System.IO;
using Xunit;

/// <summary>
/// A copy of the empty bin/Database/main.mdb in a fresh temporary folder, laid out like an
/// installation (Folder/Database/main.mdb). Dispose deletes the folder.
/// Link into a test project with &lt;Compile Include="../Shared/*.cs" /&gt;.
/// </summary>
public sealed class TestDatabase : IDisposable
{
    /// <summary>bin/, found from the test assembly in bin/tests/ (its code base, not the shadow copy).</summary>
    public static readonly string Bin = Path.GetFullPath(Path.Combine(
        Path.GetDirectoryName(new Uri(typeof(TestDatabase).Assembly.CodeBase).LocalPath), ".."));

    /// <summary>bin/Database/main.mdb.</summary>
    public static readonly string EmptyDatabase = Path.Combine(Bin, "Database", "main.mdb");

    /// <summary>Makes the database mdb from a SQL script with bin/jetsql.exe (under Mono).</summary>
    public static void FromScript(string mdb, string script)
    {
        using (Process p = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" \"{2}\"", Path.Combine(Bin, "jetsql.exe"), mdb, script)) { UseShellExecute = false }))
        {
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }
    }

    public string Folder { get; }
    public string MdbPath { get; }
    public string ConnectionString { get; }

    public TestDatabase()
    {
        Folder = Path.Combine(Path.GetTempPath(), "wellenex_test_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(Folder, "Database"));
        MdbPath = Path.Combine(Folder, "Database", "main.mdb");
        File.Copy(EmptyDatabase, MdbPath);
        ConnectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False", MdbPath);
    }

    public void Dispose()
    {
        try { Directory.Delete(Folder, true); } catch (IOException) { }
    }
}
