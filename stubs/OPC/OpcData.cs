// Stand-in for the OPC DA .NET wrapper core (namespaces OPC.Common, OPC.Data, OPC.Data.Interface) and for the
// Windows COM OPC server it talks to (SIMATIC NET, ProgID "OPC.SimaticNET.1"). No COM here: the members
// FrmOPCDataExchange calls reach an in-memory OPC DA server with one S7 connection, "LINE", to the in-memory
// S7 PLC of stubs/libnodave (S7PlcStandIn). Its namespace is \S7: > LINE > objects > DB > DB<n>, each data
// block holding one leaf "DB<n>,DWORD0,<count>" (the block as an array of double words); "DB<n>,DWORD<byte>"
// is one double word. Groups send the items' values on change at their update rate, as a real server does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using OPC.Data.Interface;

namespace OPC.Common
{
    public class HRESULTS
    {
        public const int S_OK = 0;
        public const int E_FAIL = unchecked((int)0x80004005);
        public const int E_INVALIDARG = unchecked((int)0x80070057);
        public const int CO_E_CLASSSTRING = unchecked((int)0x800401F3);
        public const int OPC_E_INVALIDHANDLE = unchecked((int)0xC0040001);
        public const int OPC_E_BADTYPE = unchecked((int)0xC0040004);
        public const int OPC_E_UNKNOWNITEMID = unchecked((int)0xC0040007);

        public static bool Failed(int hresultcode)
        {
            return hresultcode < 0;
        }

        public static bool Succeeded(int hresultcode)
        {
            return hresultcode >= 0;
        }
    }

    public class DUMMY_VARIANT
    {
        /// <summary>The short name of a variant type, "ARRAY of I4" for an array.</summary>
        public static string VarEnumToString(VarEnum vevt)
        {
            int array = (int)VarEnum.VT_ARRAY;
            if (((int)vevt & array) != 0)
                return "ARRAY of " + VarEnumToString((VarEnum)((int)vevt & ~array));
            string name = vevt.ToString();
            return name.StartsWith("VT_") ? name.Substring(3) : name;
        }
    }
}

namespace OPC.Data.Interface
{
    public enum OPCSERVERSTATE
    {
        OPC_STATUS_RUNNING = 1,
        OPC_STATUS_FAILED,
        OPC_STATUS_NOCONFIG,
        OPC_STATUS_SUSPENDED,
        OPC_STATUS_TEST
    }

    public struct SERVERSTATUS
    {
        public long ftStartTime;
        public OPCSERVERSTATE eServerState;
        public short wMajorVersion;
        public short wMinorVersion;
        public short wBuildNumber;
        public string szVendorInfo;
    }

    public enum OPCNAMESPACETYPE
    {
        OPC_NS_HIERARCHIAL = 1,
        OPC_NS_FLAT
    }

    public enum OPCBROWSEDIRECTION
    {
        OPC_BROWSE_UP = 1,
        OPC_BROWSE_DOWN,
        OPC_BROWSE_TO
    }

    public enum OPCBROWSETYPE
    {
        OPC_BRANCH = 1,
        OPC_LEAF,
        OPC_FLAT
    }

    [Flags]
    public enum OPCACCESSRIGHTS
    {
        OPC_READABLE = 1,
        OPC_WRITEABLE = 2
    }
}

namespace OPC.Data
{
    public delegate void ShutdownRequestEventHandler(object sender, ShutdownRequestEventArgs e);
    public delegate void WriteCompleteEventHandler(object sender, WriteCompleteEventArgs e);

    public class OPCItemDef
    {
        public string ItemID;
        public bool Active;
        public int HandleClient;
        public VarEnum RequestedDataType;

        public OPCItemDef(string id, bool activ, int hclt, VarEnum vt)
        {
            ItemID = id;
            Active = activ;
            HandleClient = hclt;
            RequestedDataType = vt;
        }
    }

    public class OPCItemResult
    {
        public int Error;
        public int HandleServer;
        public VarEnum CanonicalDataType;
        public OPCACCESSRIGHTS AccessRights;
    }

    public class OPCItemState
    {
        public int HandleClient;
        public int Error;
        public object DataValue;
        public long TimeStamp;
    }

    public class OPCWriteResult
    {
        public int HandleClient;
        public int Error;
    }

    public class DataChangeEventArgs : EventArgs
    {
        public OPCItemState[] sts;

