/*
 * Base for messages that send one user packet. Each constructor stamps the packet with an id taken
 * from SeedGenerator.ProgressiveSeed, and PacketId exposes that id. GetPacketToSend turns the
 * stored packet into a wire Packet.
 */
namespace NetDriverObjects
{
    public abstract class BasicCommandMessage : BasicMessage
    {
        protected UserPacket packetToSend;

        public ulong PacketId
        {
            get { return packetId; }
        }

        /// <summary>
        /// Stays 0 when no packet is given.
        /// </summary>
        ulong packetId = 0;

        public BasicCommandMessage(UserPacket packetToSend, ushort[] packetsToWait, IUserPacketAssoc userPacketAssoc)
            : base(packetsToWait, userPacketAssoc)
        {
            this.packetToSend = packetToSend;

            if (this.packetToSend != null)
            {
                packetId = SeedGenerator.ProgressiveSeed;
                this.packetToSend.id = packetId;
            }
        }

        public BasicCommandMessage(UserPacket packetToSend)
            : base(new ushort[0], null)
        {
            this.packetToSend = packetToSend;

            if (this.packetToSend != null)
            {
                packetId = SeedGenerator.ProgressiveSeed;
                this.packetToSend.id = packetId;
            }
        }

        public override Packet GetPacketToSend()
        {
            Packet packet = UserPacket.GetPacket(packetToSend);
            return packet;
        }
    }
}
