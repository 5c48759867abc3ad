/*
 * Command message that needs an acknowledgement and may also wait for data packets. The
 * constructor marks the outgoing packet as needing an ack and builds a table with one false entry
 * per awaited code. OnDataReceived sets entries to true as packets arrive and reports the end once
 * all are true, or earlier on a Nack or when only the ack is awaited. After the base wait, WaitEnd
 * turns a Nack or a missing ack into a NetDriverException, which goes first to the optional
 * exception handler.
 */
using System.Collections.Generic;
using System.Threading;

namespace NetDriverObjects
{
    public class BasicCommandWithAckAndDataMessage : BasicCommandWithResponseMessage, IBasicCommandWithAckAndDataMessageDelegators
    {
        public class AckInfo
        {
            public enum AckVal : int
            {
                Ack = 0,
                Nack = 1,
                NotReceived = 2
            }

            /// <summary>
            /// Stays NotReceived until ManageAcknowledge records the outcome.
            /// </summary>
            public AckVal Acked = AckVal.NotReceived;
        }

        public AckInfo AcknowledgeInfo
        {
            get { return acknowledgeInfo; }
        }

        AckInfo acknowledgeInfo = new AckInfo();

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so packetsToWait must hold each code once.
        /// </summary>
        Dictionary<ushort, bool> receivedPacket = new Dictionary<ushort, bool>();
        bool workFinished = false;

        public delegate void UserPacketManageHandler(UserPacket ncPacket);
        UserPacketManageHandler dataReceivedManager = null;
        UserPacketManageHandler acknowledgeReceivedManager = null;

        public delegate void NetDriverExceptionManageHandler(NetDriverException netDriverException);
        NetDriverExceptionManageHandler netDriverExceptionManager = null;

        public BasicCommandWithAckAndDataMessage(UserPacket packetToSend, ushort[] packetsToWait, IUserPacketAssoc userPacketAssoc)
            : base(packetToSend, packetsToWait, userPacketAssoc)
        {
            if (this.packetToSend != null)
            {
                packetToSend.acknowledgeNeed = true;
            }

            foreach (ushort code in packetsToWait)
            {
                receivedPacket.Add(code, false);
            }
        }

        public virtual void ManageAcknowledge(UserPacket ncPacket)
        {
            // These asserts run only in debug builds; in release a packet that is not an
            // IAckPacket fails at the iack.Ack read.
            System.Diagnostics.Debug.Assert(ncPacket.code == userPacketAssoc.GetAckCode());

            IAckPacket iack = ncPacket as IAckPacket;
            System.Diagnostics.Debug.Assert(iack != null);

            acknowledgeInfo.Acked = iack.Ack ? AckInfo.AckVal.Ack : AckInfo.AckVal.Nack;

            this.OnAcknowledgeReceived(ncPacket);
        }

        public virtual void OnAcknowledgeReceived(UserPacket ncPacket)
        {
            if (AcknowledgeReceivedManager != null) AcknowledgeReceivedManager(ncPacket);
        }

        private bool IsWaitingOnlyAck()
        {
            return (packetsToWait != null && packetsToWait.Length == 1 && packetsToWait[0] == userPacketAssoc.GetAckCode());
        }

        // Return true if data receiving ends
        public override bool OnDataReceived(NetDriver netDriver, UserPacket ncPacket)
        {
            if (ncPacket.code == userPacketAssoc.GetAckCode())
            {
                ManageAcknowledge(ncPacket);
                // A Nack ends the wait at once. Otherwise, unless the ack is the only awaited
                // code, the ack falls through and is marked in the table like any other code.
                if ((acknowledgeInfo.Acked == AckInfo.AckVal.Nack) || (this.IsWaitingOnlyAck()))
                {
                    workFinished = true;
                    return true;
                }
            }

            System.Diagnostics.Debug.Assert(receivedPacket.ContainsKey(ncPacket.code));
            receivedPacket[ncPacket.code] = true;
            if (DataReceivedManager != null) DataReceivedManager(ncPacket);

            // Check Dictionary if all entry values are true
            Dictionary<ushort, bool>.ValueCollection values = receivedPacket.Values;
            foreach (bool receivedValue in values)
            {
                if (!receivedValue) return false; //No
            }

            workFinished = true;

            return true; //Yes
        }

        public override bool IsWorkFinished
        {
            get { return workFinished; }
        }

        public virtual void OnNetDriverException(NetDriverException netDriverException)
        {
            if (NetDriverExceptionManager != null) NetDriverExceptionManager(netDriverException);
            // The handler cannot suppress the error, because the exception is thrown after the
            // handler returns.
            throw netDriverException;
        }

        public override bool WaitEnd(int timeout, WaitHandle externalEnd)
        {
            bool ret = base.WaitEnd(timeout, externalEnd);

            // This check also runs after a timeout, so a wait that ends without any ack throws
            // AckNotReceived instead of returning false.
            if (acknowledgeInfo.Acked == AckInfo.AckVal.Nack)
                OnNetDriverException(new NetDriverException(NetDriverExceptionType.Nack));
            if (acknowledgeInfo.Acked == AckInfo.AckVal.NotReceived)
                OnNetDriverException(new NetDriverException(NetDriverExceptionType.AckNotReceived));

            return ret;
        }

        public UserPacketManageHandler DataReceivedManager
        {
            get { return dataReceivedManager; }
            set { dataReceivedManager = value; }
        }

        public UserPacketManageHandler AcknowledgeReceivedManager
        {
            get { return acknowledgeReceivedManager; }
            set { acknowledgeReceivedManager = value; }
        }

        public NetDriverExceptionManageHandler NetDriverExceptionManager
        {
            get { return netDriverExceptionManager; }
            set { netDriverExceptionManager = value; }
        }
    }
}
