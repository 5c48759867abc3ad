using System;
using System.Reflection;
using System.Runtime.CompilerServices;

// Attributes in this section are global to the assembly:
[assembly: AssemblyTitle("Library to draw sheet cut diagram")]
[assembly: AssemblyDescription("Sheets cutting diagram designer")]
[assembly: AssemblyConfiguration("Send comments & code upgrades to: support@vendor.example")]
[assembly: AssemblyCompany("Vendor spa")]
[assembly: AssemblyProduct("PaintDLL.dll")]
[assembly: AssemblyCopyright("Authors: Mario Rossi")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: CLSCompliant(true)]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: System.Runtime.InteropServices.ComVisible(false)]
// [assembly: AssemblyKeyFile(@"MyKeyFile.snk")] -- the key file is not in the tree: the assembly builds unsigned
namespace DLL_DrawSheet
{
    [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
         public class VersionTracerAttribute : Attribute
         {
              private string Date;
              private string Author;
              private string Comment;

              public VersionTracerAttribute(string date, string author, string comment)
              {
                Date = date;
                Author = author;
                Comment = comment;
              }

              public string GetDate
              {
               get{return Date;}
              }
              public string GetAuthor
              {
               get{return Author;}
              }
              public string GetComment
              {
               get{return Comment;}
              }
         }
    }
