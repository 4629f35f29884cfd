/*
 * Copies the shipped empty main.mdb into a working folder and runs three business-layer services
 * on that copy. First it saves a Teamwork time entry and reads it back by the identity the save
 * returned. Next it saves a goods receipt with one product line and reloads it. Last it inserts a
 * text block and makes its key the invoice default for its category. Each step prints what came
 * back from the database, so the console output shows whether each round trip worked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WelleNex.BusinessLayer;
using WelleNex.BusinessLayer.Teamwork;

// Example: the business layer's services on a copy of the empty main.mdb: a Teamwork time booking, a
// goods receipt and a default text block for invoices.
// Run: mono bin/examples/BusinessLayer.Example.exe [folder]   (the copy goes to folder/main.mdb)
class Program
{
    static void Main(string[] args)
    {
        string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "wellenex-example");
        Directory.CreateDirectory(folder);
        string mdb = Path.Combine(folder, "main.mdb");
        // The copy is overwritten on every run, so each run starts from the empty database. The
        // source is found as ../Database/main.mdb next to the executable's folder, not the working
        // directory.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Database", "main.mdb"), mdb, true);

        var times = new TeamworkTimePerEntryAccess(mdb);
        int timeId = times.save_get_identity(new TeamworkTimePerEntry { Entry_ID = 1, Employee_ID = 1, Date = DateTime.Now, Peroid = TimeSpan.FromMinutes(90), Work = "Beratung" });
        TeamworkTimePerEntry time = times.get(timeId);
        // The flag prints true for any Bill_ID other than -1.
        Console.WriteLine("Zeit: " + time.Work + " " + time.Peroid + ", verrechnet: " + (time.Bill_ID != -1));

        var receipts = new WareneingangDal(mdb);
        int receiptId = receipts.save(new Wareneingang { Datum = DateTime.Today, Lieferant = "Lager AG", Kommentar = "vollständig", Produkte = new List<WareneingangProdukt> { new WareneingangProdukt { Produkt_ID = 1, Menge = 12 } } });
        Wareneingang receipt = receipts.Get(receiptId);
        Console.WriteLine("Wareneingang " + receipt.ID + " von " + receipt.Lieferant + ": " + receipt.Produkte.Count + " Position(en)");

        var texts = new StandardTextsManager(mdb);
        StandardTexts text = texts.Insert(new StandardTexts { Category = "PayCondition", Key = "30 Tage", Val = "Zahlbar binnen 30 Tagen netto." });
        // The default is stored by key, so it takes the Key from the object that Insert returned.
        texts.SaveDefaultText(StandardTextsManager.Documents.DocumentRechnung, StandardTextsManager.Categorys.PayCondition, text.Key);
        Console.WriteLine("Zahlungsbedingung '" + text.Key + "' ist Standard für " + texts.GetSettingsSection(text));
    }
}
