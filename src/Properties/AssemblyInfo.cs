using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle( "ImageClock" )]
[assembly: AssemblyProduct( "ImageClock" )]
[assembly: AssemblyCopyright( "Copyright © 2026 ImageClock developers" )]
[assembly: AssemblyVersion( "1.0.0.0" )]
[assembly: AssemblyFileVersion( "1.0.0.0" )]
[assembly: InternalsVisibleTo( "ImageClock.Tests" )]
