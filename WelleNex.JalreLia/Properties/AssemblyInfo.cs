using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle( "JalreLia" )]
[assembly: AssemblyDescription( "Datensicherung, Wiederherstellung und Optimierung der WelleNex-Daten" )]
[assembly: AssemblyProduct( "JalreLia" )]
[assembly: ComVisible( false )]
[assembly: AssemblyVersion( "1.0.0.0" )]
[assembly: AssemblyFileVersion( "1.0.0.0" )]
[assembly: InternalsVisibleTo( "JalreLia.Tests" )]
