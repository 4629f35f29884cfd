using System;
using System.IO;
using WelleNex.BusinessLayer;
using WelleNex.DataAccessLayer;

/// <summary>
/// A copy of the empty main.mdb that the program's settings.ini names as its database
/// ([Network] Path), so CommonCode.FullPathDataSource is that copy; Dispose removes settings.ini,
/// the mail signature and the copy.
/// </summary>
public abstract class AppFolderTest : IDisposable
{
    protected readonly TestDatabase Db = new TestDatabase();

    protected AppFolderTest()
    {
        File.Delete(CommonCode.WELLENEX_INI_PATH);
        Utility.WriteIniValue("Network", "InUse", "1", CommonCode.WELLENEX_INI_PATH);
        Utility.WriteIniValue("Network", "Path", Db.Folder, CommonCode.WELLENEX_INI_PATH);
    }

    public void Dispose()
    {
        File.Delete(CommonCode.WELLENEX_INI_PATH);
        File.Delete(CommonCode.WELLENEX_MAIL_SIGNATUR);
        Db.Dispose();
    }

    /// <summary>Runs one statement with ? parameters on the copy.</summary>
    protected int Execute(string sql, params object[] values)
    {
        var da = new OleDbDataAccess(Db.ConnectionString);
        da.OpenConnection();
        try { return da.ExecuteNonQuery(sql, values); }
        finally { da.CloseConnection(); }
    }

    protected int Insert(string sql, params object[] values)
    {
        var da = new OleDbDataAccess(Db.ConnectionString);
        da.OpenConnection();
        try { return da.InsertDataAndGetIdentity(sql, values); }
        finally { da.CloseConnection(); }
    }
}
