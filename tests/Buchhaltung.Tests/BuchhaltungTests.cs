/*
 * Drives the booking form and the print dialog for incoming invoices end to end against a fresh
 * test database. The constructor points the program's ini file at that database, seeds a default
 * VAT rate and one distributor, copies the report file in and switches the working directory, and
 * Dispose undoes these steps. Tests either book through the form or seed two invoices through the
 * manager with BookTwo. They then read the results back through a new manager or through the
 * DataSet the print button hands to the report object. Controls are reached by their names and one
 * private field by reflection, so renaming those in the forms breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using combit.ListLabel17;
using ComponentOwl.BetterListView;
using WelleNex.Buchhaltung;
using WelleNex.BusinessLayer;
using WelleNex.DataAccessLayer;
using Xunit;

/// <summary>
/// Booking form and print dialog for incoming invoices on a copy of the empty main.mdb, which
/// settings.ini beside the test assembly names (as the program finds its database); the print
/// dialog runs in a folder holding the shipped Eingangsrechnungen.lsr, as in the program's folder.
/// </summary>
public class BuchhaltungTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own database copy, and its folder also becomes the network path
    /// in the ini and the working directory.
    /// </summary>
    private readonly TestDatabase _db = new TestDatabase();
    /// <summary>
    /// Captured before the constructor changes the working directory, so Dispose can put it back
    /// for the next test.
    /// </summary>
    private readonly string _cwd = Environment.CurrentDirectory;
    /// <summary>
    /// Identity of the seeded distributor Holz AG; the booking test and BookTwo expect invoice
    /// issuers to carry this ID.
    /// </summary>
    private readonly int _holzId;

    public BuchhaltungTests()
    {
        // InUse=1 together with Path set to the test folder is written first, before any test
        // builds a form or a manager.
        Utility.WriteIniValue("Network", "InUse", "1", CommonCode.WELLENEX_INI_PATH);
        Utility.WriteIniValue("Network", "Path", _db.Folder, CommonCode.WELLENEX_INI_PATH);
        var da = new OleDbDataAccess(_db.ConnectionString);
        da.OpenConnection();
        da.ExecuteNonQuery("INSERT INTO Settings ([Section],[Key],[Val]) VALUES ('VAT','Default','19')");
        _holzId = da.InsertDataAndGetIdentity("INSERT INTO Distributors (CompanyName) VALUES ('Holz AG')");
        da.CloseConnection();
        // The report file lies in the parent of the empty template's folder and is copied next to
        // the test database.
        File.Copy(Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(TestDatabase.EmptyDatabase)), "Eingangsrechnungen.lsr"),
                  Path.Combine(_db.Folder, "Eingangsrechnungen.lsr"));
        // Changed last, after every path above has been built from absolute locations; the print
        // test reads Eingangsrechnungen.ll back relative to this folder.
        Environment.CurrentDirectory = _db.Folder;
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = _cwd;
        // ToList copies the matching forms first, because closing a form removes it from
        // Application.OpenForms while that collection would still be enumerated.
        foreach (Form preview in Application.OpenForms.Cast<Form>().Where(f => f.Text.StartsWith("Vorschau")).ToList())
            preview.Close();
        File.Delete(CommonCode.WELLENEX_INI_PATH);
        _db.Dispose();
    }

    private static T Find<T>(Form form, string name) where T : Control
    {
        // Searches all nested containers; a missing name fails with an index exception and a
        // control of another type with an invalid cast, either failing the test.
        return (T)form.Controls.Find(name, true)[0];
    }

    private EingangsrechnungenManager Manager()
    {
        // A new manager on every call, so reading after a save shows what reached the database
        // rather than what an earlier instance held.
        return new EingangsrechnungenManager(_db.MdbPath);
    }

    private static Eingangsrechnung Entry(int nummer, DateTime datum, string gruppe)
    {
        // The due date is the invoice date plus 14 days, e.g. 5 March 2024 gives 19 March 2024;
        // RechnungsartID 1 and gross 172.50 are defaults that callers may overwrite.
        return new Eingangsrechnung
        {
            Buchungsnummer = nummer, RechnungsartID = 1, Rechnungsnummer = "RE-" + nummer, Gruppe = gruppe, Kommentar = "",
            DatumPosteingang = datum, DatumRechung = datum, DatumFaelligkeit = datum.AddDays(14), BetragBrutto = 172.5m
        };
    }

    private static EingangsrechnungPosition Position(string beschreibung, decimal netto, decimal mwst)
    {
        return new EingangsrechnungPosition { Beschreibung = beschreibung, Netto = netto, MwSt = mwst };
    }

    /// <summary>A: paid, group Material, a Gutschrift from Holz AG; B: open, group Büro, issuer as free text.</summary>
    private void BookTwo(out Eingangsrechnung a, out Eingangsrechnung b)
    {
        var m = Manager();
        // a is dated 5 March 2024 and b 10 January 2024, which the date-filter test separates with
        // the range 1 to 5 March.
        a = Entry(1, new DateTime(2024, 3, 5), "Material");
        a.RechnungsstellerID = _holzId;
        // The kind is looked up by name, so the test does not depend on the ID the database gave
        // Gutschrift.
        a.RechnungsartID = m.Rechnungsarten.First(x => x.Name == "Gutschrift").ID;
        // Positions 100 at 19% and 50 at 7% give 119 + 53.50 = 172.50 gross, matching
        // BetragBrutto; the single payment covers that in full and the skonto is 2% of 172.50 =
        // 3.45.
        m.Add(a, new List<EingangsrechnungPosition> { Position("Holz", 100m, 19m), Position("Schrauben", 50m, 7m) },
              new List<EingangsrechnungZahlung> { new EingangsrechnungZahlung { Datum = new DateTime(2024, 3, 20), Konto = "Bank", Betrag = 172.5m, MwSt = 19m } },
              new List<EingangsrechnungSkonto> { new EingangsrechnungSkonto { Datum = new DateTime(2024, 3, 20), Prozentsatz = 2m, Wert = 3.45m } });
        b = Entry(2, new DateTime(2024, 1, 10), "Büro");
        // An ID of -1 together with Rechnungssteller text books a free-text issuer; with empty
        // payment and skonto lists, b counts as open in the print tests.
        b.RechnungsstellerID = -1;
        b.Rechnungssteller = "Frei GmbH";
        m.Add(b, new List<EingangsrechnungPosition> { Position("Papier", 10m, 19m) },
              new List<EingangsrechnungZahlung>(), new List<EingangsrechnungSkonto>());
    }

    /// <summary>Clicks "Drucken" and returns the DataSet handed to the report.</summary>
    private static DataSet Print(frmEingangsrechnungenDrucken form)
    {
        // The click fills the report object before returning, so its DataSource can be read right
        // after it.
        Find<Button>(form, "btnPrint").PerformClick();
        // LL is a private instance field of the dialog, read by reflection; renaming it breaks
        // every print test.
        var ll = (ListLabel)typeof(frmEingangsrechnungenDrucken).GetField("LL", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        return (DataSet)ll.DataSource;
    }

    private static int[] Ids(DataSet data)
    {
        // IDs in the row order of the first table, the invoice heads, so assertions on them also
        // check that order.
        return data.Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["ID"]).ToArray();
    }

    [Fact]
    public void BookingStoresHeadPositionsPaymentsAndSkontiAndClearsForTheNext()
    {
        using (var f = new frmEingangsrechnungenBuchung(Manager()))
        {
            f.Show();
            // The issuer is typed rather than picked, so the form must match "Holz AG" against its
            // distributors; the stored ID and RechnungsstellerTyp Lieferant below check that it
            // did.
            Find<ComboBox>(f, "cboRechnungssteller").Text = "Holz AG";
            Find<ComboBox>(f, "cboGruppe").Text = "Material";
            Find<TextBox>(f, "txtRechnungsnummer").Text = "RE-4711";
            Find<TextBox>(f, "txtBetragBrutto").Text = 172.5m.ToString("N2");
            // Position cells: index 2 is the description, 4 the VAT rate and 5 the net amount, the
            // same columns the gross check test fills by index.
            Find<DataGridView>(f, "gridPositionen").Rows.Add(null, null, "Holz", null, "19", "100");
            Find<DataGridView>(f, "gridPositionen").Rows.Add(null, null, "Schrauben", null, "7", "50");
            // Payment cells are date, account, amount and VAT; the skonto cells below are date,
            // percent and value.
            Find<DataGridView>(f, "gridZahlungen").Rows.Add(new DateTime(2024, 3, 20).ToShortDateString(), "Bank", 172.5m.ToString(), "19");
            Find<DataGridView>(f, "gridSkonto").Rows.Add(new DateTime(2024, 3, 20).ToShortDateString(), "2", 3.45m.ToString());
            Find<Button>(f, "btnSaveNext").PerformClick();

            // Booking number 1 has been used, so the next one is shown as "0002", four digits with
            // leading zeros.
            Assert.Equal("0002", Find<TextBox>(f, "txtBuchungssnummer").Text);
            Assert.Equal("", Find<TextBox>(f, "txtRechnungsnummer").Text);
            // A single row left means the two booked positions were cleared from the grid.
            Assert.Equal(1, Find<DataGridView>(f, "gridPositionen").Rows.Count);
        }

        var m = Manager();
        Eingangsrechnung entry = Assert.Single(m.Entrys);
        // No invoice date was entered, so the stored DatumRechung is today's date.
        Assert.Equal(new object[] { 1, _holzId, RechnungsstellerTyp.Lieferant, "RE-4711", "Material", 172.5m, DateTime.Today },
                     new object[] { entry.Buchungsnummer, entry.RechnungsstellerID, entry.RechnungsstellerTyp, entry.Rechnungsnummer, entry.Gruppe, entry.BetragBrutto, entry.DatumRechung });
        // The "0.##" format drops trailing zeros, so 100.00 reads "100" and 7.00 reads "7".
        Assert.Equal(new[] { "Holz 100 19", "Schrauben 50 7" },
                     m.Positionen.Where(p => p.EingangsrechnungsID == entry.ID).Select(p => p.Beschreibung + " " + p.Netto.ToString("0.##") + " " + p.MwSt.ToString("0.##")));
        EingangsrechnungZahlung zahlung = Assert.Single(m.Zahlungen);
        Assert.Equal(new object[] { entry.ID, new DateTime(2024, 3, 20), "Bank", 172.5m }, new object[] { zahlung.EingangsrechnungsID, zahlung.Datum, zahlung.Konto, zahlung.Betrag });
        EingangsrechnungSkonto skonto = Assert.Single(m.Skonti);
        Assert.Equal(new object[] { entry.ID, 2m, 3.45m }, new object[] { skonto.EingangsrechnungsID, skonto.Prozentsatz, skonto.Wert });
    }

    [Fact]
    public void PrintHandsAllOpenOrPaidInvoicesWithTheirDetailsToTheReport()
    {
        Eingangsrechnung a, b;
        BookTwo(out a, out b);
        using (var f = new frmEingangsrechnungenDrucken(Manager()))
        {
            f.Show();
            DataSet alle = Print(f);
            // Heads come in booking order, a before b.
            Assert.Equal(new[] { a.ID, b.ID }, Ids(alle));
            DataRow rowA = alle.Tables[0].Rows[0];
            // The print data resolves IDs to names, the issuer to "Holz AG" and the kind to
            // "Gutschrift"; the booking number is the padded string "0001" and the due date a
            // short date string.
            Assert.Equal(new object[] { "Holz AG", "Gutschrift", "0001", a.DatumFaelligkeit.ToShortDateString() },
                         new[] { rowA["Rechnungssteller"], rowA["Rechnungsart"], rowA["Buchungsnummer"], rowA["Fälligkeitsdatum"] });
            Assert.Equal("Frei GmbH", alle.Tables[0].Rows[1]["Rechnungssteller"]);
            // Row a has one payment, one skonto and two positions, so across the relations it has
            // 1, 1 and 2 child rows.
            Assert.Equal(new[] { 1, 1, 2 }, alle.Relations.Cast<DataRelation>().Select(r => rowA.GetChildRows(r).Length));
            // Tables[3] holds every position of the printed heads: two from a and one from b.
            Assert.Equal(3, alle.Tables[3].Rows.Count);
            // Printing leaves Eingangsrechnungen.ll in the working directory, and the position
            // text reaches it.
            Assert.Contains("Schrauben", File.ReadAllText("Eingangsrechnungen.ll"));

            // "Offene" keeps only the unpaid b, and Tables[1] is empty because b has neither
            // payments nor skonti.
            Find<RadioButton>(f, "radioOffene").Checked = true;
            DataSet offene = Print(f);
            Assert.Equal(new[] { b.ID }, Ids(offene));
            Assert.Equal(0, offene.Tables[1].Rows.Count);

            // This filter keeps only the paid a, and Tables[3] shrinks to its two positions, so
            // the detail tables follow the head filter.
            Find<RadioButton>(f, "radioZahlungen").Checked = true;
            DataSet bezahlte = Print(f);
            Assert.Equal(new[] { a.ID }, Ids(bezahlte));
            Assert.Equal(2, bezahlte.Tables[3].Rows.Count);
        }
    }

    [Fact]
    public void PrintFiltersByInvoiceDateAndGroup()
    {
        Eingangsrechnung a, b;
        BookTwo(out a, out b);
        using (var f = new frmEingangsrechnungenDrucken(Manager()))
        {
            f.Show();
            // The range 1 to 5 March includes a, dated exactly on the upper bound, and leaves out
            // b from January.
            Find<CheckBox>(f, "chkDatumFilter").Checked = true;
            Find<DateTimePicker>(f, "dtpDatumVon").Value = new DateTime(2024, 3, 1);
            Find<DateTimePicker>(f, "dtpDatumBis").Value = new DateTime(2024, 3, 5);
            Assert.Equal(new[] { a.ID }, Ids(Print(f)));

            // The date filter is switched off first, so the group filter alone decides.
            Find<CheckBox>(f, "chkDatumFilter").Checked = false;
            Find<CheckBox>(f, "chkGruppeFilter").Checked = true;
            Find<ComboBox>(f, "cboGruppe").SelectedItem = "Büro";
            Assert.Equal(new[] { b.ID }, Ids(Print(f)));
        }
    }

    [Fact]
    public void FieldsFollowTheirNummerAndHiddenFieldsAreNeitherShownNorPrinted()
    {
        Eingangsrechnung a, b;
        BookTwo(out a, out b);
        var da = new OleDbDataAccess(_db.ConnectionString);
        da.OpenConnection();
        // Rechnungsnummer takes slot 1, Rechnungssteller slot 4 and Kommentar is hidden; the
        // manager is built only after these updates so that it reads them.
        da.ExecuteNonQuery("UPDATE EingangsrechnungEingabefelder SET Nummer = 4 WHERE FeldName = 'Rechnungssteller'");
        da.ExecuteNonQuery("UPDATE EingangsrechnungEingabefelder SET Nummer = 1 WHERE FeldName = 'Rechnungsnummer'");
        da.ExecuteNonQuery("UPDATE EingangsrechnungEingabefelder SET Visible = False WHERE FeldName = 'Kommentar'");
        da.CloseConnection();
        var m = Manager();

        using (var f = new frmEingangsrechnungenBuchung(m))
        {
            f.Show();
            var tlp = Find<TableLayoutPanel>(f, "tlpEingabefelder");
            // Nummer becomes the row in the input panel, and Nummer 1 gives the tab index 2
            // checked next.
            Assert.Equal(new[] { 1, 4 }, new[] { tlp.GetRow(Find<TextBox>(f, "txtRechnungsnummer")), tlp.GetRow(Find<ComboBox>(f, "cboRechnungssteller")) });
            Assert.Equal(2, Find<TextBox>(f, "txtRechnungsnummer").TabIndex);
            Assert.False(Find<TextBox>(f, "txtKommentar").Visible);
            // Kostenstelle was not touched and stays visible.
            Assert.True(Find<TextBox>(f, "txtKostenstelle").Visible);
        }

        using (var f = new frmEingangsrechnungenDrucken(m))
        {
            f.Show();
            List<string> columns = Print(f).Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            // Print columns start with ID and then follow the Nummer order; the hidden Kommentar
            // and the Vorlage column are left out.
            Assert.Equal(new[] { "ID", "Rechnungsnummer", "Rechnungsart", "Buchungsnummer", "Rechnungssteller" }, columns.Take(5));
            Assert.DoesNotContain("Kommentar", columns);
            Assert.DoesNotContain("Vorlage", columns);
        }

        // ColumnComparer is not public, so it is created by reflection with nonPublic set to true,
        // and its field list is set the same way.
        var comparer = (IComparer<BetterListViewColumnHeader>)Activator.CreateInstance(typeof(frmEingangsrechnungenDrucken).Assembly.GetType("WelleNex.Buchhaltung.ColumnComparer"), true);
        comparer.GetType().GetProperty("Eingabefelder").SetValue(comparer, m.Eingabefelder);
        var headers = new[] { "Rechnungssteller", "Gruppe", "Rechnungsnummer" }.Select(t => new BetterListViewColumnHeader { Text = t }).ToList();
        headers.Sort(comparer);
        // Headers sort by their fields' Nummer: Rechnungsnummer (1) before Rechnungssteller (4),
        // with Gruppe after both.
        Assert.Equal(new[] { "Rechnungsnummer", "Rechnungssteller", "Gruppe" }, headers.Select(h => h.Text));
    }

    [Fact]
    public void GrossCheckComparesTheRoundedPositionsWithTheGrossAmount()
    {
        using (var f = new frmEingangsrechnungenBuchung(Manager()))
        {
            // Visible reads true only for controls on a form that is shown, so the label checks
            // below need this call.
            f.Show();
            var brutto = Find<TextBox>(f, "txtBetragBrutto");
            var ok = Find<Label>(f, "lblBetragOK");
            var notOk = Find<Label>(f, "lblBetragNotOK");
            var grid = Find<DataGridView>(f, "gridPositionen");
            brutto.Text = 172.5m.ToString("N2");
            // With no positions yet, neither label shows, even though a gross amount is entered.
            Assert.False(ok.Visible || notOk.Visible);

            // No button is clicked anywhere in this test, so the check has to run as the cell
            // values change.
            foreach (var position in new[] { new[] { "19", "100" }, new[] { "7", "50" } })
            {
                // Rows.Add() with no values returns the index of the new empty row, which is then
                // filled cell by cell.
                DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                row.Cells[4].Value = position[0];
                row.Cells[5].Value = position[1];
            }
            // 100 × 1.19 + 50 × 1.07 = 119 + 53.50 = 172.50, equal to the gross amount.
            Assert.True(ok.Visible && !notOk.Visible);

            brutto.Text = 172.49m.ToString("N2");
            // One cent less no longer matches, and the two labels swap.
            Assert.True(notOk.Visible && !ok.Visible);
        }
    }
}
