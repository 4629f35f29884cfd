/*
 * Builds report pages the way the main window does. A PageManager whose DataSource is the .mdb
 * path turns a report type name and an option Hashtable into a BusinessPage; its Fields table
 * holds the rows and its Properties hold named text values. The constructor switches the thread
 * culture to de-DE and Dispose restores it, because dates, amounts and month names are checked in
 * German format. Helper methods insert a shared set of open items or products, so several tests
 * check different filters on the same rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using WelleNex.BrinoLix.BusinessLayer;
using Xunit;

/// <summary>
/// The report pages as MainForm.ExecuteAction builds them: PageManager with the database path.
/// </summary>
public class ReportPagesTests : IDisposable
{
    private readonly ReportData _data = new ReportData();
    /// <summary>
    /// Captured before the constructor changes the culture, so Dispose can restore the runner's own
    /// culture.
    /// </summary>
    private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;

    public ReportPagesTests()
    {
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
    }

    public void Dispose()
    {
        Thread.CurrentThread.CurrentCulture = _culture;
        _data.Dispose();
    }

    private BusinessPage Page(string type, Hashtable data)
    {
        // DataSource must be set before CreateBusinessPage reads from the database.
        PageMaker pageMaker = new PageManager();
        pageMaker.DataSource = _data.Db.MdbPath;
        return pageMaker.CreateBusinessPage(type, data);
    }

    private static object[] Row(DataTable t, int i) { return t.Rows[i].ItemArray; }

    /// <summary>
    /// Single throws if the property is missing or appears twice, so every check also proves there
    /// is exactly one.
    /// </summary>
    private static string Prop(BusinessPage page, string name) { return page.Properties.Single(p => p.Name == name).Value; }

    /// <summary>
    /// The rates 19 and 7 match the VAT of the lines the tests insert, whose amounts are expected
    /// in separate columns.
    /// </summary>
    private Hashtable InvoiceOptions()
    {
        // The ribbon range March 2024: both dates are the first of their month
        return ReportData.Options("FromDate", new DateTime(2024, 3, 1), "ToDate", new DateTime(2024, 3, 1), "Vat1", 19f, "Vat2", 7f);
    }

    [Fact]
    public void OutgoingInvoicesListTheMonthWithVatPerRateAndPayments()
    {
        _data.Invoice(1, "1", "3/10/2024", 200, 226, 0);
        _data.Line(1, 0, 1, 100, 19);
        _data.Line(1, 0, 1, 100, 7);
        _data.Payment(1, "3/25/2024", 1125.5m);
        _data.Payment(1, "3/20/2024", 100.5m);
        _data.Payment(1, "3/26/2024", 999, "3");
        // Invoice 2 is dated April, outside the March range, so only one row is expected.
        _data.Invoice(2, "0", "4/1/2024", 100, 119, 119);

        BusinessPage page = Page("Ausgangsrechnungen", InvoiceOptions());

        Assert.Equal(1, page.Fields.Rows.Count);
        object[] r = Row(page.Fields, 0);
        Assert.Equal(19, r.Length);
        Assert.Equal("RE-1", r[0]);
        Assert.Equal(new DateTime(2024, 3, 10), r[1]);
        // VAT per rate: 19 percent of the first 100 line is 19 and 7 percent of the second is 7;
        // column 7 holds the gross 226.
        Assert.Equal(new[] { 19m, 7m, 226m }, new[] { r[5], r[6], r[7] }.Select(Convert.ToDecimal));
        // Payment dates are joined with newlines in date order (the 20th before the 25th), and the
        // status "3" payment of 999 is not listed.
        Assert.Equal("20.03.2024" + Environment.NewLine + "25.03.2024", r[17]);
        // Amounts use de-DE grouping and two decimals, so 1125.5 becomes "1.125,50".
        Assert.Equal("100,50" + Environment.NewLine + "1.125,50", r[18]);
        Assert.Equal("März 2024", Prop(page, "PeriodOfTime"));
    }

    [Fact]
    public void CancelledInvoicesAreSummedApartAndLeftOutOfTheCountrySums()
    {
        _data.Invoice(1, "1", "3/10/2024", 100, 119, 0);
        _data.Line(1, 0, 1, 100, 19);
        // A cancelled (Stat "2") Austrian invoice whose only line is 7 percent, so 14 VAT on 200.
        _data.Invoice(2, "2", "3/31/2024", 200, 214, 214, 2, "Beta AG", "Österreich");
        _data.Line(2, 0, 1, 200, 7);

        BusinessPage page = Page("Ausgangsrechnungen", InvoiceOptions());

        Assert.Equal(2, page.Fields.Rows.Count);
        // Cancelled sums: VAT1 is 0 because the cancelled invoice has only a 7 percent line, VAT2
        // 14, net 200 and gross 214.
        Assert.Equal(new[] { "0", "14", "200", "214" },
            new[] { "StornoAmountVAT1", "StornoAmountVAT2", "StornoAmountNett", "StornoAmountGross" }.Select(n => Prop(page, n)));
        // Only the invoice that is not cancelled enters the country lists, and each list starts
        // with a newline.
        Assert.Equal(Environment.NewLine + "Deutschland", Prop(page, "Land"));
        Assert.Equal(Environment.NewLine + "119,00", Prop(page, "SummeProLand"));
    }

    [Fact]
    public void CancelledAndCountrySumsOverAMillionKeepTheirCents()
    {
        _data.Invoice(1, "1", "3/10/2024", 1037452.01m, 1234567.89m, 0);
        _data.Invoice(2, "2", "3/11/2024", 1234567.89m, 1469135.79m, 0);

        BusinessPage page = Page("Ausgangsrechnungen", InvoiceOptions());

        // Cancelled sums keep their cents with a decimal comma and no thousands grouping.
        Assert.Equal(new[] { "1234567,89", "1469135,79" }, new[] { Prop(page, "StornoAmountNett"), Prop(page, "StornoAmountGross") });
        // The country sum of the invoice that is not cancelled is grouped in de-DE style:
        // "1.234.567,89".
        Assert.Equal(Environment.NewLine + "1.234.567,89", Prop(page, "SummeProLand"));
    }

    private void OpenItems()
    {
        // Invoices 1, 2 and 4 are open (Stat "0") and invoice 3 is settled; invoice 4 is dated
        // May.
        _data.Invoice(1, "0", "2/10/2024", 100, 119, 19, 1, "Alpha GmbH");
        _data.Payment(1, "2/20/2024", 100);
        _data.Invoice(2, "0", "3/5/2024", 50, 50, 50, 2, "Beta AG");
        _data.Invoice(3, "1", "3/6/2024", 10, 10, 0, 1, "Alpha GmbH");
        _data.Invoice(4, "0", "5/1/2024", 20, 20, 20, 1, "Alpha GmbH");
    }

    [Fact]
    public void OpenItemsListTheOpenInvoicesNewestFirst()
    {
        OpenItems();

        BusinessPage page = Page("OffenePosten", ReportData.Options("ShowAllData", true));

        // Newest first: May 1, March 5, February 10. The settled invoice 3 is not listed.
        Assert.Equal(new object[] { "RE-4", "RE-2", "RE-1" }, page.Fields.AsEnumerable().Select(r => r[0]));
        object[] r1 = Row(page.Fields, 2);
        Assert.Equal(new object[] { "RE-1", new DateTime(2024, 2, 10), "Alpha GmbH", 0 }, r1.Take(4));
        // Gross 119, paid 100, open 19.
        Assert.Equal(new[] { 119m, 100m, 19m }, r1.Skip(4).Select(Convert.ToDecimal));
        Assert.Equal("Alle Daten", Prop(page, "PeriodOfTime"));
    }

    [Fact]
    public void OpenItemsOfOneCustomerInADateRange()
    {
        OpenItems();

        // FromDate carries 15:30, yet invoice 1 of February 10 is still included; the period text
        // shows dates only.
        BusinessPage page = Page("OffenePosten", ReportData.Options("ShowAllData", false,
            "FromDate", new DateTime(2024, 2, 10, 15, 30, 0), "ToDate", new DateTime(2024, 3, 31), "CustomerID", "1"));

        // For customer 1 between February 10 and March 31, only invoice 1 is open: invoice 3 is
        // settled and invoice 4 falls in May.
        Assert.Equal(new object[] { "RE-1" }, page.Fields.AsEnumerable().Select(r => r[0]));
        Assert.Equal("10.02.2024 - 31.03.2024", Prop(page, "PeriodOfTime"));
    }

    private void Products()
    {
        // Two screws in Kleinteile and a drill in Werkzeug. Invoice 3 below is cancelled and
        // invoice 1 has a line with a discount of 10.
        _data.Sql("INSERT INTO Products (ID, [Name], Category) VALUES (1, 'Schraube M4', 'Kleinteile')",
            "INSERT INTO Products (ID, [Name], Category) VALUES (2, 'Schraube M5', 'Kleinteile')",
            "INSERT INTO Products (ID, [Name], Category) VALUES (3, 'Bohrer', 'Werkzeug')");
        _data.Invoice(1, "1", "1/15/2024", 140, 140, 0);
        _data.Line(1, 1, 10, 90, 19, 10);
        _data.Line(1, 3, 1, 50, 19);
        _data.Invoice(2, "0", "2/10/2024", 70, 70, 70);
        _data.Line(2, 1, 5, 50, 19);
        _data.Line(2, 2, 2, 20, 19);
        _data.Invoice(3, "2", "2/11/2024", 1000, 1000, 1000);
        _data.Line(3, 1, 100, 1000, 19);
    }

    private Hashtable ProductOptions(string name, bool keepTogether, bool discount)
    {
        // Both dates are today and ShowAllData is true, so the results below span January and
        // February regardless of the dates.
        return ReportData.Options("ProductName", name, "FromDate", DateTime.Today, "ToDate", DateTime.Today,
            "KeepTogether", keepTogether, "ShowDiscount", discount, "ShowAllData", true);
    }

    private static object[][] Rows(BusinessPage page)
    {
        return page.Fields.AsEnumerable().Select(r => r.ItemArray).ToArray();
    }

    [Fact]
    public void ArticleSalesPerMonthWithoutCancelledInvoices()
    {
        Products();

        BusinessPage page = Page("Artikel", ProductOptions("Schraube M4", false, false));

        // Per month: January 10 units for 90, February 5 units for 50. The 100 units on cancelled
        // invoice 3 are left out.
        Assert.Equal(new[]
        {
            new object[] { "Schraube M4", 90m, 10m, "Januar 2024" },
            new object[] { "Schraube M4", 50m, 5m, "Februar 2024" }
        }, Rows(page));
    }

    [Fact]
    public void ArticleSalesKeptTogetherForAllMatchingArticles()
    {
        Products();

        BusinessPage page = Page("Artikel", ProductOptions("Schraube", true, false));

        // KeepTogether with a partial name sums each matching article over all months: M4 is 90 +
        // 50 = 140 and 10 + 5 = 15 units, M5 is 20 and 2 units.
        Assert.Equal(new[]
        {
            new object[] { "Schraube M4", 140m, 15m, "Alle Daten" },
            new object[] { "Schraube M5", 20m, 2m, "Alle Daten" }
        }, Rows(page));
    }

    [Fact]
    public void DiscountViewSplitsByPercentWithTheValueTakenOff()
    {
        Products();

        BusinessPage page = Page("Artikel", ProductOptions("Schraube M4", false, true));

        // One row per discount percent, ordered 0 before 10.
        Assert.Equal(new[]
        {
            new object[] { "Schraube M4", 5m, 50m, 0m, 0m },
            new object[] { "Schraube M4", 10m, 90m, 10m, 10m }
        }, Rows(page));
    }

    [Fact]
    public void ArticleGroupSalesOfOneGroupInADateRange()
    {
        Products();

        BusinessPage page = Page("ArtikelGruppe", ReportData.Options("ProductGroupName", "Kleinteile",
            "FromDate", new DateTime(2024, 2, 1), "ToDate", new DateTime(2024, 2, 29), "ShowAllData", false));

        // February only, so just invoice 2's lines; the columns are group, article, quantity, sum
        // and the period text.
        Assert.Equal(new[]
        {
            new object[] { "Kleinteile", "Schraube M4", 5m, 50m, "01.02.2024 - 29.02.2024" },
            new object[] { "Kleinteile", "Schraube M5", 2m, 20m, "01.02.2024 - 29.02.2024" }
        }, Rows(page));
    }

    [Fact]
    public void AllGroupsForAnEmptyGroupName()
    {
        Products();

        BusinessPage page = Page("ArtikelGruppe", ReportData.Options("ProductGroupName", "",
            "FromDate", DateTime.Today, "ToDate", DateTime.Today, "ShowAllData", true));

        // An empty group name lists every group, ordered by group and then by article.
        Assert.Equal(new object[] { "Kleinteile/Schraube M4", "Kleinteile/Schraube M5", "Werkzeug/Bohrer" },
            page.Fields.AsEnumerable().Select(r => r[0] + "/" + r[1]));
    }
}
