/*
 * Sends messages and routes replies to them. SendPacket parks the message, sends its packet and
 * blocks in WaitEnd until the message signals, the external end event is set or the timeout
 * passes, and then unparks it. ManageReceivedPacket, called with each incoming packet, gives the
 * packet to every parked message that claims it and unparks those that report their work finished.
 */
using System;
using System.Threading;
using System.Collections.Generic;

namespace NetDriverObjects
{
    public class MessageProvider
    {
        MessageParking messageParking = new MessageParking();

        /// <summary>
        /// The value is in milliseconds and is cast to int when passed to WaitEnd.
        /// </summary>
        long timeout = 5000;
        public long Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        /// <summary>
        /// A manual-reset event stays set, so once it is set every later wait returns at once until
        /// it is reset.
        /// </summary>
        ManualResetEvent externalEndMethod = new ManualResetEvent(false);
        public ManualResetEvent ExternalEndMethod
        {
            get { return externalEndMethod; }
        }

        public void ManageReceivedPacket(NetDriver netDriver, Packet packet)
        {
            lock (messageParking)
            {
                // Any exception, including one thrown by a message or its handlers, is discarded,
                // and the remaining messages in the list are skipped for this packet.
                try
                {
                    List<IMessage> messagesToExitFromParking = messageParking.GetWaitingMessages(netDriver, packet);
                    if (messagesToExitFromParking == null) return;

                    foreach (IMessage message in messagesToExitFromParking)
                    {
                        if (message.ManagePacketReceived(netDriver, packet))
                            messageParking.RemoveMessage(message);
                    }
                }
                catch (Exception)
                {
                    // Silent exception
                }
            }
        }

        public void SendPacket(NetDriver client, Message message)
        {
            SendPacket(client, message, timeout);
        }

        public void SendPacket(NetDriver client, Message message, long timeout)
        {
            if (client == null || !client.Connected)
                throw new NetDriverException(NetDriverExceptionType.DriverNotConnected);

            Packet packet = message.GetPacketToSend();

            // The message is parked before sending, so a reply that arrives at once can already
            // find it.
            messageParking.Add(message);

            client.Send(packet, true);

            bool timeoutExpired = false;

            try
            {
                timeoutExpired = message.WaitEnd((int)timeout, externalEndMethod);

                messageParking.RemoveMessage(message); //Remove from MessageParking
            }
            catch (Exception)
            {
                messageParking.RemoveMessage(message); //Remove from MessageParking
                throw;
            }

            // WaitEnd returns false only on timeout.
            if (!timeoutExpired)
                throw new NetDriverException(NetDriverExceptionType.Timeout);
        }

        #region To manage a notify
        public void AddNotifyManager(Message message)
        {
            messageParking.Add(message);
        }

        public void RemoveNotifyManager(Type type)
        {
            messageParking.RemoveMessageType(type);
        }

        public bool CheckNotifyManager(Type type)
        {
            return messageParking.CheckMessageType(type);
        }
        #endregion

        public void ClearMessages()
        {
            messageParking.Clear();
        }
    }
}
