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
    public readonly TestDatabase Db = new TestDatabase();

    public void Dispose() { Db.Dispose(); }

    public void Sql(params string[] statements)
    {
        var da = new OleDbDataAccess(Db.ConnectionString);
        da.OpenConnection();
        try { foreach (var s in statements) da.ExecuteNonQuery(s); }
        finally { da.CloseConnection(); }
    }

    private static string N(decimal d) { return d.ToString(CultureInfo.InvariantCulture); }

    /// <summary>An invoice with its print header; date as M/D/YYYY.</summary>
    public void Invoice(int id, string stat, string date, decimal netto, decimal brutto, decimal open, int customer = 1, string client = "Alpha GmbH", string land = "Deutschland")
    {
        Sql(string.Format("INSERT INTO Invoices (ID, ReNr, Stat, Typ, Datum, KundeID, KundeName, GesSumNetto, GesamtBetrag, OffeneBetrag, MahnStatus) VALUES ({0}, {0}, '{1}', '0', #{2}#, {3}, '{4}', {5}, {6}, {7}, 0)",
                id, stat, date, customer, client, N(netto), N(brutto), N(open)),
            string.Format("INSERT INTO InRptHeads (REID, Betreff, Datum, MwSt, KndNr, KndLand, KndAdrr, KndPlz, KndOrt) VALUES ({0}, 'RE-{0}', #{1}#, 1, 'K{2}', '{3}', 'Weg 1', '12345', 'Stadt')",
                id, date, customer, land));
    }

    public void Line(int invoice, int product, decimal menge, decimal summe, decimal vat, string rabatt = "NULL")
    {
        Sql(string.Format("INSERT INTO InRptDetails (REID, ProdID, Menge, Rabatt, Summe, ProdMwst) VALUES ({0}, {1}, {2}, {3}, {4}, {5})", invoice, product, N(menge), rabatt, N(summe), N(vat)));
    }

    public void Payment(int invoice, string date, decimal amount, string status = "0")
    {
        Sql(string.Format("INSERT INTO Payments (REID, Datum, Betrag, Status) VALUES ({0}, #{1}#, {2}, '{3}')", invoice, date, N(amount), status));
    }

    public static Hashtable Options(params object[] keyValues)
    {
        var data = new Hashtable { { "CurrencyCode", "EUR" } };
        for (int i = 0; i < keyValues.Length; i += 2)
            data.Add(keyValues[i], keyValues[i + 1]);
        return data;
    }
}
