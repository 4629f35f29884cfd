using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("WelleNexMigration")]
[assembly: AssemblyDescription("Datenübernahme aus Vorgängerversionen nach WelleNex 2012")]
[assembly: AssemblyProduct("WelleNex 2012")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("7.0.0.0")]
[assembly: AssemblyFileVersion("7.0.0.0")]
[assembly: InternalsVisibleTo("Migration.Tests")]
