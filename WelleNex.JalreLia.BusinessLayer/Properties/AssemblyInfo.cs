using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("WelleNex.JalreLia.BusinessLayer")]
[assembly: AssemblyDescription("Sicherung, Wiederherstellung und Verdichtung der WelleNex-Daten")]
[assembly: AssemblyProduct("JalreLia")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
