using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle( "WelleNex 2012" )]
[assembly: AssemblyDescription( "WelleNex 2012 Statistik" )]
[assembly: AssemblyProduct( "WelleNex 2012" )]
[assembly: ComVisible( false )]
[assembly: AssemblyVersion( "1.0.0.0" )]
[assembly: AssemblyFileVersion( "1.0.0.0" )]
[assembly: InternalsVisibleTo( "Statistics.Tests" )]
