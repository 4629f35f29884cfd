/*
 * Tests StandardTextsManager on a fresh test database per test: text blocks are inserted, read,
 * updated, listed by category and deleted. GetText falls back to a default. A default text is tied
 * to one document per category through SaveDefaultText and DeleteDefaultText.
 */
using System;
using System.Linq;
using WelleNex.BusinessLayer;
using Xunit;

public class StandardTextsTests : IDisposable
{
    /// <summary>
    /// A new database per test, since xUnit creates the class once for every test; Dispose removes
    /// it.
    /// </summary>
    private readonly TestDatabase _db = new TestDatabase();

    public void Dispose() { _db.Dispose(); }

    [Fact]
    public void TextBlocksAreInsertedReadUpdatedListedAndDeleted()
    {
        var manager = new StandardTextsManager(_db.MdbPath);
        // Insert returns the stored text with its new ID, used below.
        StandardTexts skonto = manager.Insert(new StandardTexts { Category = "PayCondition", Key = "Skonto", Val = "2% Skonto bei Zahlung binnen 8 Tagen" });
        manager.Insert(new StandardTexts { Category = "PayCondition", Key = "Netto", Val = "30 Tage netto" });
        manager.Insert(new StandardTexts { Category = "EndText", Key = "Gruß", Val = "Mit freundlichen Grüßen" });

        Assert.Equal("2% Skonto bei Zahlung binnen 8 Tagen", manager.GetById(skonto.ID).Val);
        // The apostrophe checks that such text survives the update.
        skonto.Val = "3% Skonto, 's gilt";
        Assert.Equal(1, manager.Update(skonto));
        // Only PayCondition texts come back, Netto before Skonto, although Skonto was inserted
        // first.
        Assert.Equal(new[] { "Netto", "Skonto" }, manager.GetByCategory("PayCondition").Select(t => t.Key));
        Assert.Equal("3% Skonto, 's gilt", manager.GetAll().Single(t => t.ID == skonto.ID).Val);

        manager.Delete(skonto.ID);
        // After Delete the lookup returns null rather than an empty text.
        Assert.Null(manager.GetById(skonto.ID));
        Assert.Equal(2, manager.GetAll().Count);
    }

    [Fact]
    public void GetTextGivesTheTextAtTheIndexOrTheDefault()
    {
        var manager = new StandardTextsManager(_db.MdbPath);
        manager.Insert(new StandardTexts { Category = "ShortText", Key = "Dank", Val = "Vielen Dank" });

        Assert.Equal("Vielen Dank", manager.GetText("ShortText", 0, "Standard").Val);
        // Index 1 is past the only ShortText, so a new text with ID 0 carrying the default value
        // comes back.
        StandardTexts fallback = manager.GetText("ShortText", 1, "Standard");
        Assert.Equal(0, fallback.ID);
        Assert.Equal("Standard", fallback.Val);
    }

    [Fact]
    public void ADefaultTextBelongsToOneDocumentPerCategory()
    {
        var manager = new StandardTextsManager(_db.MdbPath);
        StandardTexts skonto = manager.Insert(new StandardTexts { Category = "PayCondition", Key = "Skonto", Val = "2% Skonto" });

        manager.SaveDefaultText(StandardTextsManager.Documents.DocumentRechnung, StandardTextsManager.Categorys.PayCondition, "Skonto");
        Assert.True(manager.IsDefaultText(skonto));
        Assert.Equal("DocumentRechnung", manager.GetSettingsSection(skonto));

        // Saving the same key as default for another document moves it: the section changes from
        // DocumentRechnung to DocumentAngebot.
        manager.SaveDefaultText(StandardTextsManager.Documents.DocumentAngebot, StandardTextsManager.Categorys.PayCondition, "Skonto");
        Assert.Equal("DocumentAngebot", manager.GetSettingsSection(skonto));

        manager.DeleteDefaultText(StandardTextsManager.Documents.DocumentAngebot, StandardTextsManager.Categorys.PayCondition, "Skonto");
        Assert.False(manager.IsDefaultText(skonto));
        // Once deleted, the text is no longer a default and its section is the empty string.
        Assert.Equal("", manager.GetSettingsSection(skonto));
    }
}
