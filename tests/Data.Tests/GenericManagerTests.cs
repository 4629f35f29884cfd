/*
 * Checks GenericManager, the raw-SQL helper of the business layer, on a fresh test database per
 * test instance. The manager comes from DataController after InitGenericManager has been given the
 * database path. Tests seed rows either through the manager's own ExecuteDirectQuery (Sql) or
 * through a separate OleDbDataAccess connection (Row) where dates are passed as parameters. They
 * cover query results, how errors are wrapped, the counts GetTaskInfo gives for open items,
 * reminders and repeats, and how the employee and list replacements behave.
 */
using System;
using System.Data;
using WelleNex.BusinessLayer;
using WelleNex.DataAccessLayer;
using Xunit;

public class GenericManagerTests : IDisposable
{
    private readonly TestDatabase _db = new TestDatabase();
    private readonly GenericManager _man;

    public GenericManagerTests()
    {
        var controller = new DataController();
        controller.InitGenericManager(_db.MdbPath);
        _man = controller.GenericMan;
    }

    public void Dispose() { _db.Dispose(); }

    private void Sql(params string[] statements)
    {
        foreach (var s in statements) _man.ExecuteDirectQuery(s);
    }

    /// <summary>
    /// Values go in as ? parameters rather than literals, and the connection is closed in finally
    /// even when the statement fails.
    /// </summary>
    private void Row(string statement, params object[] values)
    {
        var da = new OleDbDataAccess(_db.ConnectionString);
        da.OpenConnection();
        try { da.ExecuteNonQuery(statement, values); }
        finally { da.CloseConnection(); }
    }

    [Fact]
    public void ExecuteDirectQueryReturnsTheRowsChanged()
    {
        Sql("INSERT INTO Settings ([Section],[Key],[Val]) VALUES ('VAT','Val1','19')",
            "INSERT INTO Settings ([Section],[Key],[Val]) VALUES ('VAT','Val2','7')");
        // Both VAT rows change, so the returned number is the count of affected rows.
        Assert.Equal(2, _man.ExecuteDirectQuery("UPDATE Settings SET [Val]='0' WHERE [Section]='VAT'"));
    }

    [Fact]
    public void GetSingleResultReadsOneValue()
    {
        Sql("INSERT INTO Settings ([Section],[Key],[Val]) VALUES ('Document','AktiveVorlage','/x/RptMain.lst')");
        Assert.Equal("/x/RptMain.lst", _man.GetSingleResult("select [Val] from Settings where [Section]='Document' and [Key]='AktiveVorlage'"));
    }

    [Fact]
    public void GetGenericDataReturnsTheRows()
    {
        Sql("INSERT INTO Lists ([Section],[Val]) VALUES ('CustGroup','A')", "INSERT INTO Lists ([Section],[Val]) VALUES ('CustGroup','B')");
        DataTable t = _man.GetGenericData("SELECT [Val] FROM Lists WHERE [Section]='CustGroup' ORDER BY [Val] DESC");
        Assert.Equal(new object[] { "B", "A" }, new[] { t.Rows[0][0], t.Rows[1][0] });
    }

    [Fact]
    public void AMissingTableThrows()
    {
        // DatabaseUpdater.CheckOrderTables creates the order tables when this throws
        Assert.ThrowsAny<Exception>(() => _man.GetGenericData("select TOP 1 * from DokumentBestellung"));
    }

    [Fact]
    public void AnEmptyQueryIsRefused()
    {
        // The ArgumentNullException for an empty query does not escape directly; it comes as the
        // inner exception of what the manager throws.
        var ex = Assert.ThrowsAny<Exception>(() => _man.GetSingleResult(""));
        Assert.IsType<ArgumentNullException>(ex.InnerException);
    }

    [Fact]
    public void CountsOpenInvoicesWithAHead()
    {
        // Invoice 1 is open with a head, 2 has a head but Stat '1', and 3 is open without a head,
        // so only invoice 1 counts.
        Sql("INSERT INTO Invoices (ID, Stat) VALUES (1, '0')", "INSERT INTO Invoices (ID, Stat) VALUES (2, '1')",
            "INSERT INTO Invoices (ID, Stat) VALUES (3, '0')",
            "INSERT INTO InRptHeads (REID) VALUES (1)", "INSERT INTO InRptHeads (REID) VALUES (2)");
        Assert.Equal(1, _man.GetTaskInfo()["OffenePosten"]);
    }

