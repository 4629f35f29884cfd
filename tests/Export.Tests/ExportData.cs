/*
 * Builds the export database and checks Generic.GetExportData, GetVat and the status texts against
 * it. ExportDatabase fills a fresh TestDatabase through Exec, then points the static
 * Generic.ConnString at the copy and sets Generic.AllData. These statics are shared, so each test
 * works inside a using of ExportDatabase, and Dispose resets AllData. Column turns one result
 * column into a ';'-joined string, so a whole column can be compared in one assert.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using WelleNex.DataAccessLayer;
using WelleNex.KingExport;
using Xunit;

/// <summary>
/// A copy of the empty database with a few articles, customers, invoices, payments and a credit
/// note; Generic.ConnString points at it.
/// </summary>
public sealed class ExportDatabase : IDisposable
{
    public readonly TestDatabase Db = new TestDatabase();

    public ExportDatabase()
    {
        // The VAT rates 19 and 7 are stored as Val1 and Val2, which GetVat and the per-rate
        // columns read.
        Exec("INSERT INTO Settings ([Section], [Key], [Val]) VALUES ('VAT', 'Val1', ?)", "19");
        Exec("INSERT INTO Settings ([Section], [Key], [Val]) VALUES ('VAT', 'Val2', ?)", "7");
        Exec("INSERT INTO Products ([Name], Category, SalesPrice, StockTot) VALUES (?, ?, ?, ?)", "Tisch", "Möbel", 100m, 3.0);
        Exec("INSERT INTO Customers (Nummer, Firma) VALUES (?, ?)", "K1", "Muster GmbH");
        Exec("INSERT INTO Distributors (CompanyName) VALUES (?)", "Holz AG");
        // ReNr, Stat, Typ ('0' net line sums, else gross), date, line sum at rate, paid amount
        Invoice(1, "0", "0", new DateTime(2024, 2, 3), 100m, 19, 50m);
        Invoice(2, "1", "1", new DateTime(2024, 3, 5), 107m, 7, 107m);
        Invoice(3, "2", "1", new DateTime(2024, 4, 1), 119m, 19, 0m);
        Invoice(4, "0", "0", new DateTime(2024, 5, 1), 200m, 7, 0m);
        // The credit note is 50 net and 59,5 gross at 19%, giving the 9.5 VAT that the
        // Gutschriften export shows.
        Exec("INSERT INTO DokumentGutschrift (Status, Betreff, Datum, KundeID, KundenName, MwStAktiv, SummeNetto, SummeBrutto) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
             "1", "G-1", new DateTime(2024, 2, 15), 1, "Muster GmbH", 1, 50m, 59.5m);
        Exec("INSERT INTO DokumentGutschriftProdukte (GutschriftID, MwStProzent, SummeNetto, SummeBrutto) VALUES (?, ?, ?, ?)", 1, 19m, 50m, 59.5m);
        // ConnString is set after the inserts, so the export reads the filled copy.
        Generic.ConnString = Db.ConnectionString;
        Generic.AllData = true;
    }

    private void Invoice(int nr, string stat, string typ, DateTime date, decimal summe, double rate, decimal paid)
    {
        // ID and ReNr are both nr, so the other rows refer to the invoice by REID = nr.
        // OffeneBetrag is the sum less the paid amount; for invoice 1 that is 100 − 50 = 50.
        Exec("INSERT INTO Invoices (ID, ReNr, Stat, Typ, Datum, KundeID, KundeName, GesSumNetto, GesamtBetrag, OffeneBetrag, MahnStatus) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
             nr, nr, stat, typ, date, 1, "Muster GmbH", summe, summe, summe - paid, -1);
        Exec("INSERT INTO InRptHeads (REID, Betreff, Datum, KndNr, KndFirma) VALUES (?, ?, ?, ?, ?)", nr, "R-" + nr, date, "K1", "Muster GmbH");
        Exec("INSERT INTO InRptDetails (REID, Summe, ProdMwst) VALUES (?, ?, ?)", nr, summe, rate);
        // An unpaid invoice gets no Payments row, and a payment falls seven days after its invoice
        // date.
        if (paid > 0)
            Exec("INSERT INTO Payments (REID, Datum, Betrag, Status) VALUES (?, ?, ?, ?)", nr, date.AddDays(7), paid, "0");
    }

    public void Exec(string sql, params object[] values)
    {
        // Each call opens its own connection and closes it in finally, so a failing statement
        // leaves no connection open.
        var da = new OleDbDataAccess(Db.ConnectionString);
        Assert.Equal("", da.OpenConnection());
        try { da.ExecuteNonQuery(sql, values); }
        finally { da.CloseConnection(); }
    }

    /// <summary>The values of one column, numbers rounded to cents, joined by ';'.</summary>
    public static string Column(DataTable t, string column)
    {
        // DBNull becomes empty and strings pass unchanged. Numbers are rounded to two places and
        // printed with '0.##' in the invariant culture, so 9.50 prints as 9.5 and 19.00 as 19.
        return string.Join(";", t.Rows.Cast<DataRow>().Select(r =>
            r[column] is DBNull ? "" :
            r[column] is string ? (string)r[column] :
            Math.Round(Convert.ToDecimal(r[column]), 2).ToString("0.##", CultureInfo.InvariantCulture)));
    }

    public void Dispose()
    {
        // AllData goes back to true, the value the constructor set, in case a test set it to
        // false.
        Generic.AllData = true;
        Db.Dispose();
    }
}

public class ExportDataTests
{
    /// <summary>
    /// Rechnungen gives 19 for invoice 1 (19% of 100 net) and 19 for invoice 3 (gross 119 at 19%),
    /// and nothing for the two 7% invoices. Gutschriften gives 59.5 − 50 = 9.5.
    /// </summary>
    [Theory]
    [InlineData("Artikel", "ID,Name,Category", "Name", "Tisch")]
    [InlineData("Kunden", "ID,Nummer,Firma", "Firma", "Muster GmbH")]
    [InlineData("Lieferanten", "ID,CompanyName", "CompanyName", "Holz AG")]
    [InlineData("Eingänge", "EingangsDatum,Betreff,RechnungsDatum,Kunde,KundeNr,Netto,MwSt,Gesamt,Eingang,Bemerkungen", "Eingang", "50;107")]
    // open invoices newest first; no payment gives 0
    [InlineData("Offene Posten", "MahnStatus,ID,Betreff,Datum,Fälligkeitsdatum,KundeName,KundeNr,GesSumNetto,TotMwst,GesamtBetrag,Eingang,OffeneBetrag,Stat,19% MwSt,7% MwSt", "Eingang", "0;50")]
    // VAT of net lines is added, of gross lines extracted (119 at 19 % holds 19)
    [InlineData("Rechnungen", "Status,Betreff,Datum,KundeNummer,KundeName,KundeAdresse,Netto,KndPlz,KndOrt,KndLand,UID,19% MwSt,7% MwSt,Brutto,Leistungszeitraum", "19% MwSt", "19;;19;")]
    [InlineData("Gutschriften", "Status,Betreff,Datum,Leistungszeitraum,KundeNummer,KundenName,Kontaktperson,KundeAdresse,Plz,Ort,Land,UID,Bearbeiter,LieferAdresse,Netto,19% MwSt,7% MwSt,Brutto,ExtraText", "19% MwSt", "9.5")]
    public void GetExportData_ReturnsColumnsAndRows(string exportType, string columns, string column, string values)
    {
        using (new ExportDatabase())
        {
            DataTable t = Generic.GetExportData(exportType, null, null);
            string[] expected = columns.Split(',');
            // Take compares only the leading columns, so the export may append more.
            Assert.Equal(expected, t.Columns.Cast<DataColumn>().Take(expected.Length).Select(c => c.ColumnName));
            Assert.Equal(values, ExportDatabase.Column(t, column));
        }
    }

    [Fact]
    public void GetExportData_DateRange_FiltersByInvoiceOrPaymentDate()
    {
        using (new ExportDatabase())
        {
            // With AllData false, the two date strings limit the rows.
            Generic.AllData = false;
            Assert.Equal("R-2;R-3", ExportDatabase.Column(Generic.GetExportData("Rechnungen", "2024-03-01", "2024-04-30"), "Betreff"));
            // payment of R-1 on 10 Feb, of R-2 on 12 Mar
            Assert.Equal("R-2", ExportDatabase.Column(Generic.GetExportData("Eingänge", "2024-03-01", "2024-03-31"), "Betreff"));
            // The credit note's date lies outside March, so no rows come back.
            Assert.Equal(0, Generic.GetExportData("Gutschriften", "2024-03-01", "2024-03-31").Rows.Count);
            // a date that does not parse: no filter
            Assert.Equal("G-1", ExportDatabase.Column(Generic.GetExportData("Gutschriften", "x", "y"), "Betreff"));
        }
    }

    [Fact]
    public void GetVat_ReturnsBothRates()
    {
        // The rates come back as strings, in key order.
        using (new ExportDatabase())
            Assert.Equal(new[] { "19", "7" }, Generic.GetVat());
    }

    [Fact]
    public void GetExportData_EqualRates_OneVatColumn()
    {
        using (var db = new ExportDatabase())
        {
            // With both rates at 19, Offene Posten ends with a single VAT column.
            db.Exec("UPDATE Settings SET [Val] = ? WHERE [Section] = 'VAT' AND [Key] = 'Val2'", "19");
            var columns = Generic.GetExportData("Offene Posten", null, null).Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            Assert.Equal(new[] { "Stat", "19% MwSt" }, columns.Skip(columns.Count - 2));
        }
    }

    [Fact]
    public void GetExportData_StatusTexts()
    {
        using (new ExportDatabase())
        {
            // Stat '0' prints as offen, '1' as bezahlt and '2' as storniert, for invoices 1 to 4
            // in order.
            Assert.Equal("offen;bezahlt;storniert;offen", ExportDatabase.Column(Generic.GetExportData("Rechnungen", null, null), "Status"));
            Assert.Equal("offen", ExportDatabase.Column(Generic.GetExportData("Gutschriften", null, null), "Status"));
        }
    }
}
