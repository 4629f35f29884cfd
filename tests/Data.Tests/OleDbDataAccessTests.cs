/*
 * Exercises OleDbDataAccess against a fresh copy of the database from TestDatabase, one copy per
 * test. Each test instance opens one connection on _da in its constructor and closes it in Dispose
 * before the copy is removed. OpenConnection reports failure through its returned string and
 * ErrorString. The tests cover the scalar, table, row-count and identity helpers, and the
 * transaction calls in the order BeginTrans, statements, then Rollback or CommitTrans.
 */
using System;
using System.Data;
using WelleNex.DataAccessLayer;
using Xunit;

public class OleDbDataAccessTests : IDisposable
{
    private readonly TestDatabase _db = new TestDatabase();
    private readonly OleDbDataAccess _da;

    public OleDbDataAccessTests()
    {
        _da = new OleDbDataAccess(_db.ConnectionString);
        // An empty string from OpenConnection means the open succeeded, and every test relies on
        // this connection.
        Assert.Equal("", _da.OpenConnection());
    }

    public void Dispose()
    {
        // The connection is closed before the database copy is disposed, so the copy is only
        // removed after its last use here.
        _da.CloseConnection();
        _db.Dispose();
    }

    [Fact]
    public void AFailedOpenReturnsTheErrorAndLeavesNothingToClose()
    {
        // The connection string names a file that the copy's folder does not hold, so the open
        // fails. Rollback and CloseConnection afterwards must not throw, although no connection or
        // transaction exists.
        var da = new OleDbDataAccess { ConnString = _db.ConnectionString.Replace("main.mdb", "fehlt.mdb") };
        string error = da.OpenConnection();
        Assert.NotEqual("", error);
        Assert.Equal(error, da.ErrorString);
        da.Rollback();
        da.CloseConnection();
    }

    [Fact]
    public void GetSingleResultGivesNullWithoutRowAndDBNullForNull()
    {
        _da.ExecuteNonQuery("INSERT INTO Settings ([Section],[Key]) VALUES ('Folder','Backup')");
        // No matching row gives null, while a row whose Val was never set gives DBNull.Value, so a
        // caller can tell the two apart.
        Assert.Null(_da.GetSingleResult("SELECT [Val] FROM Settings WHERE [Section]='Folder' AND [Key]='Restore'"));
        Assert.Equal(DBNull.Value, _da.GetSingleResult("SELECT [Val] FROM Settings WHERE [Section]='Folder' AND [Key]='Backup'"));
    }

    [Fact]
    public void GetDataTableFillsATableOfTheGivenName()
    {
        _da.ExecuteNonQuery("INSERT INTO Lists ([Section],[Val]) VALUES ('CustCountry','AT')");
        _da.TableName = "Dataset";
        DataTable t = _da.GetDataTable("SELECT * FROM Lists");
        Assert.Equal("Dataset", t.TableName);
        Assert.Equal("AT", t.Rows[0]["Val"]);
    }

    [Fact]
    public void AnSqlErrorThrowsAndIsKeptInErrorString()
    {
        // The query fails against the test database and throws, and ErrorString still holds the
        // message after the exception.
        Assert.ThrowsAny<Exception>(() => _da.GetSingleResult("SELECT count(*) from DokumentBestellung"));
        Assert.NotEqual("", _da.ErrorString);
    }

    [Fact]
    public void UpdateDataCountsTheChangedRows()
    {
        // JalreLia's PublicCode.WriteDefaultOrder inserts when the update changed nothing
        Assert.Equal(0, _da.UpdateData("UPDATE Settings SET Val = 'x' WHERE [Section] = 'Folder' AND [Key] = 'Backup'"));
        // An insert also goes through UpdateData and returns its affected-row count, here the 1
        // new row.
        Assert.Equal(1, _da.UpdateData("INSERT INTO Settings ([Val], [Section], [Key]) VALUES ('x', 'Folder', 'Backup')"));
    }

    [Fact]
    public void RollbackUndoesAndCommitKeepsTheTransaction()
    {
        _da.BeginTrans();
        _da.ExecuteTransactionNonQuery("INSERT INTO Lists ([Section],[Val]) VALUES ('S','weg')");
        _da.Rollback();
        _da.BeginTrans();
        int id = _da.InsertTransactionDataAndGetIdentity("INSERT INTO Lists ([Section],[Val]) VALUES ('S','bleibt')");
        _da.CommitTrans();
        // Closing and reopening shows that the committed row is in the file. The rolled-back 'weg'
        // row is gone, so the query for section S finds only 'bleibt'.
        _da.CloseConnection();
        _da.OpenConnection();
        Assert.Equal("bleibt", _da.GetSingleResult("SELECT [Val] FROM Lists WHERE [Section]='S'"));
        // InsertTransactionDataAndGetIdentity returns the ID of the row it inserted within the
        // transaction.
        Assert.Equal(id, _da.GetSingleResult("SELECT ID FROM Lists WHERE [Section]='S'"));
    }

    [Fact]
    public void InsertDataAndGetIdentityReturnsEachNewId()
    {
        int first = _da.InsertDataAndGetIdentity("INSERT INTO StandardTexts (Category,[Key],[Val]) VALUES ('PayCondition','Key','a')");
        int second = _da.InsertDataAndGetIdentity("INSERT INTO StandardTexts (Category,[Key],[Val]) VALUES ('PayCondition','Key','b')");
        // The second call returns the newer identity, one above the first, not the first one
        // again.
        Assert.Equal(first + 1, second);
        // The ? placeholder is filled by position from the trailing argument.
        Assert.Equal("b", _da.GetSingleResult("SELECT [Val] FROM StandardTexts WHERE ID=?", second));
    }

    [Fact]
    public void TableExistChecksTheDatabaseWithoutAnOpenConnection()
    {
        // This instance was never opened, so table_exist must work without OpenConnection.
        var da = new OleDbDataAccess(_db.ConnectionString);
        Assert.True(da.table_exist("Settings"));
        Assert.False(da.table_exist("TeamworkCategory"));
    }

    [Fact]
    public void CheckTableCreatesTheMissingTableFromTheEntity()
    {
        // Dropping the table first makes the test independent of whether the copy already holds
        // it.
        if (_da.table_exist("BuchhaltungKassenbuchEintrag"))
            _da.ExecuteNonQuery("DROP TABLE BuchhaltungKassenbuchEintrag");
        var dal = new KassenbuchEintragDal(_db.MdbPath);
        dal.CheckTable();
        _da.ExecuteNonQuery("INSERT INTO BuchhaltungKassenbuchEintrag (Datum, Nummer, Kasse, Buchungstext, Bearbeiter, Einnahmen, Ausgaben, Umsatzsteuer) " +
                            "VALUES (#3/7/2021#, 17, 1, 'Porto', 'Anna', 10.25, 0, 1.95)");
        // A second CheckTable on the existing table must keep its row, so the ID is still 1.
        dal.CheckTable();
        Assert.Equal(1, _da.GetSingleResult("SELECT ID FROM BuchhaltungKassenbuchEintrag WHERE Nummer=17"));
        // 10.25 + 1.95 = 12.20. Convert.ToDecimal makes the comparison with 12.2m work whatever
        // numeric type the provider returns.
        Assert.Equal(12.2m, Convert.ToDecimal(_da.GetSingleResult("SELECT Einnahmen + Umsatzsteuer FROM BuchhaltungKassenbuchEintrag")));
    }
}
