/*
 * Tests the Teamwork data access classes on the test database. Categories and time bookings go
 * through save, get, update and delete. An older time table without Bill_ID is read. Entry links
 * load their customer, product, distributor or list value by token, with one link per entry and
 * kind.
 */
using System;
using System.Linq;
using WelleNex.BusinessLayer;
using WelleNex.BusinessLayer.Teamwork;
using Xunit;

public class TeamworkTests : AppFolderTest
{
    [Fact]
    public void CategoriesAreSavedReadUpdatedAndDeleted()
    {
        var dal = new TeamworkCategoryAccess(Db.MdbPath);
        // save_get_identity returns the new ID; the apostrophe checks quoting.
        int id = dal.save_get_identity(new TeamworkCategory { Name = "Kunden's Projekte", Index = 2, Icon = TeamworkIcon.about });

        TeamworkCategory read = dal.get(id);
        Assert.Equal("Kunden's Projekte", read.Name);
        Assert.Equal(2, read.Index);

        read.Name = "Intern";
        Assert.Equal(1, dal.update(read));
        // get() without an id lists all categories; only one exists here.
        Assert.Equal("Intern", dal.get().Single().Name);

        Assert.Equal(1, dal.delete(id));
        // A deleted category reads back as an object with ID 0, while a deleted time booking reads
        // back as null.
        Assert.Equal(0, dal.get(id).ID);
    }

    [Fact]
    public void TimeBookingsAreSavedReadUpdatedAndUnbilled()
    {
        var dal = new TeamworkTimePerEntryAccess(Db.MdbPath);
        // The period spans more than a day (1 day, 2:15) to check it reads back whole.
        var time = new TeamworkTimePerEntry { Entry_ID = 7, Employee_ID = 3, Date = new DateTime(2024, 3, 5, 14, 30, 0), Peroid = new TimeSpan(1, 2, 15, 0), Work = "Montage", Bill_ID = 12 };
        time.ID = dal.save_get_identity(time);

        TeamworkTimePerEntry read = dal.get(time.ID);
        Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), read.Date);
        Assert.Equal(new TimeSpan(1, 2, 15, 0), read.Peroid);
        Assert.Equal("Montage", read.Work);
        Assert.Equal(12, read.Bill_ID);

        read.Cleared = true;
        Assert.Equal(1, dal.update(read));
        Assert.True(dal.get_entry_times_employee(3).Single().Cleared);

        // Rows billed with Bill_ID 12 are reset to -1 and not cleared; one row is affected.
        Assert.Equal(1, dal.updateBillIdAndCleared(12));
        TeamworkTimePerEntry unbilled = dal.get_entry_times(7).Single();
        Assert.Equal(-1, unbilled.Bill_ID);
        Assert.False(unbilled.Cleared);

        Assert.Equal(1, dal.delete(time.ID));
        Assert.Null(dal.get(time.ID));
    }

    [Fact]
    public void AnOldTimeTableGetsBillIdAndItsRowsAreRead()
    {
        // Builds the time table in its older layout, without a Bill_ID column, before the access
        // class touches it.
        Execute("CREATE TABLE TeamworkTimePerEntry (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, Entry_ID long, Employee_ID long, [Date] DATETIME NOT NULL, [Period] text(15), [Work] text(255), [Cleared] YESNO)");
        Execute("INSERT INTO TeamworkTimePerEntry (Entry_ID, Employee_ID, [Date], [Period], [Work], [Cleared]) VALUES (4, 1, ?, '01:00:00', 'Alt', False)", new DateTime(2011, 1, 2));
        var dal = new TeamworkTimePerEntryAccess(Db.MdbPath);

        // Old rows read back with Bill_ID -1. The second identical read checks that nothing
        // changes on the next call.
        Assert.Equal(-1, dal.get_entry_times(4).Single().Bill_ID);
        Assert.Equal(-1, dal.get_entry_times(4).Single().Bill_ID);
    }

    [Fact]
    public void LinksLoadTheirCustomerProductDistributorAndListValue()
    {
        int customer = Insert("INSERT INTO Customers (Nummer, Firma) VALUES ('K-1', 'Huber GmbH')");
        int product = Insert("INSERT INTO Products ([Name]) VALUES ('Schraube')");
        int distributor = Insert("INSERT INTO Distributors (CompanyName, MyCustomerNumber) VALUES ('Lager AG', 'L-9')");
        int group = Insert("INSERT INTO Lists ([Section], [Val]) VALUES ('CustomerGroup', 'Stammkunden')");
        var dal = new TeamZuordnungAccess(Db.MdbPath);
        dal.save(new TeamworkZuordnung { Entry_ID = 1, Token = Communitys.Customer, Community_ID = customer });
        dal.save(new TeamworkZuordnung { Entry_ID = 1, Token = Communitys.Product, Community_ID = product });
        dal.save(new TeamworkZuordnung { Entry_ID = 1, Token = Communitys.Distributor, Community_ID = distributor });
        dal.save(new TeamworkZuordnung { Entry_ID = 1, Token = Communitys.CustomerGroup, Community_ID = group });

        // Each link's Value is typed by its token: CustomerC, ProductC, DistributorC, or the
        // list's Val string for CustomerGroup.
        var links = dal.get(1).ToDictionary(l => l.Token, l => l.Value);

        Assert.Equal("Huber GmbH", ((CustomerC)links[Communitys.Customer]).Firma);
        Assert.Equal("Schraube", ((ProductC)links[Communitys.Product]).Name);
        Assert.Equal("L-9", ((DistributorC)links[Communitys.Distributor]).MyCustomerNumber);
        Assert.Equal("Stammkunden", links[Communitys.CustomerGroup]);
    }

    [Fact]
    public void AnEntryHasOneLinkPerKindAndADistributorWithoutIdStaysEmpty()
    {
        var dal = new TeamZuordnungAccess(Db.MdbPath);
        dal.check_table();
        // The second call has the same Entry_ID and Token, so it updates the existing link instead
        // of adding one; Single below relies on that.
        Assert.Equal(1, dal.try_update_save(new TeamworkZuordnung { Entry_ID = 2, Token = Communitys.Distributor, Community_ID = 5 }));
        Assert.Equal(1, dal.try_update_save(new TeamworkZuordnung { Entry_ID = 2, Token = Communitys.Distributor, Community_ID = 0 }));

        TeamworkZuordnung link = dal.get(2).Single();
        Assert.Equal(0, link.Community_ID);
        // A distributor link with Community_ID 0 loads no value.
        Assert.Null(link.Value);

        // delete_from_entry removes every link of the entry.
        Assert.Equal(1, dal.delete_from_entry(2));
        Assert.Empty(dal.get(2));
    }
}
