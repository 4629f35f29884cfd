/*
 * Tests WareneingangDal on a fresh test database per test: a goods receipt and its product lines
 * are saved, read, updated and deleted. A fractional quantity must survive under a culture that
 * writes decimals with a comma. Update changes only lines that are already stored.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using WelleNex.BusinessLayer;
using Xunit;

public class WareneingangTests : IDisposable
{
    private readonly TestDatabase _db = new TestDatabase();

    public void Dispose() { _db.Dispose(); }

    /// <summary>
    /// The receipt has one fractional quantity (2.5) and a comment with an apostrophe, both checked
    /// after reading back.
    /// </summary>
    private static Wareneingang NewReceipt()
    {
        return new Wareneingang
        {
            Bestellung_ID = 4,
            Datum = new DateTime(2024, 5, 6, 8, 15, 0),
            Kommentar = "Karton's beschädigt",
            Lieferant = "Lager AG",
            Produkte = new List<WareneingangProdukt>
            {
                new WareneingangProdukt { Produkt_ID = 10, Menge = 2.5m },
                new WareneingangProdukt { Produkt_ID = 11, Menge = 1 }
            }
        };
    }

    [Fact]
    public void AReceiptWithItsLinesIsSavedReadUpdatedAndDeleted()
    {
        var dal = new WareneingangDal(_db.MdbPath);
        int id = dal.save(NewReceipt());

        Wareneingang read = dal.Get(id);
        Assert.Equal(new DateTime(2024, 5, 6, 8, 15, 0), read.Datum);
        Assert.Equal("Karton's beschädigt", read.Kommentar);
        // The lines are sorted by Produkt_ID, since the read order is not fixed by these
        // assertions.
        Assert.Equal(new[] { 2.5m, 1m }, read.Produkte.OrderBy(p => p.Produkt_ID).Select(p => p.Menge));
        // save gives every line the new receipt ID as Wareneingang_ID.
        Assert.All(read.Produkte, p => Assert.Equal(id, p.Wareneingang_ID));

        read.Lieferant = "Huber GmbH";
        read.Produkte[0].Menge = 4;
        Assert.Equal(1, dal.Update(read));
        Wareneingang updated = dal.GetAll().Single();
        Assert.Equal("Huber GmbH", updated.Lieferant);
        Assert.Contains(updated.Produkte, p => p.Menge == 4);

        // After deleting with true, no product lines remain, so delete_all_products finds 0.
        Assert.Equal(1, dal.delete_wareneingang(id, true));
        Assert.Null(dal.Get(id));
        Assert.Equal(0, dal.delete_all_products(id));
    }

    [Fact]
    public void AQuantityWithAFractionIsSavedUnderACommaCulture()
    {
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        // de-DE writes 2.5 as "2,5"; the saved quantity must still read back as 2.5.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var dal = new WareneingangDal(_db.MdbPath);
            int id = dal.save(NewReceipt());
            Assert.Equal(new[] { 2.5m, 1m }, dal.Get(id).Produkte.OrderBy(p => p.Produkt_ID).Select(p => p.Menge));
        }
        finally { Thread.CurrentThread.CurrentCulture = culture; }
    }

    [Fact]
    public void OneLineIsDeletedAndLinesNotYetStoredAreNotAddedByUpdate()
    {
        var dal = new WareneingangDal(_db.MdbPath);
        int id = dal.save(NewReceipt());
        Wareneingang read = dal.Get(id);

        Assert.Equal(1, dal.delete_product(read.Produkte[0].ID));
        // The added line has no ID yet, and Update does not insert it: only Produkt_ID 11 remains.
        read.Produkte.Add(new WareneingangProdukt { Wareneingang_ID = id, Produkt_ID = 12, Menge = 3 });
        dal.Update(read);

        Assert.Equal(new[] { 11 }, dal.Get(id).Produkte.Select(p => p.Produkt_ID));
    }
}
