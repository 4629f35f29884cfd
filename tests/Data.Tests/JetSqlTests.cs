/*
 * Each test gets a fresh database and one connection, opened in the constructor and closed in
 * Dispose before the database goes away.
 */
using System;
using System.Data;
using WelleNex.DataAccessLayer;
using Xunit;

/// <summary>
/// The Jet SQL the project's statements rely on, run through OleDbDataAccess.
/// </summary>
public class JetSqlTests : IDisposable
{
    private readonly TestDatabase _db = new TestDatabase();
    private readonly OleDbDataAccess _da;

    public JetSqlTests()
    {
        _da = new OleDbDataAccess(_db.ConnectionString);
        _da.OpenConnection();
    }

    public void Dispose()
    {
        _da.CloseConnection();
        _db.Dispose();
    }

    [Fact]
    public void DateLiteralsAreMonthFirstAndYearMonthReadThem()
    {
        // #3/7/2021# is read as 7 March, not 3 July, which the MIN check below confirms.
        _da.ExecuteNonQuery("INSERT INTO Invoices (Stat, Datum) VALUES ('0', #3/7/2021#)");
        _da.ExecuteNonQuery("INSERT INTO Invoices (Stat, Datum) VALUES ('0', #03/31/2021 14:05:00#)");
        // Both rows fall in March 2021: 31 March 14:05 lies before the upper bound of 1 April, so
        // there is one group with a count of 2.
        DataTable t = _da.GetDataTable("SELECT YEAR(Datum) AS [Year], MONTH(Datum) AS [Month], COUNT(*) AS n FROM Invoices " +
                                       "WHERE Datum BETWEEN #3/1/2021# AND #4/1/2021# GROUP BY YEAR(Datum), MONTH(Datum)");
        Assert.Equal(1, t.Rows.Count);
        Assert.Equal(new object[] { 2021, 3, 2 }, new[] { t.Rows[0]["Year"], t.Rows[0]["Month"], t.Rows[0]["n"] });
        Assert.Equal(new DateTime(2021, 3, 7), _da.GetSingleResult("SELECT MIN(Datum) FROM Invoices"));
    }

    [Fact]
    public void IifChoosesByCondition()
    {
        _da.ExecuteNonQuery("INSERT INTO Invoices (Stat, GesamtBetrag) VALUES ('0', 100)");
        _da.ExecuteNonQuery("INSERT INTO Invoices (Stat, GesamtBetrag) VALUES ('2', 50)");
        // The Stat '2' row adds 0, so the sum is the 100 from the other row.
        Assert.Equal(100m, Convert.ToDecimal(_da.GetSingleResult("SELECT SUM(IIF(Stat='2', 0, IIF(true, GesamtBetrag, NULL))) FROM Invoices")));
    }

    [Fact]
    public void QuestionMarksTakeTheValuesInOrder()
    {
        _da.ExecuteNonQuery("INSERT INTO Lists ([Section], [Val]) VALUES (?, ?)", "CustomerGroup", "O'Brien & Söhne");
        Assert.Equal("O'Brien & Söhne", _da.GetSingleResult("SELECT [Val] FROM Lists WHERE [Section] = ?", "CustomerGroup"));
        // Passing fewer values than there are question marks fails.
        Assert.ThrowsAny<Exception>(() => _da.GetSingleResult("SELECT [Val] FROM Lists WHERE [Section] = ? AND [Val] = ?", "CustomerGroup"));
    }

    [Fact]
    public void SlashDividesAsReal()
    {
        // 7/100 gives 0.07 rather than an integer 0, so the result is 1.07, compared to 10 decimal
        // places.
        Assert.Equal(1.07, Convert.ToDouble(_da.GetSingleResult("SELECT (7/100)+1")), 10);
    }

    [Fact]
    public void JetDdlTypesDefaultsAndBooleans()
    {
        _da.ExecuteNonQuery("CREATE TABLE Wareneingang (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, Bestellung_ID long, " +
                            "Datum DATETIME NOT NULL DEFAULT NOW(), [Kommentar] text(255), Notiz memo, Menge decimal(9,4), " +
                            "Preis CURRENCY, Faktor DOUBLE, [Cleared] YESNO, Aktiv BIT DEFAULT TRUE, Stufe smallint DEFAULT 0)");
        int id = _da.InsertDataAndGetIdentity("INSERT INTO Wareneingang (Bestellung_ID, [Kommentar], Menge, [Cleared]) VALUES (4, 'Lieferung', 2.5, True)");
        // Datum, Aktiv and Stufe are not in the insert, so matching Aktiv=True and the checks
        // below show that the defaults NOW(), TRUE and 0 were applied.
        DataTable t = _da.GetDataTable("SELECT * FROM Wareneingang WHERE ID=? AND [Cleared]=True AND Aktiv=True", id);
        Assert.Equal(1, t.Rows.Count);
        Assert.IsType<DateTime>(t.Rows[0]["Datum"]);
        Assert.Equal(2.5m, Convert.ToDecimal(t.Rows[0]["Menge"]));
        // A YESNO column reads back as a .NET bool.
        Assert.Equal(true, t.Rows[0]["Cleared"]);
        Assert.Equal(0, Convert.ToInt32(t.Rows[0]["Stufe"]));
    }
}