        public DataChangeEventArgs(OPCItemState[] sts)
        {
            this.sts = sts;
        }
    }

    public class WriteCompleteEventArgs : EventArgs
    {
        public int transactionID;
        public OPCWriteResult[] res;

        public WriteCompleteEventArgs(int transactionID, OPCWriteResult[] res)
        {
            this.transactionID = transactionID;
            this.res = res;
        }
    }

    public class CancelCompleteEventArgs : EventArgs { }

    public class OpcServer
    {
        /// <summary>The ProgID the in-memory server is registered under.</summary>
        public const string ProgID = "OPC.SimaticNET.1";
        internal const string Connection = "LINE";
        private static readonly DateTime serverStart = DateTime.Now;
        private static readonly string[] rootPath = { "\\S7:", Connection, "objects", "DB" };

        private bool connected;
        private string clientName;
        private readonly List<string> position = new List<string>();
        private readonly List<OpcGroup> groups = new List<OpcGroup>();

        /// <summary>The in-memory server never shuts down on its own, so it never raises this.</summary>
#pragma warning disable 67
        public event ShutdownRequestEventHandler ShutdownRequested;
#pragma warning restore 67

        public void Connect(string clsidOPCserver)
        {
            if (clsidOPCserver != ProgID)
                throw new COMException("No OPC server registered as " + clsidOPCserver, Common.HRESULTS.CO_E_CLASSSTRING);
            connected = true;
            position.Clear();
        }

        public void Disconnect()
        {
            CheckConnected();
            foreach (OpcGroup g in groups.ToArray())
                g.Remove(true);
            connected = false;
        }

        public void SetClientName(string name)
        {
            CheckConnected();
            clientName = name;
        }

        public void GetStatus(out SERVERSTATUS serverStatus)
        {
            CheckConnected();
            serverStatus = new SERVERSTATUS();
            serverStatus.szVendorInfo = "In-memory S7 OPC server";
            serverStatus.wMajorVersion = 1;
            serverStatus.wMinorVersion = 0;
            serverStatus.wBuildNumber = 0;
            serverStatus.ftStartTime = serverStart.ToFileTime();
            serverStatus.eServerState = OPCSERVERSTATE.OPC_STATUS_RUNNING;
        }

        public OpcGroup AddGroup(string groupName, bool setActive, int requestedUpdateRate)
        {
            CheckConnected();
            OpcGroup g = new OpcGroup(this, groupName, setActive, requestedUpdateRate);
            groups.Add(g);
            return g;
        }

        internal void GroupRemoved(OpcGroup g)
        {
            groups.Remove(g);
        }

        public OPCNAMESPACETYPE QueryOrganization()
        {
            CheckConnected();
            return OPCNAMESPACETYPE.OPC_NS_HIERARCHIAL;
        }

        public void ChangeBrowsePosition(OPCBROWSEDIRECTION direction, string name)
        {
            CheckConnected();
            switch (direction)
            {
                case OPCBROWSEDIRECTION.OPC_BROWSE_TO:
                    if (!string.IsNullOrEmpty(name))
                        throw new COMException("Browse to a full path is not supported", Common.HRESULTS.E_INVALIDARG);
                    position.Clear();
                    break;
                case OPCBROWSEDIRECTION.OPC_BROWSE_UP:
                    if (position.Count == 0)
                        throw new COMException("Already at the root", Common.HRESULTS.E_FAIL);
                    position.RemoveAt(position.Count - 1);
                    break;
                default:
                    if (!IsBranch(position, name))
                        throw new COMException("No branch " + name, Common.HRESULTS.E_INVALIDARG);
                    position.Add(name);
                    break;
            }
        }

        public void Browse(OPCBROWSETYPE typ, out ArrayList lst)
        {
            CheckConnected();
            lst = new ArrayList();
            int depth = position.Count;
            if (typ == OPCBROWSETYPE.OPC_BRANCH)
            {
                if (depth < rootPath.Length && SamePath(position, depth))
                    lst.Add(rootPath[depth]);
                else if (depth == rootPath.Length && SamePath(position, depth))
                    foreach (int db in S7PlcStandIn.DataBlocks())
                        lst.Add("DB" + db);
            }
            else if (depth == rootPath.Length + 1 && SamePath(position, rootPath.Length))
            {
                lst.Add(position[depth - 1] + ",DWORD0," + (S7PlcStandIn.DBSize / 4));
            }
        }

