/*
 * Describes a machine and carries that description across the network. MachineInfo holds type,
 * model, GG code, both endpoints and connected machines, using "unknown" placeholders by default.
 * MachineInfoPacket writes a presence flag and then type, model, GG code and the two endpoints
 * after the base packet fields, and reads them back in the same order into a new MachineInfo. The
 * recursive flag and connected machines are not sent. MachineInfoMessage wraps such a packet with
 * the MachineInfo code.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Net;
using System.IO;

namespace MachineInterface
{
    public class MachineInfo:IMachineInfo
    {
        /// <summary>
        /// Both constructors set recursive to false and connectedMachines to null, and ToString
        /// lists connected machines only when recursive is true and the list is non-null.
        /// </summary>
        bool recursive;
        MachineType type;
        public string gGCode;
        string model;
        public IPEndPoint serverAddress;
        IPEndPoint nCAddress;
        IMachineInfoList connectedMachines;

        public MachineInfo()
        {
            recursive=false;
            type=MachineType.Machine;
            model = "Unknown model";
            gGCode = "Unknown GG";
            // IPAddress.None with port 0 marks an unknown endpoint, so ToString and the packet
            // writer never receive a null endpoint from this constructor.
            serverAddress = new IPEndPoint(IPAddress.None,0);
            nCAddress = new IPEndPoint(IPAddress.None, 0);
            connectedMachines = null;
        }

        public MachineInfo(MachineType type, string model, string gGCode, IPEndPoint serverAddress, IPEndPoint nCAddress)
        {
            Debug.Assert(null != serverAddress);
            recursive = false;
            this.type = type;
            this.model = model;
            this.gGCode = gGCode;
            this.serverAddress = serverAddress;
            // A null NC address becomes the same None:0 placeholder, while a null server address
            // is caught only by the debug assert.
            this.nCAddress = (null == nCAddress) ? new IPEndPoint(IPAddress.None, 0) : nCAddress;
            connectedMachines = null;
        }
        public override string ToString()
        {
            string connectedMachinesString = "";
            if (recursive && null != connectedMachines)
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("");
                foreach (IMachineInfo packet in connectedMachines.Items)
                {
                    builder.AppendFormat("\t{0}\n\r", packet.ToString());
                }
                connectedMachinesString = builder.ToString();
            }
            return string.Format("Type: {0}, Model: {1}, GG: {2}, Server: {3}, NC: {4}{5}",
                type, model, gGCode, serverAddress.ToString(), nCAddress.ToString(), connectedMachinesString);
        }
        public bool Recursive { get { return recursive; } }
        public MachineType Type { get { return type; } }
        public string GGCode { get { return gGCode; } }
        public string Model { get { return model; } }
        public IPEndPoint ServerAddress { get { return serverAddress; } }
        public IPEndPoint NCAddress { get { return nCAddress; } }
        public IMachineInfoList ConnectedMachines { get { return connectedMachines; } }
    }
    public class MachineInfoPacket : MachineUserPacket
    {
        private IMachineInfo mi;
        public IMachineInfo MI
        {
            get { return mi; }
            set { mi = value; }
        }
        public MachineInfoPacket() : base(MachineType.Machine, (ushort)MachinePacketCode.MachineInfo) { }
        /// <summary>
        /// The header takes the machine's own type here, while the parameterless constructor
        /// defaults to Machine and leaves mi null.
        /// </summary>
        public MachineInfoPacket(IMachineInfo mi) : base(mi.Type, (ushort)MachinePacketCode.MachineInfo)
        {
            this.mi = mi;
        }
        /// <summary>
        /// Endpoint layout is an Int32 address length, the address bytes, then an Int32 port. An
        /// IPv4 endpoint takes 4 + 4 + 4 = 12 bytes and an IPv6 one 4 + 16 + 4 = 24.
        /// </summary>
        private void WriteToStream(BinaryWriter bw, IPEndPoint ep)
        {
            byte[] address = ep.Address.GetAddressBytes();
            Debug.Assert(0 != address.Length);
            bw.Write(address.Length);
            bw.Write(address);
            bw.Write(ep.Port);
        }
        private IPEndPoint ReadFromStream(BinaryReader br)
        {
            int lenAddress = br.ReadInt32();
            Debug.Assert(0 != lenAddress);
            byte[] addressBytes = br.ReadBytes(lenAddress);
            int port = br.ReadInt32();
            return new IPEndPoint(new IPAddress(addressBytes), port);
        }
        /// <summary>
        /// Base fields are written first, and the writer is flushed but not disposed, since
        /// disposing a BinaryWriter closes the stream the caller still uses. The field order must
        /// match InitFromStream exactly.
        /// </summary>
        public override void GetStream(ref MemoryStream stream)
        {
            base.GetStream(ref stream);
            BinaryWriter bw = new BinaryWriter(stream);
            if (null == mi) bw.Write(false);
            else
            {
                bw.Write(true);
                bw.Write((int)mi.Type);
                bw.Write(mi.Model);
                bw.Write(mi.GGCode);
                WriteToStream(bw, mi.ServerAddress);
                WriteToStream(bw, mi.NCAddress);
            }
            bw.Flush();
        }
        public override void InitFromStream(ref MemoryStream stream)
        {
            base.InitFromStream (ref stream);
            BinaryReader br=new BinaryReader(stream);
            // When the flag is false, mi keeps its prior value, which is null for a packet made
            // with the parameterless constructor.
            bool mifound=br.ReadBoolean();
            if (mifound)
            {
                MachineType type = (MachineType)br.ReadInt32();
                string model=br.ReadString();
                string gg=br.ReadString();
                IPEndPoint mServerAddress = ReadFromStream(br);
                IPEndPoint mNCAddress = ReadFromStream(br);
                mi = new MachineInfo(type, model, gg, mServerAddress, mNCAddress);
            }

        }
    }
    public class MachineInfoMessage : NetDriverObjects.BasicCommandWithAckAndDataMessage
    {
        public MachineInfoMessage(MachineInfoPacket packetToSend, NetDriverObjects.IUserPacketAssoc userPacketAssoc) : base(packetToSend, new ushort[] { (ushort)MachinePacketCode.MachineInfo, 0 }, userPacketAssoc) { }

    }
}
