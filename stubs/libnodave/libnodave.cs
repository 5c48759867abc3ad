// Stand-in for the libnodave C# wrapper and its native library (Siemens S7 over ISO-on-TCP, port 102).
// No S7 PLC is here: the members PLCSiemens calls talk to S7PlcStandIn, a small in-memory S7 PLC
// (a CPU in rack 0, slot 2, with data blocks and merkers) that answers at the loopback address.
// The program reaches it when the PLCIPAddress setting is 127.0.0.1; any other address does not answer.
using System;
using System.Collections.Generic;
using System.Net;

/// <summary>
/// The in-memory S7 PLC behind the libnodave and OPC stand-ins: data blocks of DBSize bytes each
/// (zeroed at first use) and a merker area, with big-endian words as on an S7 CPU.
/// </summary>
public static class S7PlcStandIn
{
    public const int DBSize = 1024;
    public const int FlagsSize = 256;
    public const int Rack = 0;
    public const int Slot = 2;

    private static readonly object sync = new object();
    private static readonly Dictionary<int, byte[]> dataBlocks = new Dictionary<int, byte[]>();
    private static readonly byte[] flags = new byte[FlagsSize];

    /// <summary>True when the address is where this PLC answers (the loopback interface).</summary>
    public static bool AnswersAt(string address)
    {
        IPAddress ip;
        if (IPAddress.TryParse(address, out ip))
            return IPAddress.IsLoopback(ip);
        return string.Equals(address, "localhost", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>The DB numbers used so far.</summary>
    public static int[] DataBlocks()
    {
        lock (sync)
        {
            int[] numbers = new int[dataBlocks.Count];
            dataBlocks.Keys.CopyTo(numbers, 0);
            Array.Sort(numbers);
            return numbers;
        }
    }

    private static byte[] Area(int area, int db)
    {
        if (area == libnodave.daveFlags)
            return flags;
        if (area != libnodave.daveDB || db <= 0)
            return null;
        byte[] block;
        if (!dataBlocks.TryGetValue(db, out block))
        {
            block = new byte[DBSize];
            dataBlocks[db] = block;
        }
        return block;
    }

    /// <summary>Copies len bytes from the area into buffer; 0 or a libnodave error code.</summary>
    public static int Read(int area, int db, int start, int len, byte[] buffer)
    {
        lock (sync)
        {
            byte[] memory = Area(area, db);
            if (memory == null)
                return libnodave.daveResUnknownArea;
            if (start < 0 || len < 0 || start + len > memory.Length)
                return libnodave.daveAddressOutOfRange;
            Array.Copy(memory, start, buffer, 0, len);
            return 0;
        }
    }

    /// <summary>Copies len bytes of buffer into the area; 0 or a libnodave error code.</summary>
    public static int Write(int area, int db, int start, int len, byte[] buffer)
    {
        lock (sync)
        {
            byte[] memory = Area(area, db);
            if (memory == null)
                return libnodave.daveResUnknownArea;
            if (start < 0 || len < 0 || start + len > memory.Length || len > buffer.Length)
                return libnodave.daveAddressOutOfRange;
            Array.Copy(buffer, 0, memory, start, len);
            return 0;
        }
    }

    /// <summary>Reads count double words (DINT) of a data block from byte start.</summary>
    public static int[] ReadDoubleWords(int db, int start, int count)
    {
        byte[] bytes = new byte[count * 4];
        if (Read(libnodave.daveDB, db, start, bytes.Length, bytes) != 0)
            return null;
        int[] values = new int[count];
        for (int i = 0; i < count; i++)
            values[i] = (bytes[4 * i] << 24) | (bytes[4 * i + 1] << 16) | (bytes[4 * i + 2] << 8) | bytes[4 * i + 3];
        return values;
    }

    /// <summary>Writes double words (DINT) into a data block from byte start.</summary>
    public static int WriteDoubleWords(int db, int start, int[] values)
    {
        byte[] bytes = new byte[values.Length * 4];
        for (int i = 0; i < values.Length; i++)
        {
            bytes[4 * i] = (byte)(values[i] >> 24);
            bytes[4 * i + 1] = (byte)(values[i] >> 16);
            bytes[4 * i + 2] = (byte)(values[i] >> 8);
            bytes[4 * i + 3] = (byte)values[i];
        }
        return Write(libnodave.daveDB, db, start, bytes.Length, bytes);
    }
}

public class libnodave
{
    public const int daveProtoISOTCP = 1;
    public const int daveSpeed187k = 2;
    public const int daveFlags = 0x83;
    public const int daveDB = 0x84;

    public const int daveResUnknownArea = 0x8104;
    public const int daveAddressOutOfRange = 5;
    public const int daveResTimeout = -1025;
    public const int daveNotConnected = -1026;

    private static readonly object socketSync = new object();
    private static readonly HashSet<int> openSockets = new HashSet<int>();
    private static int lastSocket = 2;

    public struct daveOSserialType
    {
        public int rfd;
        public int wfd;
    }

    /// <summary>Opens a connection to the port of the host; a positive handle, or -1 when nothing answers there.</summary>
    public static int openSocket(int port, string peer)
    {
        if (port != 102 || !S7PlcStandIn.AnswersAt(peer))
            return -1;
        lock (socketSync)
        {
            lastSocket++;
            openSockets.Add(lastSocket);
            return lastSocket;
        }
    }

    public static int closeSocket(int fd)
    {
        lock (socketSync)
            return openSockets.Remove(fd) ? 0 : -1;
    }

    private static bool SocketOpen(int fd)
    {
        lock (socketSync)
            return openSockets.Contains(fd);
    }

    public static string daveStrerror(int code)
    {
        switch (code)
        {
            case 0: return "ok";
            case daveResUnknownArea: return "the desired memory area does not exist in this PLC";
            case daveAddressOutOfRange: return "the desired address is beyond limit for this PLC";
            case daveResTimeout: return "timeout: no answer from the PLC";
            case daveNotConnected: return "no connection to the PLC";
            default: return "no message defined for code " + code;
        }
    }

    public class daveInterface
    {
        internal readonly daveOSserialType serial;
        internal readonly string name;
        internal readonly int protocol;
        internal int timeout;
        internal bool adapterOpen;

        public daveInterface(daveOSserialType fd, string name, int localMPI, int useProto, int speed)
        {
            this.serial = fd;
            this.name = name;
            this.protocol = useProto;
            this.adapterOpen = SocketOpen(fd.rfd);
        }

        public void setTimeout(int time)
        {
            timeout = time;
        }

        public int disconnectAdapter()
        {
            adapterOpen = false;
            return 0;
        }
    }

    public class daveConnection
    {
        private readonly daveInterface di;
        private readonly int rack, slot;
        private bool connected;
        private byte[] result = new byte[0];
        private int resultPos;

        public daveConnection(daveInterface di, int MPI, int rack, int slot)
        {
            this.di = di;
            this.rack = rack;
            this.slot = slot;
        }

        /// <summary>0 when the CPU at rack/slot accepts the connection over ISO-on-TCP.</summary>
        public int connectPLC()
        {
            if (!di.adapterOpen || !SocketOpen(di.serial.rfd))
                return daveNotConnected;
            if (di.protocol != daveProtoISOTCP || rack != S7PlcStandIn.Rack || slot != S7PlcStandIn.Slot)
                return daveResTimeout;
            connected = true;
            return 0;
        }

        public int disconnectPLC()
        {
            connected = false;
            return 0;
        }

        private bool Usable()
        {
            return connected && di.adapterOpen && SocketOpen(di.serial.rfd);
        }

        /// <summary>Reads len bytes; they go to buffer when given, and always to the result that getS8/16/32 walk.</summary>
        public int readBytes(int area, int DBnumber, int start, int len, byte[] buffer)
        {
            if (!Usable())
                return daveNotConnected;
            byte[] data = new byte[len];
            int res = S7PlcStandIn.Read(area, DBnumber, start, len, data);
            if (res != 0)
                return res;
            result = data;
            resultPos = 0;
            if (buffer != null)
                Array.Copy(data, buffer, Math.Min(len, buffer.Length));
            return 0;
        }

        public int writeBytes(int area, int DBnumber, int start, int len, byte[] buffer)
        {
            if (!Usable())
                return daveNotConnected;
            return S7PlcStandIn.Write(area, DBnumber, start, len, buffer);
        }

        private int Next()
        {
            return resultPos < result.Length ? result[resultPos++] : 0;
        }

        public int getS8()
        {
            return (sbyte)Next();
        }

        public int getS16()
        {
            int hi = Next();
            return (short)((hi << 8) | Next());
        }

        public int getS32()
        {
            int b0 = Next(), b1 = Next(), b2 = Next();
            return (b0 << 24) | (b1 << 16) | (b2 << 8) | Next();
        }
    }
}
