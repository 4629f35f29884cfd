/*
 * Drives the document viewer for each document kind and checks the print variables it produces.
 * Records() gives one dictionary per printed position, and Vars() gives the variables of the
 * document. A test builds a document with Doc<T> for a customer or supplier id and adds database
 * rows such as payments through Insert. It then calls the matching Show method and reads the
 * variables. Amounts are compared as strings with a comma as the decimal separator.
 */
using System;
using System.Linq;
using BrilaTix.BusinessLayer.Documents;
using Xunit;

/// <summary>Each document kind, and the rules of the document variables.</summary>
public class DocumentTests : ViewerTest
{
    [Theory]
    [InlineData("Angebot")]
    [InlineData("Auftrag")]
    [InlineData("Lieferschein")]
    [InlineData("Gutschrift")]
    public void EachKindPrintsItsTypeTheCustomerRowAndOnePositionPerRecord(string kind)
    {
        int customer = Customer("10001", "Muster GmbH");
        // The default branch covers Gutschrift, and each case calls the Show method of its own
        // kind.
        switch (kind)
        {
            case "Angebot": Viewer.ShowOffer(Doc<Offer>(customer)); break;
            case "Auftrag": Viewer.ShowContract(Doc<Contract>(customer)); break;
            case "Lieferschein": Viewer.ShowDeliveryNote(Doc<DeliveryNote>(customer)); break;
            default: Viewer.ShowCreditNote(Doc<CreditNote>(customer)); break;
        }

        var records = Records();
        // The built document carries two positions, so two records appear, in that order.
        Assert.Equal(new[] { "Beratung", "Buch" }, records.Select(r => r["Artikelname"]));
        Assert.Equal(new[] { "100,00", "50,50" }, records.Select(r => r["Summe"]));
        var v = records[0];
        Assert.Equal(kind, v["DokumentTyp"]);
        Assert.Equal("17", v["DokumentNummer"]);
        // Exactly one DokumentTyp.* flag is "True", the one for the kind shown.
        Assert.Equal(new[] { "DokumentTyp." + kind }, v.Where(x => x.Key.StartsWith("DokumentTyp.") && x.Value == "True").Select(x => x.Key));
        Assert.Equal("10001", v["Kunde.Nummer"]);
        Assert.Equal("10001@example.org", v["Kunde.Email"]);
        // The reminder variables exist on other documents too, but stay empty.
        Assert.Equal("", v["Mahnung.Betreff"]);
        Assert.Equal("", v["Mahnung.OffenerBetrag"]);
    }

    [Fact]
    public void InvoiceShowsOpenAmountAndOneLinePerPaymentAndSkonto_APaymentWithoutSkontoCounts()
    {
        int customer = Customer("10001", "Muster GmbH");
        var invoice = Doc<Invoice>(customer);
        // The ID must equal the REID of the payments inserted next, or they are not found.
        invoice.ID = 7;
        Insert("INSERT INTO Payments (REID, Datum, Betrag, Skonto, Bemerkungen) VALUES (7, ?, 50, NULL, 'Anzahlung')", new DateTime(2024, 3, 10));
        Insert("INSERT INTO Payments (REID, Datum, Betrag, Skonto, Bemerkungen) VALUES (7, ?, 100, 3.04, 'Rest')", new DateTime(2024, 3, 20));

        Viewer.ShowInvoice(invoice);

        var v = Vars();
        Assert.Equal("True", v["DokumentTyp.Rechnung"]);
        // Gross 173,04 = net 150,50 + VAT 19,00 + VAT 3,54.
        Assert.Equal("173,04", v["BruttoSumme"]);
        // Open amount: 173,04 − 50 − 100 − Skonto 3,04 = 20,00, so the payment with a NULL Skonto
        // still counts.
        Assert.Equal("20,00", v["AnzahlungOffen"]);
        // Each payment gives a line of date and remark ended by \r. A payment with Skonto adds one
        // more Skonto line, and the NULL Skonto adds none.
        Assert.Equal("10.03.2024 Anzahlung\r20.03.2024 Rest\r20.03.2024 Skonto \r", v["AnzahlungText"]);
        // There are three non-empty value lines, matching the three text lines.
        Assert.Equal(3, v["AnzahlungWert"].Split('\r').Count(x => x.Length > 0));
        Assert.StartsWith("50,00", v["AnzahlungWert"]);
    }

    [Fact]
    public void OrderPrintsOurNumberAtTheSupplierAndNoCustomer()
    {
        Customer("10001", "Muster GmbH");
        int supplier = Insert("INSERT INTO Distributors (CompanyName, MyCustomerNumber) VALUES ('Holz AG', 'K-4711')");

        Viewer.ShowOrder(Doc<Order>(supplier));

        var v = Vars();
        Assert.Equal("Bestellung", v["DokumentTyp"]);
        Assert.Equal("K-4711", v["KundennummerLieferant"]);
        // A supplier document fills no customer variables.
        Assert.Equal("", v["Kunde.Nummer"]);
    }

