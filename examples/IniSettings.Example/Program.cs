/*
 * Writes two keys into an INI file (the first argument, or example.ini in the temp folder) and
 * reads one back through a second INIFile on the same path. It then lists every section with its
 * keys and deletes one key. The INIFileChanged handler prints each change as it is made.
 */
using System;
using System.IO;
using WelleNex.IniSettings;

// Example: reads and writes an INI file with WelleNex.IniSettings.
// Run: mono bin/examples/IniSettings.Example.exe [file.ini]
class Program
{
    static void Main(string[] args)
    {
        string path = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "example.ini");
        var ini = new INIFile(path);
        // GetINILine may be null in the event arguments; that case prints an empty value.
        ini.INIFileChanged += (s, e) => Console.WriteLine("changed: " + (e.GetINILine == null ? "" : e.GetINILine.LineValue));
        ini.setValue("Network", "InUse", "1");
        ini.setValue("Network", "Path", "/srv/wellenex");
        Console.WriteLine("Network/Path = " + new INIFile(path).getValue("Network", "Path", ""));
        foreach (string section in ini.getSectionNames())
            Console.WriteLine("[" + section + "] " + string.Join(", ", ini.getKeys(section)));
        ini.deleteKey("Network", "InUse");
        Console.WriteLine("after deleteKey: " + string.Join(", ", ini.getKeys("Network")));
    }
}
