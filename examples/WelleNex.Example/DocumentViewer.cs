using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BrilaTix.BusinessLayer.Documents;
using BrilaTix.DocumentViewer;
using WelleNex.BusinessLayer;

// Document viewer: an invoice (two VAT rates, a part payment), its reminder, or the customer list in
// the viewer's preview, on a copy of bin/Database/main.mdb that the program finds through its
// settings.ini.
partial class Program
{
    static void AddDocumentViewer()
    {
        Commands.Add("dokumente", new Command("[rechnung|mahnung|kundenliste]  the document viewer: an invoice with 19 % and 7 % and a part payment " +
                                              "(default), the reminder for it, or the customer list", RunDocumentViewer));
    }

    static void RunDocumentViewer(string[] args)
    {
        string what = args.Length > 0 ? args[0] : "rechnung";
        string folder = Path.Combine(Path.GetTempPath(), "wellenex_dokumente_" + Guid.NewGuid().ToString("N"));
        int invoiceId = SampleDocuments(folder);
        Utility.WriteIniValue("Network", "InUse", "1", CommonCode.WELLENEX_INI_PATH);
        Utility.WriteIniValue("Network", "Path", folder, CommonCode.WELLENEX_INI_PATH);
        try
        {
            // the product's German number and date formats, whatever the host is set to
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Application.EnableVisualStyles();
            var viewer = new LL15ViewerV2 { Dock = DockStyle.Fill };
            using (var form = new Form { Text = "WelleNex 2012 - Vorschau", Size = new System.Drawing.Size(1100, 500), StartPosition = FormStartPosition.CenterScreen })
            {
                form.Controls.Add(viewer);
                form.Shown += (s, e) =>
                {
                    if (what == "kundenliste")
                    {
                        viewer.ShowCustomerList();
                        return;
                    }
                    Invoice invoice = SampleInvoice(invoiceId);
                    if (what == "mahnung")
                        viewer.ShowMahnung(SampleReminder(invoice));
                    else
                        viewer.ShowInvoice(invoice);
                };
                Application.Run(form);
            }
        }
        finally
        {
            File.Delete(CommonCode.WELLENEX_INI_PATH);
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// The invoice row RE-2024-17 of 172,50 as the payments module reads it, with its two positions
    /// (100,00 at 19 %, 50,00 at 7 %) as the document wizard fills them.
    /// </summary>
    static Invoice SampleInvoice(int invoiceId)
    {
        Invoice invoice = new WelleNex.Payments.BusinessLayer.DataController("Default", CommonCode.FullPathDataSource).InvoiceMan.GetInvoiceByID(invoiceId);
        invoice.CustomerID = 1;
        invoice.Subject = "Rechnung RE-2024-17";
        invoice.Date = new DateTime(2024, 3, 1);
        invoice.Currency = "EUR";
        invoice.CustomerName = "Muster GmbH";
        invoice.Adress = "Hauptstraße 1";
        invoice.UseNettoAmout = true;
        invoice.PayConditions = "Zahlbar binnen 14 Tagen ohne Abzug.";
        invoice.DocumentItems.Add(new DocumentItem { MainGroup = "Leistungen", Name = "Beratung", Quantity = 2, Unit = "h", Price = 50, VAT = 19 });
        invoice.DocumentItems.Add(new DocumentItem { MainGroup = "Material", Name = "Fachbuch", Quantity = 1, Unit = "Stk", Price = 50, VAT = 7 });
        return invoice;
    }

    /// <summary>
    /// The first reminder for the invoice, with the invoice's positions: its open amount after the
    /// payments plus 5,00 fees.
    /// </summary>
    static DocMahnung SampleReminder(Invoice invoice)
    {
        invoice.Calculate();
        return new DocMahnung
        {
            CustomerID = invoice.CustomerID,
            Subject = invoice.Subject,
            Currency = invoice.Currency,
            CustomerName = invoice.CustomerName,
            Adress = invoice.Adress,
            UseNettoAmout = invoice.UseNettoAmout,
            DocumentItems = invoice.DocumentItems,
            MahnBetreff = "1. Mahnung zu ",
            Rechnungsdatum = invoice.Date,
            Rechnungsbetrag = invoice.Brutto,
            SummeEingaenge = invoice.Brutto - invoice.OffenerBetrag,
            OffenerBetrag = invoice.OffenerBetrag,
            Mahnspesen = 5,
            OffeneForderung = invoice.OffenerBetrag + 5,
            ShowFaelligkeitsDatum = true,
            FaelligkeitsDatum = new DateTime(2024, 4, 15)
        };
    }

    /// <summary>
    /// A copy of the empty bin/Database/main.mdb in the folder with the VAT rates, the print texts,
    /// the preview zoom (100 %), two customers, the invoice RE-2024-17 (172,50) and a part payment of 100,00; returns the
    /// invoice's ID.
    /// </summary>
    static int SampleDocuments(string folder)
    {
        var da = OpenSampleDatabase(folder);
        try
        {
            foreach (var setting in new[] { new[] { "VAT", "Val1", "19" }, new[] { "VAT", "Val2", "7" }, new[] { "VAT", "Val3", "0" },
                                            new[] { "Druckvorlage", "NettoText", "Summe netto" }, new[] { "Druckvorlage", "MwSt.TextProz", "% MwSt" },
                                            new[] { "Druckvorlage", "MwSt.TextSum", "MwSt gesamt" }, new[] { "Druckvorlage", "BruttoText", "Gesamtbetrag" },
                                            new[] { "Viewer", "ZoomFactor", "100" } })
                da.ExecuteNonQuery("INSERT INTO Settings ([Section], [Key], [Val]) VALUES (?, ?, ?)", setting[0], setting[1], setting[2]);
            da.ExecuteNonQuery("INSERT INTO Customers (Nummer, Firma, Strasse, PLZ, Ort, Telefon, Email, PicID) VALUES ('10001', 'Muster GmbH', 'Hauptstraße 1', '1010', 'Wien', '01 234567', 'office@muster.example', 1)");
            da.ExecuteNonQuery("INSERT INTO Customers (Nummer, Nachname, Vorname, Strasse, PLZ, Ort, Email, PicID) VALUES ('10002', 'Huber', 'Anna', 'Gasse 5', '8010', 'Graz', 'anna@huber.example', 2)");
            int id = da.InsertDataAndGetIdentity("INSERT INTO Invoices (ReNr, Stat, Typ, Datum, KundeID, KundeName, GesSumNetto, TotMwst, GesamtBetrag, OffeneBetrag, MahnStatus) " +
                                                 "VALUES (17, '0', '0', ?, 1, 'Muster GmbH', 150, 22.5, 172.5, 72.5, 0)", new DateTime(2024, 3, 1));
            da.ExecuteNonQuery("INSERT INTO Payments (REID, Datum, Betrag, Status, Bemerkungen) VALUES (?, ?, 100, '2', 'Teilzahlung')", id, new DateTime(2024, 3, 12));
            return id;
        }
        finally
        {
            da.CloseConnection();
        }
    }
}
