/*
 * Checks the low-level reads the reports rely on, each against its own fresh database.
 * BaseOleDbDataAccess supplies scalars, readers and full tables, customer lookups go through
 * CustomerManager over CustomerRepository, and PublicCode.FillMainInfoObject fills MainInfo from
 * the Settings table. The reads take the .mdb path, while FillMainInfoObject and the inserts take
 * the connection string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using WelleNex.BrinoLix.BusinessLayer;
using Xunit;

/// <summary>
/// The reads of the boss overview (BaseOleDbDataAccess), the customer choice of the open-items
/// report (CustomerManager over CustomerRepository) and the currency and VAT of MainInfo.
/// </summary>
public class ReportDataAccessTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new class instance for every test, so each test gets its own database.
    /// </summary>
    private readonly ReportData _data = new ReportData();

    public void Dispose() { _data.Dispose(); }

    [Fact]
    public void BaseOleDbDataAccessReadsScalarsReadersAndTables()
    {
        var sda = new BaseOleDbDataAccess();
        // A sum over no payments comes back as a value whose text is empty, not as 0.
        Assert.Equal(string.Empty, sda.GetScalar(_data.Db.MdbPath, "SELECT Sum(Betrag) FROM Payments WHERE (ReId=1);").ToString());

        _data.Invoice(1, "0", "1/5/2024", 100, 100, 100);
        _data.Invoice(2, "1", "1/6/2024", 100, 100, 0);
        _data.Invoice(3, "0", "1/7/2024", 100, 100, 100);
        var ids = new List<int>();
        // Only invoices 1 and 3 have Stat '0', and their IDs come back in insert order.
        using (var reader = sda.GetDataReader(_data.Db.MdbPath, "SELECT Id FROM Invoices WHERE Stat='0';"))
            reader.ReadAll(r => ids.Add(r.Get<int>("Id")));
        Assert.Equal(new[] { 1, 3 }, ids);

        DataTable invoices = sda.GetFullDataTable(_data.Db.MdbPath, "Invoices");
        Assert.Equal(3, invoices.Rows.Count);
        // Row 1 is the second inserted invoice, dated "1/6/2024" in M/D/YYYY, so January 6.
        Assert.Equal(new DateTime(2024, 1, 6), invoices.Rows[1]["Datum"]);
    }

    [Fact]
    public void CustomersComeFromTheCustomersTable()
    {
        _data.Sql("INSERT INTO Customers (ID, Firma, Strasse, PLZ, Ort, Land) VALUES (1, 'Zeta KG', 'Ring 2', '80331', 'München', 'Deutschland')",
            "INSERT INTO Customers (ID, Firma, Strasse, PLZ, Ort, Land) VALUES (2, 'Alpha GmbH', 'Weg 1', '1010', 'Wien', 'Österreich')");
        var manager = new CustomerManager(new CustomerRepository(_data.Db.MdbPath));

        WelleNex.BrinoLix.Access.Customer customer = manager.GetCustomerByID("2");
        Assert.Equal(new[] { "2", "Alpha GmbH" }, new[] { customer.ID, customer.Firma });
        // The data block joins company, street, "postcode city" and country with "\n".
        Assert.Equal("Zeta KG\nRing 2\n80331 München\nDeutschland", manager.GetCustomerDataBlock("1"));
        // An unknown ID yields null rather than throwing.
        Assert.Null(manager.GetCustomerByID("3"));
        // Sorting by Firma puts Alpha GmbH before Zeta KG, and an empty filter returns every row.
        Assert.Equal("Alpha GmbH", manager.GetAllCustomers("Firma", "").Rows[0]["Firma"]);
        Assert.Equal(1, manager.GetAllCustomers("", "Land = 'Österreich'").Rows.Count);
    }

    [Fact]
    public void MainInfoTakesCurrencyAndVatFromSettings()
    {
        _data.Sql("INSERT INTO Settings ([Section],[Key],[Val]) VALUES ('Currency','standard','EUR')",
            "INSERT INTO Settings ([Section],[Key],[Val]) VALUES ('VAT','Val1','19')",
            "INSERT INTO Settings ([Section],[Key],[Val]) VALUES ('VAT','Val2','7,5')");

        PublicCode.FillMainInfoObject(_data.Db.ConnectionString);

        Assert.Equal("EUR", PublicCode.MainInfo.CurrencySymbol);
        // "7,5", written with a decimal comma, is read as 7.5.
        Assert.Equal(new[] { 19f, 7.5f }, new[] { PublicCode.MainInfo.VATPercentage1, PublicCode.MainInfo.VATPercentage2 });
    }
}
