/*
 * Checks the stock, customer, customer detail and product detail lists of the viewer. The stock
 * list is filled from the ReorderItem objects passed in, and the others from rows inserted into
 * the test database. The Invoice helper counts in _reNr, so each invoice of a test gets the
 * subject RE-1, RE-2 and so on, and the detail tests tell records apart by it. Records() yields
 * one dictionary per printed record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrilaTix.DocumentViewer;
using BrilaTix.Products.UserControls;
using WelleNex.BusinessLayer;
using Xunit;

/// <summary>The four lists, each built from rows of the database (the reorder list from its items).</summary>
public class ListTests : ViewerTest
{
    [Fact]
    public void StockListHasOneRecordPerItem()
    {
        Viewer.ShowStockList(new[]
        {
            new ReorderItem { Lieferant = "Holz AG", LieferantenProduktNr = "H-1", Nummer = "A-1", Name = "Brett", IST = 2, SOLL = 5, MAX = 20 },
            new ReorderItem { Lieferant = "Holz AG", LieferantenProduktNr = "H-2", Nummer = "A-2", Name = "Latte", IST = 0, SOLL = 10, MAX = 40 }
        });
        var records = Records();
        // There is one record per ReorderItem, in the order given, and SOLL prints as
        // MinLagerstand and MAX as MaxLagerstand.
        Assert.Equal(new[] { "A-1", "A-2" }, records.Select(r => r["Artikelnummer"]));
        Assert.Equal(new[] { "H-1", "5", "20" }, new[] { records[0]["LieferantenArtikelNr"], records[0]["MinLagerstand"], records[0]["MaxLagerstand"] });
    }

    [Fact]
    public void CustomerListHasOneRecordPerCustomerWithItsOwnSymbol()
    {
        // The name configured for Field1 is printed as KundenFeld1Name next to each customer's
        // Field1 value.
        Setting("CustomersOptionFields", "Field1", "Branche");
        Customer("10001", "Muster GmbH");
        Insert("INSERT INTO Customers (Nummer, Nachname, Vorname, PicID, Field1) VALUES ('10002', 'Huber', 'Anna', 5, 'Handel')");

        Viewer.ShowCustomerList();

        var records = Records();
        // A customer with Nachname and Vorname prints both, joined by a space.
        Assert.Equal(new[] { "Muster GmbH", "Huber Anna" }, records.Select(r => r["Kundenname"]));
        // Symbol carries the customer's PicID, 5 for the second customer.
        Assert.Equal(new[] { "3", "5" }, records.Select(r => r["Symbol"]));
        // a field: the preview shows the fields before the variables
        Assert.True(records[0].Keys.ToList().IndexOf("Symbol") < records[0].Keys.ToList().IndexOf("Subject"));
        Assert.Equal(new[] { "Branche", "Handel" }, new[] { records[1]["KundenFeld1Name"], records[1]["KundenFeld1Wert"] });
        // GesamtStückzahl counts the customers in the list, here 2.
        Assert.Equal("2", records[0]["GesamtStückzahl"]);
        Assert.Equal("Kundenliste", records[0]["Subject"]);
    }

    [Fact]
    public void CustomerDetailHasTheCustomerItsTotalsAndOneRecordPerInvoiceLine()
    {
        int customer = Customer("10001", "Muster GmbH");
        int product = Insert("INSERT INTO Products ([Name]) VALUES ('Brett')");
        // Three invoices follow: stat '0' with 119 open and level 1, stat '1' paid with level -1,
        // and stat '2' with 1000 at level 3.
        int open = Invoice(customer, "0", 119, 119, 1);
        Insert("INSERT INTO InRptDetails (REID, ProdID, Menge, Einheit, Betrag, Summe) VALUES (?, ?, 2, 'Stk', 50, 100)", open, product);
        Invoice(customer, "1", 238, 0, -1);
        Invoice(customer, "2", 1000, 1000, 3);

        Viewer.ShowCustomerDetail(customer);

        var records = Records();
        Assert.Equal(new[] { "RE-1", "RE-2", "RE-3" }, records.Select(r => r["Rechnungen.Betreff"]));
        Assert.Equal(new[] { "Brett", "2", "Stk", "100" }, new[] { records[0]["Positionen.Artikel"], records[0]["Positionen.Menge"], records[0]["Positionen.Einheit"], records[0]["Positionen.Summe"] });
        var v = records[0];
        Assert.Equal(new[] { "10001", "Muster GmbH", "Hauptstraße 1" }, new[] { v["KundenNummer"], v["Firma"], v["Straße"] });
        // Umsatz 357 = 119 + 238, leaving out the stat '2' invoice. Offen counts only the first
        // invoice's 119. The average level 2 comes from levels 1 and 3, with -1 left out.
        Assert.Equal(new[] { "357", "119", "2" }, new[] { v["Umsatz"], v["Offen"], v["DurchschnittlicherMahnstatus"] });
    }

    [Fact]
    public void CustomerDetailPrintsAnInvoiceWithoutSubjectAsEmptyText()
    {
        int customer = Customer("10001", "Muster GmbH");
        // The InRptHeads row gets no Betreff, so this invoice's subject is null in the database.
        int id = Insert("INSERT INTO Invoices (ReNr, Stat, KundeID, GesamtBetrag, OffeneBetrag, MahnStatus) VALUES (1, '0', ?, 119, 119, -1)", customer);
        Insert("INSERT INTO InRptHeads (REID, Datum) VALUES (?, ?)", id, new DateTime(2024, 1, 1));

        // each message box is answered, and the row then gets a subject so that the print ends
        var messages = new List<string>();
        // The Windows Forms timer ticks every 50 ms on the test's thread whenever the viewer runs
        // a message loop.
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (s, e) =>
            {
                // ToList copies the matching forms first, because answering a box changes
                // Application.OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add(box.Text);
                    // _customerFields is private to LL15ViewerV2, so it is reached by reflection.
                    // Its first row's Betreff is set to an empty string.
                    var rows = (DataTable)typeof(LL15ViewerV2).GetField("_customerFields", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Viewer);
                    rows.Rows[0]["Betreff"] = "";
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            Viewer.ShowCustomerDetail(customer);
        }

        // No box may appear, because a null subject must print as empty text without any prompt.
        Assert.Empty(messages);
        Assert.Equal(new[] { "" }, Records().Select(r => r["Rechnungen.Betreff"]));
    }

    [Fact]
    public void ProductDetailHasTheProductItsTotalsAndOneRecordPerInvoiceLine()
    {
        // The supplier name contains a line break, and the Lieferant variable prints it without
        // one, as HolzAG.
        int supplier = Insert("INSERT INTO Distributors (CompanyName) VALUES (?)", "Holz\r\nAG");
        int product = Insert("INSERT INTO Products ([Name]) VALUES ('Brett')");
        int first = Invoice(Customer("10001", "Muster GmbH"), "0", 119, 119, 0);
        // Customer id 1 is passed directly, and this paid stat '1' invoice still counts for the
        // product.
        int second = Invoice(1, "1", 178.5m, 0, 0);
        Insert("INSERT INTO InRptDetails (REID, ProdID, Menge, Summe) VALUES (?, ?, 2, 100)", first, product);
        Insert("INSERT INTO InRptDetails (REID, ProdID, Menge, Summe) VALUES (?, ?, 3, 150)", second, product);
        // The trailing \0 in PicturePath is dropped in Bild.
        var p = new ProductC { ID = product, Name = "Brett", CodeNr = "A-1", PicturePath = "brett.png\0" };
        p.DistributorID.Add(supplier);
        p.DistributorProductNr.Add("H-1");

        Viewer.ShowProductDetail(p);

        var records = Records();
        Assert.Equal(new[] { "RE-1", "RE-2" }, records.Select(r => r["Rechnungsnummer"]));
        Assert.Equal(new[] { "100", "150" }, records.Select(r => r["Betrag"]));
        var v = records[0];
        // Totals: 2 + 3 = 5 pieces and 100 + 150 = 250.
        Assert.Equal(new[] { "5", "250" }, new[] { v["TotalMenge"], v["TotalBetrag"] });
        Assert.Equal(new[] { "HolzAG", "H-1", "brett.png", "A-1" }, new[] { v["Lieferant"], v["LieferantArtikelNummer"], v["Bild"], v["Artikelnummer"] });
    }

    /// <summary>
    /// xUnit creates a new instance for each test, so the numbering starts again at 1 in every
    /// test.
    /// </summary>
    private int _reNr;

    /// <summary>An invoice of the customer with its print header "RE-n", n counting from 1.</summary>
    private int Invoice(int customer, string stat, decimal brutto, decimal open, int mahnStatus)
    {
        _reNr++;
        int id = Insert("INSERT INTO Invoices (ReNr, Stat, KundeID, KundeName, GesamtBetrag, OffeneBetrag, MahnStatus) VALUES (?, ?, ?, 'Muster GmbH', ?, ?, ?)",
            _reNr, stat, customer, brutto, open, mahnStatus);
        // The day of the month is the invoice number, so later invoices get later dates.
        Insert("INSERT INTO InRptHeads (REID, Betreff, Datum) VALUES (?, ?, ?)", id, "RE-" + _reNr, new DateTime(2024, 1, _reNr));
        return id;
    }
}