        private static bool SamePath(List<string> path, int count)
        {
            for (int i = 0; i < count; i++)
                if (path[i] != rootPath[i])
                    return false;
            return true;
        }

        private static bool IsBranch(List<string> path, string name)
        {
            int depth = path.Count;
            if (!SamePath(path, Math.Min(depth, rootPath.Length)))
                return false;
            if (depth < rootPath.Length)
                return name == rootPath[depth];
            int db;
            return depth == rootPath.Length && name != null && name.StartsWith("DB")
                && int.TryParse(name.Substring(2), out db) && db > 0;
        }

        internal void CheckConnected()
        {
            if (!connected)
                throw new COMException("The OPC server is not connected", Common.HRESULTS.E_FAIL);
        }
    }

    public class OpcGroup
    {
        private class Item
        {
            public int HandleClient;
            public bool Active;
            public int DB, Start, Count;
            public bool IsArray;
            public object LastSent;
        }

        private readonly OpcServer server;
        private readonly string name;
        private readonly bool active;
        private readonly int updateRate;
        private readonly Dictionary<int, Item> items = new Dictionary<int, Item>();
        private int lastHandle;
        private Timer updateTimer;
        private int updating;

        public event DataChangeEventHandler DataChanged;
        public event WriteCompleteEventHandler WriteCompleted;

        internal OpcGroup(OpcServer server, string name, bool active, int updateRate)
        {
            this.server = server;
            this.name = name;
            this.active = active;
            this.updateRate = updateRate > 0 ? updateRate : 100;
            updateTimer = new Timer(OnUpdate, null, this.updateRate, this.updateRate);
        }

        /// <summary>Parses "S7:[LINE]DB<n>,DWORD<byte>[,<count>]"; false for any other item.</summary>
        private static bool Parse(string id, Item item)
        {
            string prefix = "S7:[" + OpcServer.Connection + "]";
            if (id == null || !id.StartsWith(prefix))
                return false;
            string[] parts = id.Substring(prefix.Length).Split(',');
            if (parts.Length < 2 || parts.Length > 3 || !parts[0].StartsWith("DB") || !parts[1].StartsWith("DWORD"))
                return false;
            if (!int.TryParse(parts[0].Substring(2), out item.DB) || !int.TryParse(parts[1].Substring(5), out item.Start))
                return false;
            item.Count = 1;
            item.IsArray = parts.Length == 3;
            if (item.IsArray && !int.TryParse(parts[2], out item.Count))
                return false;
            return item.DB > 0 && item.Start >= 0 && item.Count > 0 && item.Start + 4 * item.Count <= S7PlcStandIn.DBSize;
        }

        public bool AddItems(OPCItemDef[] arrDef, out OPCItemResult[] arrRes)
        {
            server.CheckConnected();
            arrRes = new OPCItemResult[arrDef.Length];
            bool allOk = true;
            lock (items)
            {
                for (int i = 0; i < arrDef.Length; i++)
                {
                    Item item = new Item();
                    arrRes[i] = new OPCItemResult();
                    if (!Parse(arrDef[i].ItemID, item))
                    {
                        arrRes[i].Error = Common.HRESULTS.OPC_E_UNKNOWNITEMID;
                        allOk = false;
                        continue;
                    }
                    item.HandleClient = arrDef[i].HandleClient;
                    item.Active = arrDef[i].Active;
                    items[++lastHandle] = item;
                    arrRes[i].HandleServer = lastHandle;
                    arrRes[i].AccessRights = OPCACCESSRIGHTS.OPC_READABLE | OPCACCESSRIGHTS.OPC_WRITEABLE;
                    arrRes[i].CanonicalDataType = item.IsArray ? (VarEnum.VT_ARRAY | VarEnum.VT_I4) : VarEnum.VT_UI4;
                }
            }
            return allOk;
        }

        public bool RemoveItems(int[] arrHSrv, out int[] arrErr)
        {
            server.CheckConnected();
            arrErr = new int[arrHSrv.Length];
            bool allOk = true;
            lock (items)
            {
                for (int i = 0; i < arrHSrv.Length; i++)
                {
                    if (!items.Remove(arrHSrv[i]))
                    {
                        arrErr[i] = Common.HRESULTS.OPC_E_INVALIDHANDLE;
                        allOk = false;
                    }
                }
            }
            return allOk;
        }

