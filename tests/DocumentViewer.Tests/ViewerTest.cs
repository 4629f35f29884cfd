using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrilaTix.BusinessLayer.Documents;
using BrilaTix.DocumentViewer;
using combit.ListLabel17;
using WelleNex.BusinessLayer;
using WelleNex.DataAccessLayer;

/// <summary>
/// The viewer on a copy of the empty main.mdb that the program's settings.ini names ([Network]
/// Path), with the shipped layouts in the program's reports folder and the German culture of the
/// product. What the engine got is read back from the preview: one record per row, its fields and
/// variables by name.
/// </summary>
public abstract class ViewerTest : IDisposable
{
    protected readonly TestDatabase Db = new TestDatabase();
    protected readonly LL15ViewerV2 Viewer;
    private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;

    protected ViewerTest()
    {
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        File.Delete(CommonCode.WELLENEX_INI_PATH);
        Utility.WriteIniValue("Network", "InUse", "1", CommonCode.WELLENEX_INI_PATH);
        Utility.WriteIniValue("Network", "Path", Db.Folder, CommonCode.WELLENEX_INI_PATH);
        // the installed layouts (other tests use the program's RptMain.lst as scratch)
        Directory.CreateDirectory(CommonCode.REPORT_FOLDER);
        foreach (string name in new[] { "RptMain", "Nachbestellliste", "Kundendetail", "Kundenliste", "Artikeldetail" })
            File.Copy(Path.Combine(Path.GetDirectoryName(TestDatabase.EmptyDatabase), "..", "reports", name + ".lst"),
                Path.Combine(CommonCode.REPORT_FOLDER, name + ".lst"), true);
        Setting("VAT", "Val1", "19");
        Setting("VAT", "Val2", "7");
        Setting("VAT", "Val3", "7,7");
        Setting("Druckvorlage", "NettoText", "Summe netto");
        Setting("Druckvorlage", "MwSt.TextProz", "% MwSt");
        Setting("Druckvorlage", "MwSt.TextSum", "MwSt gesamt");
        Setting("Druckvorlage", "BruttoText", "Gesamt ");
        Viewer = new LL15ViewerV2();
    }

    public void Dispose()
    {
        Viewer.Dispose();
        File.Delete(CommonCode.WELLENEX_INI_PATH);
        Db.Dispose();
        Thread.CurrentThread.CurrentCulture = _culture;
    }

    protected void Setting(string section, string key, string value)
    {
        Insert("INSERT INTO Settings ([Section], [Key], [Val]) VALUES (?, ?, ?)", section, key, value);
    }

    /// <summary>Runs an INSERT with ? parameters on the copy and returns the new ID.</summary>
    protected int Insert(string sql, params object[] values)
    {
        var da = new OleDbDataAccess(Db.ConnectionString);
        da.OpenConnection();
        try { return da.InsertDataAndGetIdentity(sql, values); }
        finally { da.CloseConnection(); }
    }

    protected int Customer(string nummer, string firma)
    {
        return Insert("INSERT INTO Customers (Nummer, Firma, Strasse, PLZ, Ort, Email, PicID) VALUES (?, ?, 'Hauptstraße 1', '1010', 'Wien', ?, 3)",
            nummer, firma, nummer + "@example.org");
    }

    /// <summary>A document of the kind with 100,00 at 19 % in chapter A and 50,50 at 7 % in chapter B.</summary>
    protected static T Doc<T>(int customerId) where T : Document, new()
    {
        var document = new T { CustomerID = customerId, Subject = "Beleg B-17", Currency = "EUR", Date = new DateTime(2024, 3, 1), UseNettoAmout = true };
        document.DocumentItems.Add(new DocumentItem { MainGroup = "A", Name = "Beratung", Quantity = 2, Unit = "h", Price = 50, VAT = 19 });
        document.DocumentItems.Add(new DocumentItem { MainGroup = "B", Name = "Buch", Quantity = 1, Unit = "Stk", Price = 50.50m, VAT = 7 });
        return document;
    }

    /// <summary>The records the preview shows (current page): column name → value.</summary>
    protected List<Dictionary<string, string>> Records()
    {
        var preview = Viewer.Controls.OfType<ListLabelPreviewControl>().Single();
        var grid = preview.Controls.OfType<DataGridView>().Single();
        return grid.Rows.Cast<DataGridViewRow>().Select(r => grid.Columns.Cast<DataGridViewColumn>()
            .ToDictionary(c => c.Name, c => (string)r.Cells[c.Index].Value)).ToList();
    }

    /// <summary>The variables of a document (the same in every record).</summary>
    protected Dictionary<string, string> Vars()
    {
        return Records()[0];
    }
}
