using System.Collections;

namespace MachineInterface
{
    /// <summary>
    /// Status of the job the PLC/GI line is working, by name. The main program reads the job
    /// description ("DescrizJobGI") when the controller reports the PLC program info.
    /// </summary>
    public class InterfacciaMacchinaBase
    {
        public static Hashtable jobStatus = new Hashtable { { "DescrizJobGI", "" } };
    }
}
