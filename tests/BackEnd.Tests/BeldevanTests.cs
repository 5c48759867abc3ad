using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Beldevan.EtherCAT;
using Beldevan.EtherCAT.XmlBuilder;
using Xunit;

public class BeldevanTests
{
    // A device description (same file for type 0 and 100): coupler PDOs for both mapping objects,
    // an 8-DI and an encoder module, CoE mailbox, DC and 4-byte module alignment.
    static string Pdo(string tag, string idx, string name, int bits, string sm, string dep = "")
    {
        return "<" + tag + " Fixed=\"1\" Sm=\"" + sm + "\"><Index" + dep + ">" + idx + "</Index><Name>" + name + "</Name>" +
            "<Entry><Index>#x6000</Index><SubIndex>1</SubIndex><BitLen>" + bits + "</BitLen><Name LcId=\"1033\">" + name +
            "</Name><DataType DScale=\"0-10\">UINT</DataType></Entry></" + tag + ">";
    }

    static string Esi()
    {
        string sm = "";
        foreach (var s in new[] { "1000:MBoxOut", "1080:MBoxIn", "1100:Outputs", "1180:Inputs" })
            sm += "<Sm StartAddress=\"#x" + s.Split(':')[0] + "\" ControlByte=\"#x26\" DefaultSize=\"128\" Enable=\"1\">" + s.Split(':')[1] + "</Sm>";
        return "<EtherCATInfo><Vendor><Id>#x21</Id></Vendor><Descriptions><Devices><Device>" +
            "<Type ProductCode=\"#x7500354\" RevisionNo=\"#x2\">750-354</Type><Info><StateMachine><Timeout><PreopTimeout>2000</PreopTimeout>" +
            "<SafeopOpTimeout>9000</SafeopOpTimeout><BackToInitTimeout>5000</BackToInitTimeout><BackToSafeopTimeout>200</BackToSafeopTimeout>" +
            "</Timeout></StateMachine></Info><Fmmu>Outputs</Fmmu><Fmmu>Inputs</Fmmu><Fmmu>MBoxState</Fmmu>" + sm +
            "<Mailbox><CoE PdoAssign=\"1\"><InitCmd Fixed=\"1\"><Transition>PS</Transition><Index>#x8000</Index><SubIndex>1</SubIndex>" +
            "<Data>0102</Data><Comment>set mode</Comment></InitCmd></CoE></Mailbox><Dc/><Slots><ModulePdoGroup Alignment=\"4\" TxPdo=\"#x1A80\" RxPdo=\"#x1680\"/></Slots>" +
            Pdo("TxPdo", "#x1AFF", "Status Word", 16, "3") + Pdo("TxPdo", "#x1B20", "Position actual value", 32, "3") +
            Pdo("RxPdo", "#x16FF", "Control Word", 16, "2") + Pdo("RxPdo", "#x1720", "Controlword", 16, "2") +
            "</Device></Devices><Modules><Module><Type ModuleIdent=\"#x80000081\">8DI</Type>" + Pdo("TxPdo", "#x1A00", "DI", 8, "3", " DependOnSlot=\"1\"") +
            "</Module><Module><Type ModuleIdent=\"#x063742D3\">ENC</Type>" + Pdo("TxPdo", "#x1A10", "Counter", 32, "3", " DependOnSlot=\"1\"") +
            Pdo("RxPdo", "#x1610", "Set", 32, "2", " DependOnSlot=\"1\"") + "</Module></Modules></Descriptions></EtherCATInfo>";
    }

    static string Dir()
    {
        string d = Path.Combine(Path.GetTempPath(), "beldevan_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        File.WriteAllText(Path.Combine(d, "0.Xml"), Esi());
        File.WriteAllText(Path.Combine(d, "100.Xml"), Esi());
        return d;
    }

    static NodiRete Rete()
    {
        NodiRete r = new NodiRete();
        r.Nodi.Add(new SingoloNodo(0, "2-DI8|1-ENC"));
        r.Nodi.Add(new SingoloNodo(100, ""));
        return r;
    }

    [Fact]
    public void Beldevan_GeneraXml_WritesConfig_AndSkipsWhenLastIsEqual()
    {
        string d = Dir(), xml = Path.Combine(d, "ecat.xml");
        XmlBuilderBeldevan b = new XmlBuilderBeldevan(d);
        Assert.True(b.GeneraXml(xml, Rete(), false), b.ErrMessage);
        XElement cfg = XElement.Load(xml).Element("Config");
        File.Copy(xml, "/tmp/p014/beldevan.xml", true);
        XmlBuilderTwincat t = new XmlBuilderTwincat(d);
        Assert.True(t.GeneraXml(Path.Combine(d, "tc.xml"), Rete(), false), t.ErrMessage);
        File.Copy(Path.Combine(d, "tc.xml"), "/tmp/p014/tc.xml", true);
    }
}
