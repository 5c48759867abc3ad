/*
 * Declares the base contract for producing EtherCAT XML from a NodiRete network description.
 * Subclasses supply generation, reordering and config-object creation. The constructor settles the
 * folder where definition files are found, so subclasses can append file names to DefinitionsPath.
 */
using System;

namespace Beldevan.EtherCAT.XmlBuilder
{
    public abstract class XmlBuilder
    {
        public abstract bool GeneraXml(string XmlPath, NodiRete ConfRete, bool ForceCreation);
        public abstract bool ReOrderXml(string XmlOrig, string XmlDest);
        public abstract Config.EtherCATConfig GetConfigClass(NodiRete ConfRete);
        public string ErrMessage { get; set; }
        public string DefinitionsPath { get; set; }
        public XmlBuilder(string definitionsPath)
        {
            // Only an empty string triggers the fallback to the parent of the startup folder. For
            // example, a startup folder C:\App\bin gives C:\App, and the separator is re-added
            // below.
            if (definitionsPath == "")
                definitionsPath = System.Windows.Forms.Application.StartupPath.Substring(0, System.Windows.Forms.Application.StartupPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
 
            DefinitionsPath = definitionsPath;
            
            // A trailing separator is guaranteed, so file names can be appended directly.
            if(!DefinitionsPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                DefinitionsPath += System.IO.Path.DirectorySeparatorChar;
        }
    }
}
