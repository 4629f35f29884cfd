/*
 * Drives the statistics window's logic. Generic fills static Sales and Payments lists and sums for
 * a PeriodInfo, BusinessOverview computes the forecast labels from OverviewInfo, and PublicCode
 * checks the database folder. Because Generic, OverviewInfo and PublicCode.MainInfo are static,
 * the constructor points them at this test's database, and tests that change
 * AppInfo.WELLENEX_APP_PATH restore it in finally. Some tests create MainForm and reach its
 * private methods and fields by reflection, so renaming those members breaks the tests only at run
 * time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelleNex.BrinoLix;
using WelleNex.BrinoLix.BusinessLayer;
using Xunit;

/// <summary>
/// The statistics window's jobs through the classes MainForm calls: the left grid (Generic), the
/// dashboard forecast (BusinessOverview over OverviewInfo) and the start-up checks (PublicCode).
/// </summary>
public class StatisticsWindowTests : IDisposable
{
    private readonly ReportData _data = new ReportData();

    public StatisticsWindowTests()
    {
        // MainInfo takes the folder that holds the database, not the file path.
        PublicCode.MainInfo.WelleNexDatabasePath = Path.GetDirectoryName(_data.Db.MdbPath);
        OverviewInfo.ConnString = _data.Db.ConnectionString;
    }

    public void Dispose() { _data.Dispose(); }

    private static PeriodInfo Period(int fromMonth, int fromYear, int toMonth, int toYear, char period)
    {
        // Both dates are the first of their month; the period character picks the bucket, used
        // below as 'd', 'w', 'm' or 'y'.
        return new PeriodInfo(fromMonth, fromYear, toMonth, toYear, period, new DateTime(fromYear, fromMonth, 1), new DateTime(toYear, toMonth, 1));
    }

    private static string[] Days(params int[] days)
    {
        // Formatted with the current culture's short date, the same form PeriodDay holds.
        return days.Select(d => new DateTime(2024, 3, d).ToShortDateString()).ToArray();
    }

    [Fact]
    public void GridOfTheMonthByDayWithSums()
    {
        _data.Invoice(1, "1", "3/5/2024", 100, 120, 0);
        _data.Invoice(2, "0", "3/5/2024", 50, 60, 60);
        _data.Invoice(3, "2", "3/6/2024", 500, 600, 600);
        _data.Invoice(4, "1", "4/1/2024", 10, 12, 0);
        _data.Payment(1, "3/20/2024", 120);
        _data.Payment(2, "3/21/2024", 30, "2");

        Generic.GetBusinessData("Umsatz", Period(3, 2024, 3, 2024, 'd'), false);
        Generic.GetBusinessData("Eingang", Period(3, 2024, 3, 2024, 'd'), false);

        // Day buckets for March give 31 entries, including the zeros.
        Assert.Equal(31, Generic.Sales.Count);
        Assert.Equal(Days(5), Generic.Sales.Where(s => s.SalesValue != 0).Select(s => s.PeriodDay));
        // Index 4 is March 5: gross 120 + 60 = 180 from invoices 1 and 2. Cancelled invoice 3 and
        // the April invoice are not counted.
        Assert.Equal(180f, Generic.Sales[4].SalesValue);
        // Index 19 is March 20; the status "2" payment on the 21st is left out of the sum.
        Assert.Equal(120f, Generic.Payments[19].SalesValue);
        Assert.Equal(new[] { 180m, 120m }, new[] { Generic.SumSales, Generic.SumPayments });
    }

    [Fact]
    public void PeriodsByWeekMonthAndYear()
    {
        _data.Invoice(1, "1", "12/30/2024", 100, 100, 0);
        _data.Invoice(2, "1", "1/2/2025", 50, 50, 0);
        _data.Invoice(3, "1", "1/6/2025", 20, 20, 0);
        _data.Invoice(4, "1", "2/28/2025", 7, 7, 0);

        Generic.GetBusinessData("Umsatz", Period(12, 2024, 1, 2025, 'w'), false);
        // Weeks from Monday: 1 Dec 2024 (a Sunday) is in week 48, 30 Dec 2024 to 5 Jan 2025 is week 1 of 2025
        Assert.Equal(new[] { "KW 48/2024", "KW 49/2024", "KW 50/2024", "KW 51/2024", "KW 52/2024", "KW 1/2025", "KW 2/2025", "KW 3/2025", "KW 4/2025", "KW 5/2025" },
            Generic.Sales.Select(s => s.PeriodDay));
        // Skipping 5 lands on KW 1/2025, which holds 30 Dec 2024 and 2 Jan 2025 (100 + 50 = 150);
        // KW 2 holds the 20 of 6 January.
        Assert.Equal(new[] { 150f, 20f }, Generic.Sales.Skip(5).Take(2).Select(s => s.SalesValue));

        Generic.GetBusinessData("Umsatz", Period(12, 2024, 2, 2025, 'm'), false);
        // Month labels come from GetMonthName, so the check holds in any culture.
        Assert.Equal(new[] { Generic.GetMonthName(12) + " 2024", Generic.GetMonthName(1) + " 2025", Generic.GetMonthName(2) + " 2025" }, Generic.Sales.Select(s => s.PeriodDay));
        // January 2025 is 50 + 20 = 70.
        Assert.Equal(new[] { 100f, 70f, 7f }, Generic.Sales.Select(s => s.SalesValue));

        Generic.GetBusinessData("Umsatz", Period(12, 2024, 2, 2025, 'y'), false);
        Assert.Equal(new[] { "2024", "2025" }, Generic.Sales.Select(s => s.PeriodDay));
        // Year buckets sum to 100 + 50 + 20 + 7 = 177.
        Assert.Equal(177m, Generic.SumSales);
    }

    [Fact]
    public void PaymentsAreListedForTheSamePeriodsAsSales()
    {
        _data.Invoice(1, "1", "1/10/2024", 100, 100, 0);
        _data.Payment(1, "3/2/2024", 100);

        Generic.GetBusinessData("Umsatz", Period(1, 2024, 3, 2024, 'm'), false);
        Generic.GetBusinessData("Eingang", Period(1, 2024, 3, 2024, 'm'), false);

        // Payments get the same buckets as sales, even where one list holds only zeros.
        Assert.Equal(Generic.Sales.Select(s => s.PeriodDay), Generic.Payments.Select(p => p.PeriodDay));
        Assert.Equal(new[] { 100f, 0, 0 }, Generic.Sales.Select(s => s.SalesValue));
        Assert.Equal(new[] { 0, 0, 100f }, Generic.Payments.Select(p => p.SalesValue));
    }

    [Fact]
    public void ForecastOfMonthAndYear()
    {
        DateTime today = DateTime.Today;
        DateTime thisMonth = new DateTime(today.Year, today.Month, 1);
        DateTime lastMonth = thisMonth.AddMonths(-1);
        // Writes the M/D/YYYY form that ReportData.Invoice parses.
        Func<DateTime, string> jet = d => string.Format("{0}/{1}/{2}", d.Month, d.Day, d.Year);
        _data.Invoice(1, "1", jet(thisMonth), 300, 300, 0);
        _data.Invoice(2, "1", jet(lastMonth), 200, 200, 0);

        var overview = new BusinessOverview(true);
        Func<string, string> label = name => overview.Controls.Find(name, true)[0].Text;

        // The month forecast scales sales so far to 30 days: 300 on day 10 gives 900.
        float month = 300f / today.Day * 30;
        // The year forecast scales to 365 days. Last month's 200 counts only when it lies in the
        // current year, so in January only the 300 remains.
        float year = (lastMonth.Year == today.Year ? 500f : 300f) / today.DayOfYear * 365;
        Assert.Equal(string.Format("{0:n2}", month), label("lblFSMonthValue"));
        // The percentage compares with last month's 200: a forecast of 900 gives 350.00%.
        Assert.Equal(string.Format("{0:n2}%", (month / 200 - 1) * 100), label("lblFSMonthPer"));
        Assert.Equal(string.Format("{0:n2}", year), label("lblFSYearValue"));
        // No payments: no forecast, so no percentage
        Assert.Equal("k.A. %", label("lblFPMonthPer"));
    }

    [Fact]
    public void MissingDatabaseIsReported()
    {
        string appPath = AppInfo.WELLENEX_APP_PATH;
        try
        {
            // A new MainInfo, so the flag checked below comes only from CheckDatabases.
            PublicCode.MainInfo = new ApplicationMainInfo(false);
            AppInfo.WELLENEX_APP_PATH = _data.Db.Folder;
            PublicCode.CheckDatabases();
            Assert.True(PublicCode.MainInfo.WelleNexDatabaseExist);

            // With the file gone, the second check must clear the flag and write the message to
            // the log file in the application folder.
            File.Delete(_data.Db.MdbPath);
            PublicCode.CheckDatabases();
            Assert.False(PublicCode.MainInfo.WelleNexDatabaseExist);
            Assert.Contains("WelleNex-Datenbank nicht gefunden.", File.ReadAllText(Path.Combine(_data.Db.Folder, AppInfo.APPLICATION_FOLDER, AppInfo.APPLICATION_LOG_FILE)));
        }
        finally
        {
            // The static path is restored even when an assertion fails, so later tests see the old
            // folder.
            AppInfo.WELLENEX_APP_PATH = appPath;
        }
    }

    private static object Call(MainForm form, string method, params object[] args)
    {
        // If the name is not found, GetMethod returns null and Invoke throws; an exception inside
        // the method arrives wrapped in TargetInvocationException.
        return typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    private static T Field<T>(MainForm form, string name)
    {
        return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    [Fact]
    public void GridKeepsOneRowPerPeriodWhenRebuiltWithoutFreshData()
    {
        _data.Invoice(1, "1", "3/5/2024", 100, 120, 0);
        using (var form = new MainForm())
        {
            // The combined sales and payment report rebuilds the grid from the data just fetched
            Call(form, "UpdateMainInfoTable", true, Period(3, 2024, 3, 2024, 'd'));
            // The second call rebuilds the grid without fresh data and must still give 31 rows,
            // one per day, not a doubled set.
            Call(form, "UpdateMainInfoTable", false, Period(3, 2024, 3, 2024, 'd'));
            Assert.Equal(31, Field<DataGridView>(form, "dgvMainInfoTable").Rows.Count);
        }
    }

    [Fact]
    public void FailedReportGivesTheRibbonBack()
    {
        using (var form = new MainForm())
        {
            // The ribbon date combos must be set up before ExecuteAction reads the range from
            // them.
            Call(form, "InitRibbonDateComboControls");
            // The folder does not exist, so the report fails.
            PublicCode.MainInfo.WelleNexDatabasePath = Path.Combine(_data.Db.Folder, "fehlt");
            Call(form, "ExecuteAction", ActionType.Umsatz);
            Assert.True(Field<Control>(form, "c1Ribbon1").Enabled);
        }
    }

    [Fact]
    public void WindowOffersTheBossOverviewOnlyWithItsLayout()
    {
        // The build installs the layouts beside the tests as well
        string layout = Path.Combine(WelleNex.BusinessLayer.CommonCode.REPORT_FOLDER, "StatistikChefübersicht.lst");
        // Each call builds a new form, because the button's visibility is set when the form is
        // built.
        Func<bool> shown = () =>
        {
            using (var form = new MainForm())
            {
                var button = (C1.Win.C1Ribbon.RibbonButton)typeof(MainForm).GetField("btnChefuebersicht", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                return button.Visible;
            }
        };
        Assert.True(shown());
        // The layout is moved aside rather than deleted and moved back in finally, so later tests
        // still find it.
        File.Move(layout, layout + ".weg");
        try
        {
            Assert.False(shown());
        }
        finally
        {
            File.Move(layout + ".weg", layout);
        }
    }
}
