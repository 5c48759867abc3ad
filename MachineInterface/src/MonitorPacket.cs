/*
 * Base for packets that switch monitoring on or off. It derives directly from UserPacket with the
 * given code and appends one enable flag after the base fields, which is read back in the same
 * order.
 */
using NetDriverObjects;
using System.IO;

namespace MachineInterface
{
    public abstract class MonitorPacket : UserPacket
    {
        public bool enable = false;
        public MonitorPacket(MachinePacketCode code) : base((ushort)code) { }
        public MonitorPacket(MachinePacketCode code, bool enable) : base((ushort)code) { this.enable = enable; }
        public override void GetStream(ref MemoryStream stream)
        {
            base.GetStream(ref stream);
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(this.enable);
            writer.Flush();
        }

        public override void InitFromStream(ref MemoryStream stream)
        {
            base.InitFromStream(ref stream);
            BinaryReader reader = new BinaryReader(stream);
            this.enable = reader.ReadBoolean();
        }
    }
}
