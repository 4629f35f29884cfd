using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelleNex.DataAccessLayer;

// Example: the parts of WelleNex2012.exe (BrilaTix/WelleNex.csproj), one command each.
// Run: mono bin/examples/WelleNex.Example.exe COMMAND [ARGS]   (windows under xvfb-run -a)
// Each part is a file of its own (partial class Program) with an Add<Part>() method that adds its
// command, Commands.Add("name", new Command("usage", Run)); Main calls each Add<Part>().
partial class Program
{
    class Command
    {
        public readonly string Usage;
        public readonly Action<string[]> Run;
        public Command(string usage, Action<string[]> run) { Usage = usage; Run = run; }
    }

    static readonly SortedDictionary<string, Command> Commands = new SortedDictionary<string, Command>();

    /// <summary>bin/, the program folder above bin/examples/.</summary>
    static readonly string Bin = Path.GetDirectoryName(Path.GetDirectoryName(typeof(Program).Assembly.Location));

    /// <summary>
    /// Copies the empty bin/Database/main.mdb to FOLDER/Database/main.mdb and returns an open
    /// connection to the copy; the caller closes it.
    /// </summary>
    static OleDbDataAccess OpenSampleDatabase(string folder)
    {
        Directory.CreateDirectory(Path.Combine(folder, "Database"));
        string mdb = Path.Combine(folder, "Database", "main.mdb");
        File.Copy(Path.Combine(Bin, "Database", "main.mdb"), mdb);

        var da = new OleDbDataAccess("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdb + ";Persist Security Info=False");
        string error = da.OpenConnection();
        if (error.Length > 0)
            throw new Exception(error);
        return da;
    }

    [STAThread]
    static int Main(string[] args)
    {
        AddBuchhaltung();
        AddDocumentViewer();
        AddKingExport();
        AddMirage();

        Command command;
        if (args.Length == 0 || !Commands.TryGetValue(args[0], out command))
        {
            Console.WriteLine("usage: WelleNex.Example.exe COMMAND [ARGS]");
            foreach (var c in Commands)
                Console.WriteLine("  " + c.Key + " " + c.Value.Usage);
            return 1;
        }
        command.Run(args.Skip(1).ToArray());
        return 0;
    }
}