    [Fact]
    public void CountsDueReminders()
    {
        DateTime past = DateTime.Today.AddDays(-1);
        DateTime future = DateTime.Today.AddDays(2);
        Row("INSERT INTO Invoices (Stat, NextMahnDatum, MahnStatus) VALUES ('0', ?, 1)", past);      // due
        Row("INSERT INTO Invoices (Stat, NextMahnDatum, MahnStatus) VALUES ('0', ?, 1)", future);    // not yet
        Row("INSERT INTO Invoices (Stat, NextMahnDatum, MahnStatus) VALUES ('0', ?, -1)", past);     // no dunning
        Row("INSERT INTO Invoices (Stat, NextMahnDatum, MahnStatus) VALUES ('0', ?, 5)", past);      // last level
        Row("INSERT INTO Invoices (Stat, NextMahnDatum, MahnStatus) VALUES ('1', ?, 1)", past);      // paid
        // Of the five invoices, only the first is open, past its date and at a level other than -1
        // or 5.
        Assert.Equal(1, _man.GetTaskInfo()["Mahnungen"]);
    }

    [Fact]
    public void CountsDueRepeatsByCountOrEndDate()
    {
        DateTime past = DateTime.Today.AddDays(-1);
        DateTime future = DateTime.Today.AddDays(30);
        Row("INSERT INTO Invoices (ID, Stat, WiederholungStatus, Wiederholung) VALUES (1, '0', 1, ?)", past);
        Sql("INSERT INTO InRepetitions (REID, BisGesamt, TotWiederholung, [Max]) VALUES (1, 0, 1, 3)");            // count left
        Row("INSERT INTO Invoices (ID, Stat, WiederholungStatus, Wiederholung) VALUES (2, '0', 1, ?)", past);
        Sql("INSERT INTO InRepetitions (REID, BisGesamt, TotWiederholung, [Max]) VALUES (2, 0, 3, 3)");            // count used up
        Row("INSERT INTO Invoices (ID, Stat, WiederholungStatus, Wiederholung) VALUES (3, '1', 1, ?)", past);
        Row("INSERT INTO InRepetitions (REID, BisGesamt, DatumBis) VALUES (3, 1, ?)", future);                     // end date ahead
        Row("INSERT INTO Invoices (ID, Stat, WiederholungStatus, Wiederholung) VALUES (4, '2', 1, ?)", past);
        Row("INSERT INTO InRepetitions (REID, BisGesamt, DatumBis) VALUES (4, 1, ?)", future);                     // cancelled
        Row("INSERT INTO Invoices (ID, Stat, WiederholungStatus, Wiederholung) VALUES (5, '0', 1, ?)", future);
        Sql("INSERT INTO InRepetitions (REID, BisGesamt, TotWiederholung, [Max]) VALUES (5, 0, 0, 3)");            // not due
        // Invoices 1 (one of three repeats used, date passed) and 3 (end date ahead) count; 2 has
        // used up its three, 4 is cancelled and 5 is not yet due. Invoice 3 has Stat '1' and still
        // counts, while Stat '2' keeps invoice 4 out.
        Assert.Equal(2, _man.GetTaskInfo()["RechnungsWiederholung"]);
    }

    [Fact]
    public void ReplacesTheEmployeesSkippingEmptyNames()
    {
        Sql("INSERT INTO Employees ([Nachname]) VALUES ('Alt')");
        // The empty name is skipped, so two rows go in and the old "Alt" is gone; a name with an
        // apostrophe is stored as given.
        Assert.Equal(2, _man.InsertDirectDeployeeCollectionString(new[] { "Müller", "", "O'Neil" }));
        DataTable t = _man.GetGenericData("SELECT [Nachname] FROM Employees ORDER BY [Nachname]");
        Assert.Equal(new object[] { "Müller", "O'Neil" }, new[] { t.Rows[0][0], t.Rows[1][0] });
        Assert.Equal(2, t.Rows.Count);
    }

    [Fact]
    public void ReplacesOneListSectionOnly()
    {
        Sql("INSERT INTO Lists ([Section],[Val]) VALUES ('ProdUnit','Stk')", "INSERT INTO Lists ([Section],[Val]) VALUES ('CustGroup','Alt')");
        Assert.Equal(2, _man.InsertDirectCollectionString("CustGroup", new[] { "A", "" }));
        Assert.Equal(2, _man.GetSingleResult("SELECT COUNT(*) FROM Lists WHERE [Section]='CustGroup'"));
        // The ProdUnit row survives, so only the named section is replaced.
        Assert.Equal("Stk", _man.GetSingleResult("SELECT [Val] FROM Lists WHERE [Section]='ProdUnit'"));
    }

    [Fact]
    public void AFailedListInsertKeepsTheOldList()
    {
        Sql("INSERT INTO Lists ([Section],[Val]) VALUES ('CustGroup','Alt')");
        // A null value makes the call throw, and afterwards the section still holds its old row.
        Assert.ThrowsAny<Exception>(() => _man.InsertDirectCollectionString("CustGroup", new[] { "A", null }));
        Assert.Equal("Alt", _man.GetSingleResult("SELECT [Val] FROM Lists WHERE [Section]='CustGroup'"));
    }
}
