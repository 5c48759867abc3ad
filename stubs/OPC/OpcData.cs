// Stand-in for the OPC DA wrapper core (namespace OPC.Data, OPC.Data.Interface) and the OPC server it talks to.
// PLACEHOLDER: the PLC helper writes the in-memory OPC server here.
namespace OPC.Data
{
    public class OpcServer { }
    public class OpcGroup { }
    public class DataChangeEventArgs : System.EventArgs { }
    public class WriteCompleteEventArgs : System.EventArgs { }
    public class CancelCompleteEventArgs : System.EventArgs { }
}
namespace OPC.Data.Interface
{
    public enum OPCACCESSRIGHTS { }
}
