/*
 * Runs the viewer-tab reports. Generic.ReportBusinessData builds a chart table with one row per
 * period, Generic supplies the product and group lists, and ContainerViewer previews, prints and
 * saves with the layouts found in the application folder. A class fixture copies every .lst layout
 * into one temp folder shared by all tests of the class, and each test points
 * AppInfo.WELLENEX_APP_PATH there, so saved tables and print files are read back from that folder.
 * Private members of ContainerViewer and the report library's collections are read by reflection
 * to check variable types.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using combit.ListLabel17;
using WelleNex.BrinoLix;
using WelleNex.BrinoLix.BusinessLayer;
using Xunit;

/// <summary>
/// The reports of the viewer tab as MainForm runs them: the chart data from Generic, the product
/// and group choices, and ContainerViewer printing into the List &amp; Label stand-in's preview.
/// </summary>
public class ViewerReportTests : IDisposable, IClassFixture<ViewerReportTests.Layouts>
{
    /// <summary>
    /// The viewer fixes its layout folder when first used: one copy of the layouts (installed
    /// beside the tests too) for all tests of the class, so that previews, prints and exports land there.
    /// </summary>
    public sealed class Layouts : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps parallel or leftover runs from sharing a folder.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "wellenex_viewer_" + Guid.NewGuid().ToString("N"));

        public Layouts()
        {
            string reports = Path.Combine(Folder, AppInfo.LST_TEMPLATE_FOLDER);
            Directory.CreateDirectory(reports);
            // Copies every layout from the installed report folder; a missing layout makes the
            // tests that use it fail.
            foreach (string file in Directory.GetFiles(WelleNex.BusinessLayer.CommonCode.REPORT_FOLDER, "*.lst"))
                File.Copy(file, Path.Combine(reports, Path.GetFileName(file)));
        }

        public void Dispose()
        {
            // An IOException during cleanup is swallowed, so a file still in use does not fail the
            // run.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    private readonly string AppFolder;
    private readonly ReportData _data = new ReportData();

    public ViewerReportTests(Layouts layouts)
    {
        AppFolder = layouts.Folder;
        PublicCode.MainInfo.WelleNexDatabasePath = Path.GetDirectoryName(_data.Db.MdbPath);
        // Set for every test and never restored; all tests of this class use the same folder.
        AppInfo.WELLENEX_APP_PATH = AppFolder;
    }

    public void Dispose() { _data.Dispose(); }

    private static ContainerViewer Viewer()
    {
        var viewer = new ContainerViewer();
        viewer.ComboBoxPages = new C1.Win.C1Ribbon.RibbonComboBox();
        // The currency appears as the CurSymbol column in the saved tables.
        viewer.CurrencySymbol = "EUR";
        return viewer;
    }

    /// <summary>The saved table of the last preview of the layout: a header line, then one line per record (chart rows left out).</summary>
    private string[][] Saved(ContainerViewer viewer, string layout)
    {
        // SaveAs writes the last preview to the layout's name plus ".txt" in the layout folder;
        // reading stops at the first empty line, which ends the record table.
        viewer.SaveAs();
        return File.ReadAllLines(Path.Combine(AppFolder, AppInfo.LST_TEMPLATE_FOLDER, layout + ".txt"))
            .TakeWhile(l => l != "").Select(l => l.Split('\t')).ToArray();
    }

    /// <summary>The type the last preview declared for a variable, as the designer lists it.</summary>
    private static LlFieldType VariableType(ContainerViewer viewer, string name)
    {
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        // Reads the private LL field and the internal Items, Name and Type fields, so renaming any
        // of them fails here at run time.
        var ll = (ListLabel)typeof(ContainerViewer).GetField("LL", Hidden).GetValue(viewer);
        var items = (IEnumerable)typeof(ElementCollection).GetField("Items", Hidden).GetValue(ll.Variables);
        object variable = items.Cast<object>().Single(v => (string)v.GetType().GetField("Name", Hidden).GetValue(v) == name);
        return (LlFieldType)variable.GetType().GetField("Type", Hidden).GetValue(variable);
    }

    private static PeriodInfo FirstQuarter2024(char period)
    {
        return new PeriodInfo(1, 2024, 3, 2024, period, new DateTime(2024, 1, 1), new DateTime(2024, 3, 1));
    }

    /// <summary>
    /// Sales count invoice 2 in March although it is still open, giving 100, 0, 50 per month; the
    /// 90 payment lands in February.
    /// </summary>
    [Theory]
    [InlineData("Umsatz", new[] { "Zeitraum", "Umsatz" }, new[] { 100.0, 0, 50 })]
    [InlineData("Eingang", new[] { "Zeitraum", "Eingang" }, new[] { 0, 90.0, 0 })]
    [InlineData("UmsatzEingang", new[] { "Zeitraum", "Umsatz", "Eingang" }, new[] { 100.0, 0, 50 })]
    public void ChartReportsGetOneRowPerPeriod(string kind, string[] columns, double[] first)
    {
        _data.Invoice(1, "1", "1/10/2024", 100, 100, 0);
        _data.Invoice(2, "0", "3/3/2024", 50, 50, 50);
        _data.Payment(1, "2/2/2024", 90);

        Generic.ReportBusinessData(kind, FirstQuarter2024('m'));

        DataTable chart = Generic.ChartDataTable;
        Assert.Equal(columns, chart.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(Generic.GetMonthName(2) + " 2024", chart.Rows[1]["Zeitraum"]);
        Assert.Equal(first, chart.Rows.Cast<DataRow>().Select(r => (double)r[1]));
        if (kind == "UmsatzEingang")
            Assert.Equal(new[] { 0, 90.0, 0 }, chart.Rows.Cast<DataRow>().Select(r => (double)r[2]));
    }

    [Fact]
    public void ChartReportOfAnEmptyPeriodHasNoRows()
    {
        _data.Invoice(1, "2", "1/10/2024", 100, 100, 100);
        _data.Payment(1, "4/2/2024", 90);

        // With only a cancelled invoice and a payment after the quarter, the table is empty rather
        // than one zero row per day.
        Generic.ReportBusinessData("UmsatzEingang", FirstQuarter2024('d'));

        Assert.Equal(0, Generic.ChartDataTable.Rows.Count);
    }

    [Fact]
    public void ProductAndGroupChoices()
    {
        _data.Sql("INSERT INTO Products ([Name], Category) VALUES ('Säge', 'Werkzeug')",
            "INSERT INTO Products ([Name], Category) VALUES ('Dübel', 'Kleinteile')",
            "INSERT INTO Products ([Name], Category) VALUES ('Bohrer', 'Werkzeug')",
            "INSERT INTO Products ([Name]) VALUES ('Muster')");

        // Sorted by name, and the product without a category is still listed.
        Assert.Equal(new[] { "Bohrer", "Dübel", "Muster", "Säge" }, Generic.GetKBProducts().Rows.Cast<DataRow>().Select(r => r["Name"]));
        // "ALLE GRUPPEN" comes first, then the distinct categories in order; the product without a
        // category adds no group.
        Assert.Equal(new[] { "ALLE GRUPPEN", "Kleinteile", "Werkzeug" }, Generic.GetKBGroups().Rows.Cast<DataRow>().Select(r => r["Kategorie"]));
    }

    [Fact]
    public void ChartPreviewPagesPrintAndSave()
    {
        _data.Invoice(1, "1", "2/29/2024", 100.5m, 100.5m, 0);
        Generic.ReportBusinessData("Umsatz", FirstQuarter2024('d'));
        ContainerViewer viewer = Viewer();

        viewer.GenericData = Generic.ChartDataTable;
        viewer.PreviewSalesAndReceipt(false);

        // 91 days, 30 records a page
        Assert.Equal(4, viewer.listLabelPreviewControl1.PageCount);
        string[][] saved = Saved(viewer, "chart");
        Assert.Equal(new[] { "Zeitraum", "Umsatz", "CurSymbol" }, saved[0]);
        // A header line plus 91 day rows.
        Assert.Equal(92, saved.Length);
        Assert.Equal(new[] { new DateTime(2024, 2, 29).ToShortDateString(), 100.5.ToString(), "EUR" }, saved[60]);

        viewer.Print();
        string printed = File.ReadAllText(Path.Combine(AppFolder, AppInfo.LST_TEMPLATE_FOLDER, "chart.prn"));
        // Four pages are separated by three form feeds.
        Assert.Equal(3, printed.Count(c => c == '\f'));
    }

    [Fact]
    public void PageReportShowsEachRecordOnceWithThePageVariables()
    {
        _data.Invoice(1, "0", "3/10/2024", 100, 119, 119, 1, "Alpha GmbH");
        _data.Invoice(2, "0", "3/12/2024", 100, 119, 19, 2, "Beta KG");
        _data.Invoice(3, "1", "3/13/2024", 100, 119, 0, 2, "Beta KG");
        PageMaker pageMaker = new PageManager();
        pageMaker.DataSource = _data.Db.MdbPath;
        BusinessPage page = pageMaker.CreateBusinessPage("OffenePosten", ReportData.Options("ShowAllData", true));
        ContainerViewer viewer = Viewer();

        viewer.OutstandingPayment(page);

        string[][] saved = Saved(viewer, "op");
        Assert.Equal(new[] { "Subject", "AdviceStatus", "DocDate", "Client", "Amount", "CurSymbol", "PeriodOfTime" }, saved[0]);
        // The settled invoice 3 is not listed, and the newest invoice comes first.
        Assert.Equal(new[] { "RE-2", "RE-1" }, saved.Skip(1).Select(r => r[0]));
        // Amount is invoice 2's open amount of 19, not its gross of 119.
        Assert.Equal(new[] { "Beta KG", 19m.ToString(), "EUR", "Alle Daten" }, saved[1].Skip(3));
        Assert.Equal(LlFieldType.Text, VariableType(viewer, "PeriodOfTime"));
    }

    [Fact]
    public void BossOverviewReadsTheProgramDatabase()
    {
        _data.Invoice(1, "0", "3/10/2024", 100, 119, 119);
        _data.Invoice(2, "0", "3/12/2024", 100, 200, 150);
        _data.Payment(2, "3/20/2024", 50);
        _data.Sql("INSERT INTO Products (ID, Name, Category, SalesPrice, StockTot) VALUES (1, 'Bohrer', 'Werkzeug', 10, 5)");
        _data.Line(1, 1, 10, 100, 19);
        string ini = WelleNex.BusinessLayer.CommonCode.WELLENEX_INI_PATH;
        // Points the ini's network path at the test database folder; the ini is deleted in
        // finally.
        WelleNex.BusinessLayer.Utility.WriteIniValue("Network", "InUse", "1", ini);
        WelleNex.BusinessLayer.Utility.WriteIniValue("Network", "Path", _data.Db.Folder, ini);
        try
        {
            PageMaker pageMaker = new PageManager();
            pageMaker.DataSource = _data.Db.MdbPath;
            BusinessPage page = pageMaker.CreateBusinessPage("Ausgangsrechnungen", ReportData.Options("ShowAllData", true));
            ContainerViewer viewer = Viewer();

            viewer.ShowChefuebersicht(page);

            string[][] saved = Saved(viewer, "StatistikChefübersicht");
            int column = Array.IndexOf(saved[0], "OffenePosten.Brutto");
            // The open gross is 119 + 150 = 269, and 150 is invoice 2's 200 less the 50 paid.
            Assert.Equal(269m.ToString(), saved[1][column]);
            Assert.Equal(LlFieldType.Numeric, VariableType(viewer, "StornoAmountNett"));
        }
        finally { File.Delete(ini); }
    }
}
