// Stand-in for the libnodave C# wrapper (Siemens S7 over ISO-on-TCP).
// PLACEHOLDER: the PLC helper writes the in-memory S7 PLC here.
public class libnodave
{
    public class daveOSserialType { }
    public class daveInterface { }
    public class daveConnection { }
}
