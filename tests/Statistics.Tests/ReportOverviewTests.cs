/*
 * Tests the dashboard figures that OverviewInfo computes for BusinessOverview. OverviewInfo reads
 * from a static connection string, so the constructor points it at this test's database before any
 * call, and tests must not run in parallel. A type name picks the measure: sales, payments, open
 * items or cancelled invoices per month. The other tests cover one month across several years with
 * its percentage change, and the year totals.
 */
using System;
using System.Collections;
using WelleNex.BrinoLix.BusinessLayer;
using Xunit;

/// <summary>
/// The dashboard figures of BusinessOverview through OverviewInfo, on the database MainForm sets.
/// </summary>
public class ReportOverviewTests : IDisposable
{
    private readonly ReportData _data = new ReportData();

    public ReportOverviewTests()
    {
        // The field is static, so it must be set again for every test; otherwise it still points
        // at a disposed database.
        OverviewInfo.ConnString = _data.Db.ConnectionString;
    }

    public void Dispose() { _data.Dispose(); }

    [Fact]
    public void LastFiveMonthsPerMeasureKeyedByYearAndMonth()
    {
        _data.Invoice(1, "1", "1/5/2024", 100, 100, 0);
        _data.Invoice(2, "0", "1/31/2024", 50, 50, 30);
        _data.Invoice(3, "2", "3/3/2024", 999, 999, 999);
        _data.Invoice(4, "0", "6/1/2024", 7, 7, 7);
        _data.Payment(1, "2/2/2024", 100);
        _data.Payment(2, "2/3/2024", 20);
        // Keys are the year followed by an unpadded month, so January 2024 is "20241".
        string[] keys = { "20241", "20242", "20243", "20244", "20245" };

        Func<string, float[]> months = type =>
        {
            Hashtable h = OverviewInfo.GetPreviousMonths(type, "1/1/2024", "5/31/2024", keys);
            return Array.ConvertAll(keys, k => Convert.ToSingle(h[k]));
        };

        // Sales add the netto of invoices 1 and 2 in January (100 + 50 = 150). Invoice 3, with
        // Stat "2", shows up only under "ST".
        Assert.Equal(new[] { 150f, 0, 0, 0, 0 }, months("Umsatz"));
        // Payments count by their own date, not the invoice date: 100 + 20 in February.
        Assert.Equal(new[] { 0, 120f, 0, 0, 0 }, months("Eingang"));
        // Open items add OffeneBetrag of Stat "0" invoices inside the range, so only invoice 2
        // (30) counts; invoice 4 is dated June, after the range.
        Assert.Equal(new[] { 30f, 0, 0, 0, 0 }, months("OP"));
        Assert.Equal(new[] { 0, 0, 999f, 0, 0 }, months("ST"));
    }

    [Fact]
    public void SameMonthOverTheYearsWithPercentChange()
    {
        _data.Invoice(1, "1", "3/10/2022", 100, 100, 0);
        _data.Invoice(2, "1", "3/11/2023", 150, 150, 0);
        _data.Invoice(3, "1", "4/12/2024", 500, 500, 0);

        // Sales of March in each year from 2021 to 2024; the April 2024 invoice does not count, so
        // 2024 is 0.
        Hashtable sales = OverviewInfo.GetYearMonthSales(2021, 2024, 3);
        Assert.Equal(new[] { 0f, 100f, 150f, 0f }, Array.ConvertAll(new[] { 2021, 2022, 2023, 2024 }, y => Convert.ToSingle(sales[y])));

        Hashtable compared = OverviewInfo.GetYearMonthSalesCompared(sales, 2021, 2024);
        // A later year with no sales: -100 without dividing; a rise from an earlier year with none
        // is the quotient itself
        Assert.Equal(new[] { float.PositiveInfinity, 50f, -100f }, Array.ConvertAll(new[] { 2022, 2023, 2024 }, y => (float)compared[y]));
    }

    [Fact]
    public void YearTotalsForTheForecast()
    {
        _data.Invoice(1, "1", "1/5/2024", 100, 100, 0);
        _data.Invoice(2, "2", "2/5/2024", 40, 40, 40);
        _data.Invoice(3, "1", "12/5/2023", 30, 30, 0);
        _data.Payment(1, "2/2/2024", 60);
        _data.Payment(1, "2/3/2024", 5, "2");
        _data.Payment(1, "2/4/2024", 7, "3");

        // Invoice 2, with Stat "2", is not counted in 2024, which leaves 100; 2022 has no invoices
        // and gives 0.
        Assert.Equal(new[] { 100f, 30f, 0f }, new[] { OverviewInfo.GetYearTotalSales(2024), OverviewInfo.GetYearTotalSales(2023), OverviewInfo.GetYearTotalSales(2022) });
        // Only the status "0" payment of 60 counts; the payments with status "2" (5) and "3" (7)
        // are left out.
        Assert.Equal(60f, OverviewInfo.GetYearTotalPayments(2024));
    }
}
