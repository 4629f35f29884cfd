/*
 * Tests ReportUpgrade and LlJobs against a private copy of a report template in a per-test
 * temporary folder. The constructor copies the template, each test changes the copy through the
 * upgrade or LlJobs calls, and then checks the result. The checks reopen the template read-only
 * through Open and walk table lines through Lines. Dispose deletes the whole folder, so no test
 * sees another test's edits.
 */
using System;
using System.IO;
using System.Linq;
using combit.ListLabel17.Dom;
using WelleNex.BusinessLayer.LLDomApi;
using WelleNex.BusinessLayer.Upgrade;
using Xunit;

/// <summary>
/// ReportUpgrade and LlJobs on a copy of an older template (Data/RptMain.lst) in a temporary
/// folder, read back through the report engine stand-in's DOM.
/// </summary>
public class TemplateTests : IDisposable
{
    /// <summary>
    /// The GUID in "N" format gives each test its own folder. xUnit builds a new class instance for
    /// every test, so each test gets a fresh copy.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "template_" + Guid.NewGuid().ToString("N"));
    readonly string file;

    public TemplateTests()
    {
        Directory.CreateDirectory(folder);
        file = Path.Combine(folder, "RptMain.lst");
        // CodeBase is a URI, so it is turned into a local path to find the MigrationData folder
        // next to the test assembly.
        File.Copy(Path.Combine(Path.GetDirectoryName(new Uri(typeof(TemplateTests).Assembly.CodeBase).LocalPath), "MigrationData", "RptMain.lst"), file);
    }

