/*
 * Command message that keeps receiving monitor data packets after it is sent. Each data packet is
 * answered with an ack to the server and passed to DataReceivedManager without ending the wait.
 * Only the ack to the command itself signals the end. IsWorkFinished stays false, so packet
 * handling never removes the message from the parking by itself.
 */
using System;

namespace NetDriverObjects
{
    // Waiting for a monitor with acknowledgment

    public class BasicMonitorWithToggleAndAckMessage : BasicCommandWithAckAndDataMessage
    {
        public BasicMonitorWithToggleAndAckMessage(
            UserPacket packetToSend,
            ushort[] packetsToWait,
            IUserPacketAssoc userPacketAssoc)
            : base(packetToSend, packetsToWait, userPacketAssoc)
        { }

        public override bool IsWaiting(NetDriver netDriver, Packet packet)
        {
            bool ret1 = base.IsWaiting(netDriver, packet);
            if (packet.data == null) return false;

            UserPacket ncPacket = UserPacket.GetUserPacketFromBuffer(packet.data, userPacketAssoc);
            if (ncPacket == null) return false;

            // Acks go through the id-checked match of the response base class, while monitor data
            // below matches on code alone.
            if (ncPacket.code == userPacketAssoc.GetAckCode())
                return base.IsWaiting(netDriver, packet);

            bool ret2 = Array.Exists(packetsToWait, code => code == ncPacket.code);
            return ret2;
        }

        public override bool OnDataReceived(NetDriver netDriver, UserPacket ncPacket)
        {
            if (ncPacket.code == userPacketAssoc.GetAckCode())
            {
                ManageAcknowledge(ncPacket);
                return true;
            }

            SendMonitorAckToServer(netDriver, ncPacket);

            if (DataReceivedManager != null) DataReceivedManager(ncPacket);
            return false;
        }

        public override bool IsWorkFinished
        {
            get { return false; }
        }

        void SendMonitorAckToServer(NetDriver netDriver, UserPacket ncPacket)
        {
            Type type = userPacketAssoc.GetTypeFromCode(userPacketAssoc.GetAckCode());
            System.Diagnostics.Debug.Assert(type != null);

            UserPacket pkt = Activator.CreateInstance(type) as UserPacket;
            IAckPacket iack = pkt as IAckPacket;
            System.Diagnostics.Debug.Assert(iack != null);
            // The ack names the code of the command that was sent, not the code of the received
            // data packet.
            iack.CodeAcked = packetToSend.code;

            Packet newPacket = UserPacket.GetPacket(pkt);
            try
            {
                // Send failures are swallowed, so the handler call that follows still runs.
                netDriver.Send(newPacket, true);
            }
            catch
            {
                // Never mind
            }
        }
    }
}
