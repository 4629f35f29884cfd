/*
 * Builds a fresh copy of the empty database for each test and fills it through OleDbDataAccess
 * with invoices, their print headers, invoice lines and payments, so a test reads back only the
 * rows it inserted. Each insert opens its own connection and closes it in a finally block, so
 * nothing is left open when the database is disposed. Options builds the option table that report
 * pages take, and it always carries the currency code.
 */
using System;
using System.Collections;
using System.Globalization;
using WelleNex.DataAccessLayer;

// MainForm's classes keep their state in statics (OverviewInfo, PublicCode): no two tests at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A copy of the empty database with statistics rows put in through the data access layer.
/// </summary>
public sealed class ReportData : IDisposable
{
    /// <summary>
    /// Each ReportData owns its own TestDatabase and disposes it in Dispose, so every test class
    /// must dispose its instance.
    /// </summary>
    public readonly TestDatabase Db = new TestDatabase();

    public void Dispose() { Db.Dispose(); }

    /// <summary>
    /// Runs literal SQL statements in order over one connection. If one throws, the rest are
    /// skipped, but the connection is still closed.
    /// </summary>
    public void Sql(params string[] statements)
    {
        var da = new OleDbDataAccess(Db.ConnectionString);
        da.OpenConnection();
        try { foreach (var s in statements) da.ExecuteNonQuery(s); }
        finally { da.CloseConnection(); }
    }

    /// <summary>
    /// Runs one parameterised statement; values bind to the ? placeholders by position, so their
    /// order must match the column list.
    /// </summary>
    private void Row(string statement, params object[] values)
    {
        var da = new OleDbDataAccess(Db.ConnectionString);
        da.OpenConnection();
        try { da.ExecuteNonQuery(statement, values); }
        finally { da.CloseConnection(); }
    }

    /// <summary>
    /// Parses with the invariant culture, so "3/10/2024" is always March 10, even while a test has
    /// set de-DE on the thread.
    /// </summary>
    private static DateTime D(string date) { return DateTime.Parse(date, CultureInfo.InvariantCulture); }

    /// <summary>An invoice with its print header; date as M/D/YYYY.</summary>
    public void Invoice(int id, string stat, string date, decimal netto, decimal brutto, decimal open, int customer = 1, string client = "Alpha GmbH", string land = "Deutschland")
    {
        // ReNr repeats the ID, Typ is fixed to '0' and MahnStatus to 0. The header row below uses
        // the same ID as REID and "RE-" plus the ID as subject, which the report tests read back
        // as e.g. "RE-1".
        Row("INSERT INTO Invoices (ID, ReNr, Stat, Typ, Datum, KundeID, KundeName, GesSumNetto, GesamtBetrag, OffeneBetrag, MahnStatus) VALUES (?, ?, ?, '0', ?, ?, ?, ?, ?, ?, 0)",
            id, id, stat, D(date), customer, client, netto, brutto, open);
        Row("INSERT INTO InRptHeads (REID, Betreff, Datum, MwSt, KndNr, KndLand, KndAdrr, KndPlz, KndOrt) VALUES (?, ?, ?, 1, ?, ?, 'Weg 1', '12345', 'Stadt')",
            id, "RE-" + id, D(date), "K" + customer, land);
    }

    public void Line(int invoice, int product, decimal menge, decimal summe, decimal vat, decimal? rabatt = null)
    {
        // Leaving rabatt null inserts the line with no discount value.
        Row("INSERT INTO InRptDetails (REID, ProdID, Menge, Rabatt, Summe, ProdMwst) VALUES (?, ?, ?, ?, ?, ?)", invoice, product, menge, rabatt, summe, vat);
    }

    public void Payment(int invoice, string date, decimal amount, string status = "0")
    {
        // Status defaults to "0"; tests pass "2" or "3" to check which payments the figures leave
        // out.
        Row("INSERT INTO Payments (REID, Datum, Betrag, Status) VALUES (?, ?, ?, ?)", invoice, D(date), amount, status);
    }

    public static Hashtable Options(params object[] keyValues)
    {
        // CurrencyCode "EUR" is always present, so passing that key again makes Hashtable.Add
        // throw.
        var data = new Hashtable { { "CurrencyCode", "EUR" } };
        // Arguments are read as key, value pairs: ("ShowAllData", true) adds one entry, and an odd
        // count makes the last key's value index out of range.
        for (int i = 0; i < keyValues.Length; i += 2)
            data.Add(keyValues[i], keyValues[i + 1]);
        return data;
    }
}