    public void Dispose()
    {
        // The recursive delete also removes files a test writes into the folder, such as text.txt.
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// Opens the template read-only after the code under test has written it. Callers must Close
    /// the project themselves.
    /// </summary>
    ProjectList Open()
    {
        ProjectList proj = LlJobs.GetLlProjectObject();
        proj.Open(file, LlDomFileMode.Open, LlDomAccessMode.ReadOnly, true);
        return proj;
    }

    /// <summary>
    /// Takes the first sub-item of the named report container as a table and lets the selector pick
    /// the line collection, e.g. l =&gt; l.Footer. If the object is not a report container, or its
    /// first sub-item is not a table, the casts throw.
    /// </summary>
    static TableLineCollection Lines(ProjectList proj, string container, Func<TableLines, TableLineCollection> kind)
    {
        return kind(((SubItemTable)((ObjectReportContainer)proj.Objects[container]).SubItems[0]).Lines);
    }

    [Fact]
    public void MigrateTo2012_RenamesTheOldVariablesAndRebuildsTheItemList()
    {
        // The migration rewrites the template in place; everything after this reads the rewritten
        // file.
        ReportUpgrade.MigrateTo2012(file);

        ProjectList proj = Open();
        Assert.Equal("Kunde.Email", proj.ProjectParameters[LlProjectParameter.MailTo].Contents);
        Assert.Null(proj.Objects["Fußzeile"]);
        Assert.Equal("not DokumentTyp.Mahnung", proj.Objects["Dokument-Nummer"].Condition);
        Assert.Equal("Kunde.Titel + \" \" + Kunde.Kontaktperson", ((ObjectText)proj.Objects["Empfänger"]).Paragraphs[1].Contents);
        Assert.Contains(@"\'abVortext\'bb", ((ObjectRtf)proj.Objects["Vortext"]).Source.Text);
        Assert.Equal("«Artikelbeschreibung»", ((TableFieldRtf)Lines(proj, "Artikelliste", l => l.Data)[0].Fields[1]).Contents);
        Assert.Equal("«Zahlungsbedingungen»", ((TableFieldRtf)Lines(proj, "Artikelliste", l => l.Footer)[0].Fields[0]).Contents);
        Assert.Equal("LastPage() AND FaelligkeitsDatum<>\"\"", Lines(proj, "Artikelliste", l => l.Footer)[1].Condition);
        Assert.Equal("Unterkapitel", ((TableLineGroupHeader)Lines(proj, "Artikelliste", l => l.GroupHeader)[0]).GroupBy);
        Assert.Equal("Mahnung.EingangsBetrag<>0", Lines(proj, "Zahlungen", l => l.Data)[0].Fields[1].Condition);
        Assert.Equal("Str$(Cond(Einzelpreis=\"0\",\"\",Fstr$(Summe,\"-##,###,##&.##\")))", Lines(proj, "Artikelliste", l => l.GroupFooter)[0].Fields[0].Contents);
        // Line conditions, RTF cell conditions, footers and group lines of the other tables
        Assert.Equal("Mahnung.EingangsBetrag<>0", Lines(proj, "Zahlungen", l => l.Data)[0].Condition);
        Assert.Equal("Mahnung.SummeEingaenge<>0", Lines(proj, "Zahlungen", l => l.Header)[0].Fields[0].Condition);
        Assert.Equal("Mahnung.SummeEingaenge<>0", Lines(proj, "Zahlungen", l => l.Header)[0].Condition);
        Assert.Equal("Mahnung.OffeneForderung<>0", Lines(proj, "Zahlungen", l => l.Footer)[0].Condition);
        Assert.Equal("Waehrung + \" \" + Mahnung.OffeneForderung", Lines(proj, "Zahlungen", l => l.Footer)[0].Fields[0].Contents);
        Assert.Equal("Mahnung.Rechnungsdatum", ((TableLineGroupHeader)Lines(proj, "Zahlungen", l => l.GroupHeader)[0]).GroupBy);
        Assert.Contains(proj.SumVariables, v => v.Name == "@Kapitelsumme" && v.Contents == "Summe");
        // The project is closed before the raw file text is checked.
        proj.Close();
        Assert.Contains("Cond(Val(Einzelpreis)=0,\"\", Fstr$(Summe,\"-##,###,##&.##\"))", File.ReadAllText(file));
    }

    [Fact]
    public void AddReminderLayer_PutsSubjectAndTableOnANewLayerOnce()
    {
        // The second call, together with Assert.Single on Mahnbetreff below, checks that repeating
        // the call adds no second subject or layer objects.
        ReportUpgrade.add_reminder_layer(file);
        ReportUpgrade.add_reminder_layer(file);

        ProjectList proj = Open();
        Layer layer = proj.Layers["Mahnung"];
        Assert.Equal("0", layer.Visible);
        Assert.Equal("DokumentTyp.Mahnung", layer.Condition);
        // The layer keeps its id as a string, while an object holds it as an int, hence the
        // int.Parse.
        Assert.Equal(int.Parse(layer.LayerId), proj.Objects["Mahnbetreff"].LayerId);
        Assert.Equal(8, ((SubItemTable)((ObjectReportContainer)proj.Objects["Mahnung"]).SubItems[0]).Lines.Footer.Count);
        Assert.Equal("not DokumentTyp.Mahnung", proj.Objects["Artikelliste"].Condition);
        Assert.Single(proj.Objects, o => o.Name == "Mahnbetreff");
        proj.Close();
    }

    [Fact]
    public void LlJobs_SetAndReadTheLogoAndTheRtfText()
    {
        Assert.Equal("logo2010.png", LlJobs.GetPicturePath(file, "Logo"));
        // SetPicture gets no object name, yet the new path is read back under "Logo".
        Assert.True(LlJobs.SetPicture(file, "/bilder/logo.png"));
        Assert.Equal("/bilder/logo.png", LlJobs.GetPicturePath(file, "Logo"));

        Assert.True(LlJobs.setRtfObjectValue(file, "Vortext", @"{\rtf1 Neuer Vortext}"));
        Assert.Equal(@"{\rtf1 Neuer Vortext}", LlJobs.getRtfObjectValue(file, "Vortext"));
        // Writing RTF to a non-RTF object returns false.
        Assert.False(LlJobs.setRtfObjectValue(file, "Logo", "x"));

        Assert.True(LlJobs.IsObjectAvailable(file, "Logo", LlJobs.LLObjects.ObjectDrawing));
        // The availability check matches the object type as well as the name, so the same "Logo"
        // fails as ObjectRtf.
        Assert.False(LlJobs.IsObjectAvailable(file, "Logo", LlJobs.LLObjects.ObjectRtf));
    }

    [Fact]
    public void ClearContents_EmptiesTheTextBetweenTheMarkers()
    {
        string text = Path.Combine(folder, "text.txt");
        // Trace: key "K" followed by "[abc]" is cleared to "[]". The earlier "[1]" without the key
        // stays, giving "A[1]K[]x".
        File.WriteAllText(text, "A[1]K[abc]x");

        Assert.True(LlJobs.ClearContents(text, "K", "[", "]"));
        Assert.Equal("A[1]K[]x", File.ReadAllText(text));
        // A missing key, a missing open marker or a missing close marker each return false and
        // leave the file as it was, as the final assertion shows.
        Assert.False(LlJobs.ClearContents(text, "Z", "[", "]"));
        Assert.False(LlJobs.ClearContents(text, "K", "<", "]"));
        Assert.False(LlJobs.ClearContents(text, "K", "[", ">"));
        Assert.Equal("A[1]K[]x", File.ReadAllText(text));
    }
}
