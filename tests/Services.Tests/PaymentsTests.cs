/*
 * Tests the payment, invoice and open-item managers of DataController against the test database.
 * NewInvoice inserts a raw invoice row, and InvoiceValue reads columns straight from the table to
 * check what the managers wrote. Payments lower the open amount of their invoice, and the paid
 * status follows the open amount.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using BrilaTix.BusinessLayer.Documents;
using WelleNex.Payments.BusinessLayer;
using Xunit;

public class PaymentsTests : AppFolderTest
{
    /// <summary>
    /// The invoice starts unpaid: Stat '0', MahnStatus 0, and OffeneBetrag equal to GesamtBetrag.
    /// </summary>
    private int NewInvoice(int kunde, DateTime datum, decimal brutto)
    {
        return Insert("INSERT INTO Invoices (ReNr, Stat, KundeID, KundeName, Datum, GesamtBetrag, OffeneBetrag, MahnStatus) VALUES (1, '0', ?, 'Huber', ?, ?, ?, 0)", kunde, datum, brutto, brutto);
    }

    /// <summary>
    /// The column name is put into the SQL text, so only fixed names are passed. The connection is
    /// closed in finally, even when the query fails.
    /// </summary>
    private object InvoiceValue(int id, string column)
    {
        var da = new WelleNex.DataAccessLayer.OleDbDataAccess(Db.ConnectionString);
        da.OpenConnection();
        try { return da.GetSingleResult("SELECT " + column + " FROM Invoices WHERE ID = ?", id); }
        finally { da.CloseConnection(); }
    }

    [Fact]
    public void PaymentsAreSavedListedPerInvoiceAndSettleTheOpenTotal()
    {
        int id = NewInvoice(1, new DateTime(2024, 2, 1), 100);
        var controller = new DataController("Default", Db.MdbPath);
        Invoice invoice = controller.InvoiceMan.GetInvoiceByID(id);
        Assert.Equal(100m, invoice.OffenerBetrag);

        var first = new Payment { Datum = new DateTime(2024, 2, 10), Betrag = 40, Status = Subject.Receipt, Bemerkungen = "Anzahlung" };
        Assert.True(controller.PaymentMan.SavePayment(first, invoice));
        Assert.Equal(60m, invoice.OffenerBetrag);
        // An empty Hashtable means no filter, so this is the open total over all invoices.
        Assert.Equal(60f, controller.OutstandingPaymentMan.GetTotalOutstanding(new Hashtable()));

        // Saving the same payment again updates it rather than adding one: 100 - 30 = 70.
        first.Betrag = 30;
        Assert.True(controller.PaymentMan.SavePayment(first, invoice));
        Assert.Equal(70m, invoice.OffenerBetrag);

        // The payment and its Skonto together settle the rest: 100 - 30 - (67 + 3) = 0. Stat then
        // becomes "1" and the total open is 0.
        Assert.True(controller.PaymentMan.SavePayment(new Payment { Datum = new DateTime(2024, 2, 20), Betrag = 67, Skonto = 3, Status = Subject.Receipt }, invoice));
        Assert.Equal(new[] { 30m, 67m }, controller.PaymentMan.GetAllPayments(id.ToString()).Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["Betrag"])));
        Assert.Equal("1", InvoiceValue(id, "Stat"));
        Assert.Equal(0f, controller.OutstandingPaymentMan.GetTotalOutstanding(new Hashtable()));

        Payment read = controller.PaymentMan.GetPaymentByID(first.ID);
        Assert.Equal("Anzahlung", read.Bemerkungen);
        Assert.Equal(Subject.Receipt, read.Status);

        // Deleting the 30 payment leaves 100 - 67 - 3 = 30 open, and Stat goes back to "0".
        Assert.True(controller.PaymentMan.DeletePayment(first.ID, invoice));
        Assert.Equal(30m, controller.InvoiceMan.GetInvoiceByID(id).OffenerBetrag);
        Assert.Equal("0", InvoiceValue(id, "Stat"));
        Assert.Single(controller.InvoiceMan.GetPayments(id).Rows);
    }

    [Fact]
    public void OpenItemsAreFilteredByCustomerAndInvoiceDate()
    {
        NewInvoice(1, new DateTime(2024, 1, 31, 18, 0, 0), 10);
        NewInvoice(1, new DateTime(2024, 3, 1), 20);
        NewInvoice(2, new DateTime(2024, 2, 15), 40);
        var open = new DataController("Default", Db.MdbPath).OutstandingPaymentMan;

        // Customer 1 has 10 + 20 = 30 open.
        Assert.Equal(30f, open.GetTotalOutstanding(new Hashtable { { "CustomerID", "1" } }));
        var january = new Hashtable { { "FromDate", new DateTime(2024, 1, 31) }, { "ToDate", new DateTime(2024, 2, 15) } };
        // The 18:00 invoice on FromDate and the invoice dated exactly ToDate both count, while the
        // March one does not: 10 + 40 = 50.
        Assert.Equal(50f, open.GetTotalOutstanding(january));
        Assert.Equal(new[] { 10m, 40m }, open.GetData(january).Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["OffeneBetrag"])));
    }

    [Fact]
    public void AnInvoiceUpdateWritesDunningAndRepetition()
    {
        int id = NewInvoice(1, new DateTime(2024, 2, 1), 100);
        var invoices = new DataController("Default", Db.MdbPath).InvoiceMan;
        Invoice invoice = invoices.GetInvoiceByID(id);
        invoice.MahnStatus = 2;
        invoice.NextMahndatum = new DateTime(2024, 4, 1);

        Assert.Equal(1, invoices.UpdateInvoice(invoice));
        Invoice read = invoices.GetInvoiceByID(id);
        Assert.Equal(2, read.MahnStatus);
        Assert.Equal(new DateTime(2024, 4, 1), read.NextMahndatum);
        // Wiederholung was never set and reads back as DateTime.MinValue.
        Assert.Equal(DateTime.MinValue, read.Wiederholung);
        // This test inserted only one invoice, so there is no row at id + 1 and the lookup gives
        // null.
        Assert.Null(invoices.GetInvoiceByID(id + 1));
    }
}