        /// <summary>
        /// Writes the values into the PLC at once and reports the results later through WriteCompleted,
        /// as the asynchronous write of OPC DA does.
        /// </summary>
        public bool Write(int[] arrHSrv, object[] arrVal, int transactionID, out int cancelID, out int[] arrErr)
        {
            server.CheckConnected();
            cancelID = transactionID;
            arrErr = new int[arrHSrv.Length];
            OPCWriteResult[] results = new OPCWriteResult[arrHSrv.Length];
            bool allOk = true;
            for (int i = 0; i < arrHSrv.Length; i++)
            {
                Item item;
                lock (items)
                    items.TryGetValue(arrHSrv[i], out item);
                results[i] = new OPCWriteResult();
                if (item == null)
                    arrErr[i] = Common.HRESULTS.OPC_E_INVALIDHANDLE;
                else
                {
                    results[i].HandleClient = item.HandleClient;
                    arrErr[i] = WriteToPlc(item, arrVal[i]);
                }
                results[i].Error = arrErr[i];
                allOk &= arrErr[i] == 0;
            }
            ThreadPool.QueueUserWorkItem(delegate
            {
                WriteCompleteEventHandler handler = WriteCompleted;
                if (handler != null)
                    Callback(delegate { handler(this, new WriteCompleteEventArgs(transactionID, results)); });
            });
            return allOk;
        }

        private static int WriteToPlc(Item item, object value)
        {
            int[] words = new int[item.Count];
            try
            {
                IList list = value as IList;
                if (item.IsArray && list != null)
                {
                    for (int i = 0; i < words.Length && i < list.Count; i++)
                        words[i] = unchecked((int)Convert.ToInt64(list[i]));
                }
                else if (!item.IsArray && value != null && !(value is IList))
                    words[0] = unchecked((int)Convert.ToInt64(value));
                else
                    return Common.HRESULTS.OPC_E_BADTYPE;
            }
            catch (Exception)
            {
                return Common.HRESULTS.OPC_E_BADTYPE;
            }
            return S7PlcStandIn.WriteDoubleWords(item.DB, item.Start, words) == 0 ? 0 : Common.HRESULTS.E_FAIL;
        }

        private static object ReadFromPlc(Item item)
        {
            int[] words = S7PlcStandIn.ReadDoubleWords(item.DB, item.Start, item.Count);
            if (words == null)
                return null;
            if (item.IsArray)
                return words;
            return unchecked((uint)words[0]);
        }

        private static bool SameValue(object a, object b)
        {
            if (a == null || b == null)
                return a == b;
            int[] wa = a as int[], wb = b as int[];
            if (wa != null && wb != null)
            {
                if (wa.Length != wb.Length)
                    return false;
                for (int i = 0; i < wa.Length; i++)
                    if (wa[i] != wb[i])
                        return false;
                return true;
            }
            return a.Equals(b);
        }

        /// <summary>Each update period: the active items whose value changed since last sent go to DataChanged.</summary>
        private void OnUpdate(object state)
        {
            if (!active || Interlocked.Exchange(ref updating, 1) == 1)
                return;
            try
            {
                List<OPCItemState> changed = new List<OPCItemState>();
                lock (items)
                {
                    foreach (Item item in items.Values)
                    {
                        if (!item.Active)
                            continue;
                        object value = ReadFromPlc(item);
                        if (item.LastSent != null && SameValue(value, item.LastSent))
                            continue;
                        item.LastSent = value;
                        OPCItemState st = new OPCItemState();
                        st.HandleClient = item.HandleClient;
                        st.DataValue = value;
                        st.Error = value == null ? Common.HRESULTS.E_FAIL : 0;
                        st.TimeStamp = DateTime.Now.ToFileTime();
                        changed.Add(st);
                    }
                }
                DataChangeEventHandler handler = DataChanged;
                if (changed.Count > 0 && handler != null)
                    Callback(delegate { handler(this, new DataChangeEventArgs(changed.ToArray())); });
            }
            finally
            {
                Interlocked.Exchange(ref updating, 0);
            }
        }

        /// <summary>A client callback that fails is the client's affair: the server goes on, as a COM server does.</summary>
        private static void Callback(ThreadStart call)
        {
            try
            {
                call();
            }
            catch (Exception)
            {
            }
        }

        public void Remove(bool bForce)
        {
            Timer t = updateTimer;
            updateTimer = null;
            if (t != null)
                t.Dispose();
            lock (items)
                items.Clear();
            server.GroupRemoved(this);
        }
    }
}