    [Fact]
    public void ReminderPrintsItsAmountsAndDueDate()
    {
        var reminder = Doc<DocMahnung>(Customer("10001", "Muster GmbH"));
        reminder.MahnBetreff = "1. Mahnung zu ";
        reminder.Rechnungsdatum = new DateTime(2024, 1, 15);
        reminder.Rechnungsbetrag = 173.04m;
        reminder.SummeEingaenge = 50;
        reminder.OffenerBetrag = 123.04m;
        reminder.Mahnspesen = 5;
        reminder.OffeneForderung = 128.04m;
        reminder.ShowFaelligkeitsDatum = true;
        reminder.FaelligkeitsDatum = new DateTime(2024, 4, 1);

        Viewer.ShowMahnung(reminder);

        var v = Vars();
        Assert.Equal("True", v["DokumentTyp.Mahnung"]);
        Assert.Equal("1. Mahnung zu ", v["Mahnung.Betreff"]);
        Assert.Equal("15.01.2024", v["Mahnung.Rechnungsdatum"]);
        // 173,04 invoiced − 50 received = 123,04 open, and the 5 reminder fee gives 128,04.
        Assert.Equal("123,04", v["Mahnung.OffenerBetrag"]);
        Assert.Equal("128,04", v["Mahnung.OffeneForderung"]);
        Assert.Equal("0,00", v["Mahnung.Verzugszinsen"]);
        // ShowFaelligkeitsDatum = true is printed as "Y".
        Assert.Equal("Y", v["ZeigeFaelligkeitsDatum"]);
        Assert.Equal("01.04.2024", v["FaelligkeitsDatum"]);

        // a reminder that hides the amounts still prints its due date
        reminder.ShowAmount = false;
        Viewer.ShowMahnung(reminder);
        // With ShowAmount false, BruttoSumme is empty while FaelligkeitsDatum remains.
        Assert.Equal(new[] { "", "01.04.2024" }, new[] { Vars()["BruttoSumme"], Vars()["FaelligkeitsDatum"] });
    }

    [Fact]
    public void SeveralVatRatesGetOneLineEach_OneRateOnlyTheRateText()
    {
        Viewer.ShowOffer(Doc<Offer>(0));
        var v = Vars();
        // Each rate gets its own line: 19% of 100,00 = 19,00, and 7% of 50,50 = 3,535, printed as
        // 3,54.
        Assert.Equal("19% MwSt auf 100,00 = 19,00", v["MwSt.Text1"]);
        Assert.Equal("7% MwSt auf 50,50 = 3,54", v["MwSt.Text2"]);
        Assert.Equal("", v["MwSt.Text3"]);
        // With several rates, MwSt.Text holds the fixed total label.
        Assert.Equal("MwSt gesamt", v["MwSt.Text"]);
        Assert.Equal(new[] { "150,50", "22,54", "173,04" }, new[] { v["NettoSumme"], v["MwSt.Summe"], v["BruttoSumme"] });

        var single = Doc<Offer>(0);
        // Removing the second position leaves only the 19% rate. The per-rate lines become empty
        // and MwSt.Text carries the rate.
        single.DocumentItems.RemoveAt(1);
        Viewer.ShowOffer(single);
        Assert.Equal("", Vars()["MwSt.Text1"]);
        Assert.Equal("19% MwSt", Vars()["MwSt.Text"]);
    }

    [Fact]
    public void ChapterSumsAndPositionsAreNetOrGross()
    {
        Viewer.ShowOffer(Doc<Offer>(0));
        // Chapter variables join one value per chapter, each ended by \r, and the two positions
        // lie in chapters A and B.
        Assert.Equal("1\r2\r", Vars()["Kapitel.Nummer"]);
        Assert.Equal("A\rB\r", Vars()["Kapitel.Name"]);
        Assert.Equal("EUR 100,00\rEUR 50,50\r", Vars()["Kapitel.Summe"]);

        var gross = Doc<Offer>(0);
        gross.UseNettoAmout = false;
        Viewer.ShowOffer(gross);
        // Gross sums: 100,00 × 1,19 = 119,00 and 50,50 × 1,07 = 54,035, printed as 54,04. The
        // position Summe follows the same switch.
        Assert.Equal("EUR 119,00\rEUR 54,04\r", Vars()["Kapitel.Summe"]);
        Assert.Equal(new[] { "119,00", "54,04" }, Records().Select(r => r["Summe"]));
    }

    [Fact]
    public void SwissDocumentsShowTheVatValueWithOneDecimal()
    {
        var offer = Doc<Offer>(0);
        offer.IsSwiss = true;
        offer.DocumentItems.Add(new DocumentItem { MainGroup = "A", Name = "Porto", Quantity = 1, Price = 33.33m, VAT = 7.7m });
        Viewer.ShowOffer(offer);
        // The added item is the third rate. Its text keeps two decimals (7,7% of 33,33 = 2,566…,
        // shown as 2,57), while MwSt.Wert3 rounds it to one decimal, 2,6.
        Assert.Equal("7,7% MwSt auf 33,33 = 2,57", Vars()["MwSt.Text3"]);
        Assert.Equal("2,6", Vars()["MwSt.Wert3"]);
        Assert.Equal("33,33", Vars()["MwSt.NettoSumme3"]);
    }

    [Fact]
    public void SmallBusinessesPrintNoNetAndVatTexts()
    {
        // MicroEnterprice set to 1 marks the business as small.
        Setting("Extra", "MicroEnterprice", "1");
        var offer = Doc<Offer>(0);
        foreach (var item in offer.DocumentItems) item.VAT = 0;
        Viewer.ShowOffer(offer);
        var v = Vars();
        Assert.Equal("True", v["IstKleinstunternehmer"]);
        Assert.Equal(new[] { "", "", "", "" }, new[] { v["NettoText"], v["NettoSumme"], v["MwSt.Summe"], v["MwSt.Text"] });
        // With every rate at 0, the gross total equals the net 150,50.
        Assert.Equal("150,50", v["BruttoSumme"]);
    }
}
