using System;
using System.IO;

/// <summary>
/// A copy of the empty bin/Database/main.mdb in a fresh temporary folder, laid out like an
/// installation (Folder/Database/main.mdb). Dispose deletes the folder.
/// Link into a test project with &lt;Compile Include="../Shared/*.cs" /&gt;.
/// </summary>
public sealed class TestDatabase : IDisposable
{
    /// <summary>bin/Database/main.mdb, found from the test assembly in bin/tests/ (its code base,
    /// not the shadow copy).</summary>
    public static readonly string EmptyDatabase = Path.GetFullPath(Path.Combine(
        Path.GetDirectoryName(new Uri(typeof(TestDatabase).Assembly.CodeBase).LocalPath), "..", "Database", "main.mdb"));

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
