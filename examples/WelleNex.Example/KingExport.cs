/*
 * Adds an "export" command that first sets up the application as it is at start-up. It then prints
 * the rows Generic.GetExportData returns for each of seven export titles. Without a folder it
 * builds a throwaway installation: it copies settings.ini, fills a copy of the empty database with
 * VAT settings, products, a customer, a distributor, three invoices with heads, lines and
 * payments, and one credit note. Titles flagged for a date choice print twice when FROM and TO are
 * given: once over all data and once over the range. Print and Text render each DataTable as
 * pipe-separated lines.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using WelleNex.DataAccessLayer;
using WelleNex.KingExport;

// KingExport: prints the rows of the seven exports, as the export program gets them.
partial class Program
{
    static void AddKingExport()
    {
        Commands.Add("export", new Command("[FOLDER [FROM TO]]  rows of each export; FOLDER holds settings.ini and Database/main.mdb " +
                                           "(empty or none: a copy of bin/Database/main.mdb with sample data); FROM TO e.g. 2024-02-01 2024-02-29",
                                           RunExport));
    }

    static void RunExport(string[] args)
    {
        // as the program starts: level, database, defaults
        Generic.SetApplicationLevel();
        // An empty first argument counts as no folder, so "" FROM TO runs the date ranges on the
        // sample data.
        AppInfo.WELLENEX_APP_PATH = args.Length > 0 && args[0] != "" ? Path.GetFullPath(args[0]) : SampleInstallation();
        Generic.CheckDatabases();
        Console.WriteLine("Datenbank: " + Path.Combine(Generic.Info.WelleNexDatabasePath, AppInfo.WELLENEX_DATABASE) +
                          (Generic.Info.WelleNexDatabaseExist ? "" : " (fehlt)"));
        Console.WriteLine("MwSt: " + string.Join(" / ", Generic.GetVat()));

        var exports = new[]
        {
            new ExportType("Artikel", false), new ExportType("Kunden", false), new ExportType("Lieferanten", false),
            new ExportType("Eingänge", true), new ExportType("Offene Posten", true),
            new ExportType("Rechnungen", true), new ExportType("Gutschriften", true),
        };
        foreach (ExportType export in exports)
        {
            // AllData is set again before every export, because the ranged call below switches it
            // off and the next export must start from all data.
            Generic.AllData = true;
            Print(export.Title, Generic.GetExportData(export.Title, null, null));
            // Both FROM and TO are needed; with only FROM no ranged table is printed. The dates
            // are passed on as the strings typed.
            if (export.WithDateChoose && args.Length >= 3)
            {
                Generic.AllData = false;
                Print(export.Title + " " + args[1] + " bis " + args[2], Generic.GetExportData(export.Title, args[1], args[2]));
            }
        }
    }

    static void Print(string title, DataTable table)
    {
        Console.WriteLine();
        Console.WriteLine("== " + title + " (" + table.Rows.Count + " Zeilen)");
        Console.WriteLine(string.Join(" | ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
        foreach (DataRow row in table.Rows)
            Console.WriteLine(string.Join(" | ", row.ItemArray.Select(Text)));
    }

    /// <summary>
    /// Turns one cell into a single-line string. DBNull gives "" and dates come out as dd.MM.yyyy.
    /// Numbers are rounded to two places with a German decimal comma, so 249.9m gives "249,90". CR
    /// is dropped and LF becomes a space, so "a\r\nb" prints as "a b" and each row stays on one
    /// line.
    /// </summary>
    static string Text(object value)
    {
        if (value is DBNull) return "";
        if (value is DateTime) return ((DateTime)value).ToString("dd.MM.yyyy");
        if (value is decimal || value is double || value is float)
            return Math.Round(Convert.ToDecimal(value), 2).ToString("0.00", CultureInfo.GetCultureInfo("de-DE"));
        return Convert.ToString(value).Replace("\r", "").Replace("\n", " ");
    }

    /// <summary>
    /// A temporary installation folder: bin/settings.ini and a copy of the empty bin/Database/main.mdb,
    /// filled with a few records through the data access layer.
    /// </summary>
    static string SampleInstallation()
    {
        // A GUID in the folder name gives each run its own folder, which is why the File.Copy
        // below needs no overwrite.
        string folder = Path.Combine(Path.GetTempPath(), "wellenex_example_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(Bin, AppInfo.WELLENEX_INI_FILE), Path.Combine(folder, AppInfo.WELLENEX_INI_FILE));
        var da = OpenSampleDatabase(folder);
        // The connection is closed in finally, so a failing insert still releases the database
        // before the exception goes on.
        try
        {
            da.ExecuteNonQuery("INSERT INTO Settings ([Section], [Key], [Val]) VALUES ('VAT', 'Val1', ?)", "19");
            da.ExecuteNonQuery("INSERT INTO Settings ([Section], [Key], [Val]) VALUES ('VAT', 'Val2', ?)", "7");
            da.ExecuteNonQuery("INSERT INTO Products ([Name], Category, SalesPrice, StockTot) VALUES (?, ?, ?, ?)", "Schreibtisch", "Möbel", 249.9m, 4.0);
            da.ExecuteNonQuery("INSERT INTO Products ([Name], Category, SalesPrice, StockTot) VALUES (?, ?, ?, ?)", "Lampe", "Licht", 39.5m, 12.0);
            da.ExecuteNonQuery("INSERT INTO Customers (Nummer, Firma, Kontaktperson, PLZ, Ort, Land) VALUES (?, ?, ?, ?, ?, ?)",
                               "10001", "Muster GmbH", "Erika Muster", "10115", "Berlin", "Deutschland");
            da.ExecuteNonQuery("INSERT INTO Distributors (CompanyName, SupplierNumber) VALUES (?, ?)", "Holz AG", "L-1");
            // ReNr, Stat ('0' offen, '1' bezahlt, '2' storniert), Typ ('0' net line sums), date, lines (sum, rate), payment
            Invoice(da, 1, "1", "0", new DateTime(2024, 2, 3), 249.9m, 19, 297.38m);
            // Invoice 2 is open with net lines: 79 at 7 % gives a gross of 84.53. After the
            // payment of 40, 44.53 stays open.
            Invoice(da, 2, "0", "0", new DateTime(2024, 2, 20), 79m, 7, 40m);
            // Invoice 3 has gross lines: 119 at 19 % gives a net of 100.00. It is open with no
            // payment, so all 119 stays open and no Payments row is written.
            Invoice(da, 3, "0", "1", new DateTime(2024, 3, 4), 119m, 19, 0m);
            // 47.01 is 39.5 plus 19 %, rounded to cents.
            da.ExecuteNonQuery("INSERT INTO DokumentGutschrift (Status, Betreff, Datum, KundeID, KundenName, Ort, MwStAktiv, SummeNetto, SummeBrutto) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)",
                               "1", "Gutschrift G-1", new DateTime(2024, 2, 25), 1, "Muster GmbH", "Berlin", 1, 39.5m, 47.01m);
            // GutschriftID 1 and KundeID 1 only match the rows inserted above if those rows get ID
            // 1 in the empty tables.
            da.ExecuteNonQuery("INSERT INTO DokumentGutschriftProdukte (GutschriftID, MwStProzent, SummeNetto, SummeBrutto) VALUES (?, ?, ?, ?)", 1, 19m, 39.5m, 47.01m);
        }
        finally
        {
            da.CloseConnection();
        }
        Console.WriteLine("Beispieldaten in " + folder);
        return folder;
    }

    static void Invoice(OleDbDataAccess da, int nr, string stat, string typ, DateTime date, decimal summe, double rate, decimal paid)
    {
        // Typ "0" means summe is net and the gross is derived; any other Typ means summe is gross
        // and the net is derived. Invoice 1: 249.9 at 19 % gives 297.381, rounded to 297.38, which
        // is exactly its payment.
        decimal netto = typ == "0" ? summe : Math.Round(summe / (1 + (decimal)rate / 100), 2);
        decimal brutto = typ == "0" ? Math.Round(summe * (1 + (decimal)rate / 100), 2) : summe;
        // TotMwst is gross minus net. OffeneBetrag is only non-zero for Stat "0"; paid and
        // cancelled invoices get 0.
        da.ExecuteNonQuery("INSERT INTO Invoices (ID, ReNr, Stat, Typ, Datum, KundeID, KundeName, GesSumNetto, TotMwst, GesamtBetrag, OffeneBetrag, MahnStatus) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                           nr, nr, stat, typ, date, 1, "Muster GmbH", netto, brutto - netto, brutto, stat == "0" ? brutto - paid : 0m, -1);
        da.ExecuteNonQuery("INSERT INTO InRptHeads (REID, Betreff, Datum, KndNr, KndFirma, KndPlz, KndOrt, KndLand) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
                           nr, "Rechnung R-" + nr, date, "10001", "Muster GmbH", "10115", "Berlin", "Deutschland");
        // One line of quantity 1 carries the whole summe and its VAT rate.
        da.ExecuteNonQuery("INSERT INTO InRptDetails (REID, Menge, Summe, ProdMwst) VALUES (?, ?, ?, ?)", nr, 1.0, summe, rate);
        // A payment row is written only for a positive amount, dated ten days after the invoice.
        if (paid > 0)
            da.ExecuteNonQuery("INSERT INTO Payments (REID, Datum, Betrag, Status, Bemerkungen) VALUES (?, ?, ?, ?, ?)", nr, date.AddDays(10), paid, "0", "Überweisung");
    }
}
