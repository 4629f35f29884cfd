using System;
using System.IO;
using System.Windows.Forms;
using WelleNex.Buchhaltung;
using WelleNex.BusinessLayer;

// Buchhaltung: the booking form for incoming invoices and, after it closes, the print dialog on the
// stored invoices, both on the database the program finds through its settings.ini, and run in the
// program's folder bin/ (where the print dialog loads Eingangsrechnungen.lsr).
partial class Program
{
    static void AddBuchhaltung()
    {
        Commands.Add("buchhaltung", new Command("[FOLDER]  booking form for incoming invoices, then the print dialog; FOLDER holds Database/main.mdb " +
                                                "(none: a copy of bin/Database/main.mdb with a supplier, a customer and the VAT rates)",
                                                RunBuchhaltung));
    }

    static void RunBuchhaltung(string[] args)
    {
        string folder = args.Length > 0 ? Path.GetFullPath(args[0]) : SampleBuchhaltung();
        // [Network] Path in the settings.ini beside the program names the folder of the database
        Utility.WriteIniValue("Network", "InUse", "1", CommonCode.WELLENEX_INI_PATH);
        Utility.WriteIniValue("Network", "Path", folder, CommonCode.WELLENEX_INI_PATH);
        try
        {
            Console.WriteLine("Datenbank: " + CommonCode.FullPathDataSource);
            Environment.CurrentDirectory = Bin;
            Application.EnableVisualStyles();
            using (var form = new frmEingangsrechnungenBuchung(new EingangsrechnungenManager(CommonCode.FullPathDataSource)))
                form.ShowDialog();
            using (var form = new frmEingangsrechnungenDrucken(new EingangsrechnungenManager(CommonCode.FullPathDataSource)))
                form.ShowDialog();
        }
        finally
        {
            File.Delete(CommonCode.WELLENEX_INI_PATH);
        }
    }

    /// <summary>
    /// A temporary folder with a copy of the empty bin/Database/main.mdb, a supplier, a customer and
    /// the VAT rates (19 % default, 7 %).
    /// </summary>
    static string SampleBuchhaltung()
    {
        string folder = Path.Combine(Path.GetTempPath(), "wellenex_buchhaltung_" + Guid.NewGuid().ToString("N"));
        var da = OpenSampleDatabase(folder);
        try
        {
            da.ExecuteNonQuery("INSERT INTO Settings ([Section], [Key], [Val]) VALUES ('VAT', 'Val1', ?)", "19");
            da.ExecuteNonQuery("INSERT INTO Settings ([Section], [Key], [Val]) VALUES ('VAT', 'Val2', ?)", "7");
            da.ExecuteNonQuery("INSERT INTO Settings ([Section], [Key], [Val]) VALUES ('VAT', 'Default', ?)", "19");
            da.ExecuteNonQuery("INSERT INTO Distributors (CompanyName, SupplierNumber) VALUES (?, ?)", "Holz AG", "L-1");
            da.ExecuteNonQuery("INSERT INTO Customers (Nummer, Firma) VALUES (?, ?)", "10001", "Muster GmbH");
        }
        finally
        {
            da.CloseConnection();
        }
        Console.WriteLine("Beispieldaten in " + folder);
        return folder;
    }
}
