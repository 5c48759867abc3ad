using System.Reflection;
using System.Runtime.CompilerServices;


[assembly: AssemblyTitle("BRATATRAMT")]
[assembly: AssemblyDescription("Elrevia Wxx Control BY Northwind Systems")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("BRATATRA")]
[assembly: AssemblyCopyright("Copyright	Â© Dec 2005")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly:AssemblyVersion("2.15.4455.27955")]
