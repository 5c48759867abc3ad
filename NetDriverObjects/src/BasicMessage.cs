/*
 * Base for messages that wait for a reply. IsWaiting parses the packet data with the association
 * and matches only the code against packetsToWait. ManagePacketReceived hands the parsed packet to
 * OnDataReceived and signals endEvent when that call reports the end of data. Subclasses override
 * OnDataReceived and IsWorkFinished to change when the wait ends.
 */
using System;
using System.Threading;

namespace NetDriverObjects
{
    // Waiting for a simple answer
    public abstract class BasicMessage : Message
    {
        protected ushort[] packetsToWait;
        protected IUserPacketAssoc userPacketAssoc = null;

        public BasicMessage(ushort[] packetsToWait, IUserPacketAssoc userPacketAssoc)
        {
            this.packetsToWait = packetsToWait;
            this.userPacketAssoc = userPacketAssoc;
        }

        public override bool IsWaiting(NetDriver netDriver, Packet packet)
        {
            if (packet.data == null) return false;

            UserPacket userPacket = UserPacket.GetUserPacketFromBuffer(packet.data, userPacketAssoc);
            if (userPacket == null) return false;

            // Any listed code matches, whatever the packet id.
            bool ret = Array.Exists(packetsToWait, code => code == userPacket.code);
            return ret;
        }

        public override bool ManagePacketReceived(NetDriver netDriver, Packet packet)
        {
            System.Diagnostics.Debug.Assert(packet.header.dataLength == packet.data.Length);

            UserPacket userPacket = UserPacket.GetUserPacketFromBuffer(packet.data, userPacketAssoc);
            if (userPacket == null) return false;

            bool endOfData = OnDataReceived(netDriver, userPacket);
            if (endOfData) endEvent.Set();

            // While this is false, MessageProvider.ManageReceivedPacket leaves the message parked,
            // and SendPacket removes it after its wait.
            return this.IsWorkFinished;
        }

        // Return true if data receiving ends
        public virtual bool OnDataReceived(NetDriver netDriver, UserPacket ncPacket)
        {
            return true; //Data waited received
        }

        public override bool WaitEnd(int timeout, WaitHandle externalEnd)
        {
            // Having nothing to wait for counts as success, without blocking.
            if (packetsToWait == null || packetsToWait.Length <= 0) return true;

            return base.WaitEnd(timeout, externalEnd);
        }

        public override bool IsWorkFinished
        {
            get { return false; }
        }
    }
}
