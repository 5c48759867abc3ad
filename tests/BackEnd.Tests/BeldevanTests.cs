using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Beldevan.EtherCAT;
using Beldevan.EtherCAT.XmlBuilder;
using Beldevan.Utili;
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

    static XElement Cfg(string xml) { return XElement.Load(xml).Element("Config"); }

    static string V(XElement e, string path)
    {
        foreach (string n in path.Split('/')) e = e.Element(n);
        return e.Value;
    }

    [Fact]
    public void Beldevan_GeneraXml_WritesConfig_AndSkipsWhenLastIsEqual()
    {
        string d = Dir(), xml = Path.Combine(d, "ecat.xml");
        XmlBuilderBeldevan b = new XmlBuilderBeldevan(d);
        Assert.True(b.GeneraXml(xml, Rete(), false), b.ErrMessage);
        XElement[] sl = Cfg(xml).Elements("Slave").ToArray();
        Assert.Equal(new[] { "Wago1", "Drive1" }, sl.Select(x => V(x, "Info/Name")));
        Assert.Equal("122684244", V(sl[0], "Info/ProductCode"));
        Assert.Equal("true", V(sl[0], "DC/ReferenceClock"));
        Assert.Equal("false", V(sl[1], "DC/ReferenceClock"));
        Assert.True(File.Exists(Path.Combine(d, "ecat_last.xml")));

        // Same network: nothing is rebuilt; another network or a forced call writes it again.
        File.Delete(xml);
        Assert.True(new XmlBuilderBeldevan(d).GeneraXml(xml, Rete(), false));
        Assert.False(File.Exists(xml));
        Assert.True(new XmlBuilderBeldevan(d).GeneraXml(xml, Rete(), true));
        Assert.True(File.Exists(xml));
        File.Delete(xml);
        NodiRete altra = Rete();
        altra.Nodi[0].StrDescr = "1-DI8";
        Assert.True(new XmlBuilderBeldevan(d).GeneraXml(xml, altra, false));
        Assert.True(File.Exists(xml));
    }

    [Fact]
    public void Beldevan_GeneraXml_Fails_OnMissingDefinitionOrUnknownType()
    {
        string d = Dir();
        NodiRete r = Rete();
        r.Nodi.Add(new SingoloNodo(7, ""));
        File.Copy(Path.Combine(d, "0.Xml"), Path.Combine(d, "7.Xml"));
        XmlBuilderBeldevan b = new XmlBuilderBeldevan(d);
        Assert.False(b.GeneraXml(Path.Combine(d, "a.xml"), r, true));
        Assert.Equal("Errore nel calcolo delle informazioni utili.", b.ErrMessage);
        File.Delete(Path.Combine(d, "7.Xml"));
        Assert.False(b.GeneraXml(Path.Combine(d, "a.xml"), r, true));
        Assert.StartsWith("Impossibile trovare il file di definizione", b.ErrMessage);
        Assert.False(b.GeneraXml(Path.Combine(d, "a.xml"), r, false));
        XmlBuilderTwincat t = new XmlBuilderTwincat(d);
        Assert.True(t.GeneraXml(Path.Combine(d, "t.xml"), Rete(), false), t.ErrMessage);
        Assert.False(t.GeneraXml(Path.Combine(d, "t.xml"), r, false));
        Assert.False(t.GeneraXml(Path.Combine(d, "t.xml"), r, false));
        Assert.Null(b.GetConfigClass(r));
    }

    [Fact]
    public void Twincat_GeneraXml_AddressesAndPdoOffsets()
    {
        string d = Dir(), xml = Path.Combine(d, "tc.xml");
        XmlBuilderTwincat t = new XmlBuilderTwincat(d);
        Assert.True(t.GeneraXml(xml, Rete(), false), t.ErrMessage);
        XElement c = Cfg(xml);
        XElement[] sl = c.Elements("Slave").ToArray();
        Assert.Equal(new[] { "1001", "1002" }, sl.Select(x => V(x, "Info/PhysAddr")));
        Assert.Equal(new[] { "0", "65535" }, sl.Select(x => V(x, "Info/AutoIncAddr")));
        Assert.Equal("1001", V(sl[1], "PreviousPort/PhysAddr"));
        // Wago: 760 header bits, inputs 4+2 DI+8 ENC = 14 bytes; drive follows after 112 + 96 bits.
        Assert.Equal("760", V(sl[0], "ProcessData/Recv/BitStart"));
        Assert.Equal("112", V(sl[0], "ProcessData/Recv/BitLength"));
        Assert.Equal("968", V(sl[1], "ProcessData/Send/BitStart"));
        // Module PDOs are shifted by slot (ENC in slot 2), outputs (2+4 bytes) padded to 4 bytes.
        var pdo = sl[0].Element("ProcessData").Elements().Where(x => x.Name.LocalName.EndsWith("Pdo")).Select(x => V(x, "Index")).ToArray();
        Assert.Equal(new[] { "#x1A12", "#x1612", "#x1A00", "#x1A01", "#x1680", "#x1681" }, pdo.Skip(4));
        var vars = c.Element("ProcessImage").Element("Inputs").Elements("Variable").ToDictionary(v => V(v, "Name"), v => V(v, "BitOffs"));
        Assert.Equal("760", vars["Wago1.Input.Status Word"]);
        Assert.Equal("776", vars["Wago1.Module 3 (ENC).Input(s).Counter"]);
        Assert.Equal("816", vars["Wago1.Module 2 (DI8).Input(s).DI"]);
        Assert.Equal("968", vars["Drive1.Inputs.ENC"]);
        File.Delete(xml);
        Assert.True(new XmlBuilderTwincat(d).GeneraXml(xml, Rete(), false));
        Assert.True(File.Exists(xml));
    }

    [Fact]
    public void GeneraXml_MapsTheDigitalModules_WhenTheLastModuleIsUnknown()
    {
        string d = Dir();
        NodiRete r = Rete();
        r.Nodi[0].StrDescr = "2-DI8|1-ENC|1-XX";
        foreach (XmlBuilder b in new XmlBuilder[] { new XmlBuilderBeldevan(d), new XmlBuilderTwincat(d) })
        {
            string xml = Path.Combine(d, b.GetType().Name + ".xml");
            Assert.True(b.GeneraXml(xml, r, true), b.ErrMessage);
            XElement c = Cfg(xml);
            Assert.Contains("Wago1.Module 2 (DI8).Input(s).DI", c.Element("ProcessImage").Element("Inputs").Elements("Variable").Select(v => V(v, "Name")));
            Assert.Contains("#x1A01", c.Element("Slave").Element("ProcessData").Elements("TxPdo").Select(x => V(x, "Index")));
        }
    }

    [Fact]
    public void ReOrderXml_RewritesInClassOrder()
    {
        string d = Dir(), src = Path.Combine(d, "o.xml"), dst = Path.Combine(d, "r.xml");
        File.WriteAllText(src, "<EtherCATConfig><Config><ProcessImage><Outputs><ByteSize>8</ByteSize></Outputs></ProcessImage>" +
            "<Slave><Info><AutoIncAddr>5</AutoIncAddr><Name>S</Name></Info></Slave><Master><Info><Name>M</Name></Info></Master></Config></EtherCATConfig>");
        Assert.True(new XmlBuilderTwincat(d).ReOrderXml(src, dst));
        XElement c = Cfg(dst);
        Assert.Equal(new[] { "Master", "Slave", "ProcessImage" }, c.Elements().Select(x => x.Name.LocalName));
        Assert.Equal("S5", V(c, "Slave/Info/Name") + V(c, "Slave/Info/AutoIncAddr"));
        Assert.Equal("8", V(c, "ProcessImage/Outputs/ByteSize"));
        // A generated configuration comes back unchanged.
        Assert.True(new XmlBuilderBeldevan(d).GeneraXml(src, Rete(), true));
        new XmlBuilderBeldevan(d).ReOrderXml(src, dst);
        Assert.Equal(File.ReadAllText(src), File.ReadAllText(dst));
    }

    [Fact]
    public void SingoloNodo_ParsesCardCounts()
    {
        SingoloNodo n = new SingoloNodo(0, "2-DI8|1-ENC|3-DI8|x|1-DI4|+1-AO2|2-AI2|4-DO8");
        Assert.Equal(new[] { 5, 4, 1, 2, 1 }, new[] { n.Cfg8DiQty, n.Cfg8DoQty, n.CfgEncQty, n.Cfg2AiQty, n.Cfg2AoQty });
        SingoloNodo m = new SingoloNodo(100, "2-DI8");
        Assert.Equal(0, m.Cfg8DiQty);
        Assert.Equal("2-DI8", m.StrDescr);
    }

    [Fact]
    public void Converti_UnitsAndBytes()
    {
        System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        Assert.Equal("1", Converti.ConvDaMM(MeasureUnit.PolliciDecimali, 25.4));
        Assert.Equal("1\"1/2", Converti.ConvDaMM(MeasureUnit.PolliciFrazionali, 38.1));
        Assert.Equal("38.1", Converti.ConvInMM(MeasureUnit.PolliciFrazionali, "1\"1/2"));
        Assert.Equal("12.7", Converti.ConvInMM(MeasureUnit.PolliciDecimali, "0.5\""));
        Converti.ImpostaUnitaDiMisura(MeasureUnit.PolliciFrazionali);
        Assert.Equal("1\"1/2", Converti.dtoa(38.1));
        Assert.Equal("25.4", Converti.ConvertiDallUnitaImpostata("1\""));
        Assert.Equal("-1\"1/2", Converti.dtoa(-38.1));
        Assert.Equal("38.1", Converti.ConvInMM(MeasureUnit.PolliciFrazionali, "1.5"));
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
        Assert.Equal("1\"1/2", Converti.dtoa(38.1));
        System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        Converti.ImpostaUnitaDiMisura(MeasureUnit.Millimetri);
        Assert.Equal(new byte[] { 0x34, 0x12 }, Converti.ConvIntToBytes(0x1234, 2, true));
        Assert.Equal(new byte[] { 0x12, 0x34 }, Converti.ConvStrToBytes("#x1234", 2, false));
        Assert.Equal(31, Converti.ConvStrToInt("#x1F"));
        Assert.Equal(-1, Converti.ConvStrToInt(Converti.ConvIntToStr(-1, true)));
        Assert.Equal(new[] { 1, 2, 0 }, (int[])Converti.ResizeArray(new[] { 1, 2 }, 3));
    }

    class P { public int A { get; set; } public string B { get; set; } }

    [Fact]
    public void Generici_Helpers()
    {
        string f = Path.Combine(Dir(), "r.txt");
        Generici.EstraiFileDaRisorsa("uno", f, false);
        Generici.EstraiFileDaRisorsa("due", f, false);
        Assert.Equal("uno", File.ReadAllText(f));
        Generici.EstraiFileDaRisorsa(new byte[] { 65 }, f, true);
        Assert.Equal("A", File.ReadAllText(f));
        int i = 1, j = 2;
        Generici.SwapVars(ref i, ref j);
        Assert.Equal(21, i * 10 + j);
        P dst = new P();
        Generici.CopyTo(new P { A = 3, B = "x" }, dst);
        Assert.Equal("3x", dst.A + dst.B);
    }
}
