/*
 * Command message whose replies must carry both an awaited code and the id stamped on the sent
 * packet, so packets with the same code but another id are ignored.
 */
using System;

namespace NetDriverObjects
{
    public abstract class BasicCommandWithResponseMessage : BasicCommandMessage
    {
        public BasicCommandWithResponseMessage(UserPacket packetToSend, ushort[] packetsToWait, IUserPacketAssoc userPacketAssoc)
            : base(packetToSend, packetsToWait, userPacketAssoc)
        {
        }

        public override bool IsWaiting(NetDriver netDriver, Packet packet)
        {
            if (packet.data == null) return false;

            UserPacket userPacket = UserPacket.GetUserPacketFromBuffer(packet.data, userPacketAssoc);
            if (userPacket == null) return false;

            // Example: a message with PacketId 7 that waits for code 5 accepts a code-5 packet
            // with id 7 and refuses one with id 8.
            bool ret = Array.Exists(packetsToWait, code => (code == userPacket.code && this.PacketId == userPacket.id));
            return ret;
        }

        public override bool ManagePacketReceived(NetDriver netDriver, Packet packet)
        {
            System.Diagnostics.Debug.Assert(packet.header.dataLength == packet.data.Length);

            UserPacket userPacket = UserPacket.GetUserPacketFromBuffer(packet.data, userPacketAssoc);
            if (userPacket == null) return false;

            // Setting endEvent releases the sender blocked in WaitEnd.
            if (OnDataReceived(netDriver, userPacket)) endEvent.Set();

            return this.IsWorkFinished;
        }
    }
}
