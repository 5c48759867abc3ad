/*
 * Wraps a connected TcpClient and exchanges framed packets over it, each a fixed-size header
 * followed by as many data bytes as the header declares. The constructor starts an asynchronous
 * header receive, and ReceiveCallback reassembles header and data across partial reads, hands each
 * finished Packet to the tw_receive worker to raise the user or system receive event, then re-arms
 * the next receive. Send queues work on tw_send, where InternalSend writes the packet under the
 * instance lock and raises the sent events. On each OnIdle notification the watchdog worker queues
 * a WatchDogPacket and reports connection status. Any receive or send failure raises
 * ConnectionReset and then calls Close.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace NetDriverObjects
{
    public class NetDriver
    {
        /// <summary>
        /// Largest packet data a received header may declare; a header declaring more closes the connection.
        /// </summary>
        public const int MaxDataLength = 16 * 1024 * 1024;

        /// <summary>
        /// Counter shared by every NetDriver in the process and read only through
        /// ProgressiveChannel.
        /// </summary>
        static ushort progressiveChannel = 0;
        public static ushort ProgressiveChannel
        {
            // Each read increments first and skips 0, so the values run 1, 2, … 65535 and then
            // wrap to 1: after 65535 the increment overflows to 0 and is bumped to 1, so 0 is
            // never returned.
            get
            {
                progressiveChannel++;
                if (progressiveChannel == 0) progressiveChannel++;
                return progressiveChannel;
            }
        }

        /// <summary>
        /// The timeout is cast to int and passed to Ping.Send as milliseconds. The reply is
        /// returned through the out parameter even when the result is false, and true means only a
        /// non-null reply with Success status.
        /// </summary>
        public static bool Ping(string ipAddress, long timeout, out PingReply pingReply)
        {
            using (Ping p = new Ping()) // Ping
            {
                pingReply = p.Send(ipAddress, (int)timeout);

                return
                    (pingReply != null && pingReply.Status == IPStatus.Success);
            }
        }

        /// <summary>
        /// Set to null by Close; the receive callback and InternalSend test for null and stop,
        /// which is how pending work ends after closing.
        /// </summary>
        TcpClient tcpClient = null;
        public TcpClient TcpClient { get { return tcpClient; } }

        /// <summary>
        /// Local channel number taken from ProgressiveChannel once, in the constructor.
        /// </summary>
        ushort channel = 0;
        public ushort Channel { get { return channel; } }

        /// <summary>
        /// Overwritten with the channel of every received header, so it holds the value from the
        /// most recent packet.
        /// </summary>
        ushort remoteChannel = 0;
        public ushort RemoteChannel { get { return remoteChannel; } }

        ThreadWork tw_watchDog = null;
        ThreadWork tw_receive = null;
        ThreadWork tw_send = null;

        /// <summary>
        /// Holds the next BeginReceive call, so ReceiveCallback can re-arm only after the packet
        /// handoff and only when no error was found.
        /// </summary>
        private delegate void AnonymousMethod();

        public delegate void PacketExchangedHandled(NetDriver sender, Packet packet);

        public event PacketExchangedHandled PacketUserReceived;
        public event PacketExchangedHandled PacketUserSent;
        public event PacketExchangedHandled PacketSystemReceived;
        public event PacketExchangedHandled PacketSystemSent;

        public delegate void ConnectionStatusHandler(NetDriver sender, bool alive);
        public event ConnectionStatusHandler ConnectionStatus;

        public delegate void ConnectionResetHandler(NetDriver sender);
        public event ConnectionResetHandler ConnectionReset;

        /// <summary>
        /// Reassembly state for the one packet being received: header bytes gather in packetHeader
        /// until the count reaches the header size, then data bytes gather in packetData. Reset
        /// keeps the packetHeader array for reuse, because the next header read restarts at offset
        /// 0.
        /// </summary>
        private class PacketReceiveSocketObject
        {
            public void Reset()
            {
                packetData = null;
                bufferizedHeaderSize = 0;
                bufferizedDataSize = 0;
                header = Packet.EmptyHeader;
            }

            public byte[] packetHeader = new byte[Packet.GetPacketHeaderSize()];
            public byte[] packetData = null;
            public int bufferizedHeaderSize = 0;
            public int bufferizedDataSize = 0;
            public Packet.PacketHeader header = Packet.EmptyHeader;
        }

        /// <summary>
        /// The only object ever passed as AsyncState, so the lambdas in ReceiveCallback that name
        /// this field work on the same object the callback receives as sp.
        /// </summary>
        PacketReceiveSocketObject soReceiveParking = new PacketReceiveSocketObject();

        public NetDriver(TcpClient tcpClient)
        {
            lock (this)
            {
                try
                {
                    tw_receive = new ThreadWork("tw_receive");
                    tw_send = new ThreadWork("tw_send");

                    this.tcpClient = tcpClient;
                    // Disables Nagle buffering so small packets, such as watchdog packets, go out
                    // without waiting to be combined.
                    this.tcpClient.NoDelay = true;
                    this.channel = ProgressiveChannel;
                    tw_watchDog = new ThreadWork(2000, 1, "tw_watchDog");
                    tw_watchDog.OnIdle += new ThreadWork.OnIdleHandler(tw_watchDog_OnIdle);
                    // The first receive asks for the whole header from offset 0. Any exception in
                    // setup is swallowed, so a later step such as this receive may never be
                    // started.
                    this.tcpClient.Client.BeginReceive(soReceiveParking.packetHeader, soReceiveParking.bufferizedHeaderSize, soReceiveParking.packetHeader.Length - soReceiveParking.bufferizedHeaderSize, SocketFlags.None, new AsyncCallback(ReceiveCallback), soReceiveParking);
                }
                catch (Exception)
                {
                    // Silent exception
                }
            }
        }

        public bool Connected
        {
            get
            {
                lock (this)
                {
                    return (tcpClient != null && tcpClient.Connected);
                }
            }
        }

        /// <summary>
        /// Workers are released first. Then, under the lock, the send and receive worker references
        /// are cleared and the socket is closed, so Send and InternalSend become no-ops afterwards.
        /// </summary>
        public void Close()
        {
            if (tw_watchDog != null)
            {
                tw_watchDog.Release();
            }
            if (tw_receive != null)
            {
                tw_receive.Release();
            }
            if (tw_send != null)
            {
                tw_send.Release();
            }

            lock (this)
            {
                if (tw_receive != null)
                {
                    tw_receive = null;
                }
                if (tw_send != null)
                {
                    tw_send = null;
                }

                if (tcpClient != null)
                {
                    if (tcpClient.Connected) tcpClient.GetStream().Close();
                    tcpClient.Close();
                    tcpClient = null;
                }
            }
        }

        /// <summary>
        /// Handlers run before Close, while tcpClient is still set; both callers invoke this
        /// outside the instance lock.
        /// </summary>
        private void ResetConnection()
        {
            if (ConnectionReset != null) ConnectionReset(this);

            Close();
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            bool errorOccured = false;

            lock (this)
            {
                try
                {
                    // Receive management
                    PacketReceiveSocketObject sp = ar.AsyncState as PacketReceiveSocketObject;
                    System.Diagnostics.Debug.Assert(sp != null);

                    // A closed driver returns without re-arming, which ends the receive chain.
                    if (tcpClient == null || tcpClient.Client == null)
                        return;

                    SocketError socketError;

                    // A count of 0 means the peer closed the connection, and it is treated as an
                    // error further down.
                    int received = tcpClient.Client.EndReceive(ar, out socketError);

                    if (received > 0)
                    {
                        AnonymousMethod method = null;

                        // Manage bufferized packet
                        Packet packetManage = null;

                        // Go to manage a packet?
                        bool goPacketManage = false;

                        // Header phase. For example, if only 3 header bytes arrive, the count
                        // becomes 3 and the re-armed receive asks for the remaining bytes from
                        // offset 3.
                        if (sp.bufferizedHeaderSize < Packet.GetPacketHeaderSize())
                        {
                            // waiting bytes
                            sp.bufferizedHeaderSize += received;
                            System.Diagnostics.Debug.Assert(sp.bufferizedHeaderSize <= Packet.GetPacketHeaderSize());

                            if (sp.bufferizedHeaderSize == Packet.GetPacketHeaderSize())
                            {
                                // Header complete
                                Packet.GetPacketHeaderFromBuffer(sp.packetHeader, sp.bufferizedHeaderSize, out sp.header);
                                System.Diagnostics.Debug.Assert(sp.header.dataLength >= 0);

                                // A declared length above MaxDataLength (16,777,216 bytes) sets
                                // the error flag, so nothing is re-armed and the connection is
                                // reset.
                                if (sp.header.dataLength > MaxDataLength)
                                {
                                    errorOccured = true;
                                }
                                else if (sp.header.dataLength != 0)
                                {
                                    // The buffer is sized exactly to the declared length, so the
                                    // data reads that follow fill it from offset 0.
                                    sp.packetData = new byte[sp.header.dataLength];
                                    method = () =>
                                    {
                                        tcpClient.Client.BeginReceive(soReceiveParking.packetData, soReceiveParking.bufferizedDataSize, soReceiveParking.packetData.Length - soReceiveParking.bufferizedDataSize, SocketFlags.None, new AsyncCallback(ReceiveCallback), soReceiveParking);
                                    };
                                }
                                else
                                {
                                    // A header declaring zero data completes a packet at once,
                                    // with null data.
                                    packetManage = new Packet(sp.header.type, sp.header.channel);
                                    packetManage.header = sp.header;
                                    packetManage.SetData((byte[])null);
                                    goPacketManage = true;
                                    // The state is reset before re-arming so the next header read
                                    // starts at offset 0.
                                    sp.Reset();

                                    method = () =>
                                    {
                                        tcpClient.Client.BeginReceive(soReceiveParking.packetHeader, soReceiveParking.bufferizedHeaderSize, soReceiveParking.packetHeader.Length - soReceiveParking.bufferizedHeaderSize, SocketFlags.None, new AsyncCallback(ReceiveCallback), soReceiveParking);
                                    };
                                }
                            }
                            else
                            {
                                method = () =>
                                {
                                    tcpClient.Client.BeginReceive(soReceiveParking.packetHeader, soReceiveParking.bufferizedHeaderSize, soReceiveParking.packetHeader.Length - soReceiveParking.bufferizedHeaderSize, SocketFlags.None, new AsyncCallback(ReceiveCallback), soReceiveParking);
                                };
                            }
                        }
                        else
                        {
                            // Data phase, reached only once the header is complete. For example,
                            // with dataLength 1000, reads of 600 and then 400 bytes complete the
                            // packet on the second read.
                            sp.bufferizedDataSize += received;
                            System.Diagnostics.Debug.Assert(sp.bufferizedDataSize <= sp.header.dataLength);

                            if (sp.bufferizedDataSize == sp.header.dataLength)
                            {
                                packetManage = new Packet(sp.header.type, sp.header.channel);
                                packetManage.header = sp.header;
                                packetManage.SetData(sp.packetData);
                                goPacketManage = true;
                                // Reset clears the parking object's packetData field so the next
                                // packet gets a fresh buffer; the finished packet was already
                                // given packetData through SetData.
                                sp.Reset();

                                method = () =>
                                {
                                    tcpClient.Client.BeginReceive(soReceiveParking.packetHeader, soReceiveParking.bufferizedHeaderSize, soReceiveParking.packetHeader.Length - soReceiveParking.bufferizedHeaderSize, SocketFlags.None, new AsyncCallback(ReceiveCallback), soReceiveParking);
                                };

                                System.Diagnostics.Debug.Assert(packetManage.header.dataLength == packetManage.data.Length);
                            }
                            else
                            {
                                method = () =>
                                {
                                    tcpClient.Client.BeginReceive(soReceiveParking.packetData, soReceiveParking.bufferizedDataSize, soReceiveParking.packetData.Length - soReceiveParking.bufferizedDataSize, SocketFlags.None, new AsyncCallback(ReceiveCallback), soReceiveParking);
                                };
                            }
                        }

                        if (!errorOccured)
                        {
                            if (goPacketManage)
                            {
                                goPacketManage = false;
                                // The packet events run on the tw_receive worker instead of inside
                                // this locked socket callback.
                                tw_receive.Call(() =>
                                {
                                    OnPacketReceived(packetManage);
                                });
                            }
                            // Each callback issues at most one new receive, so at most one receive
                            // is pending and the shared parking object is never filled by two
                            // reads at once.
                            if (method != null) method();
                        }
                    }
                    else
                    {
                        errorOccured = true;
                    }
                }
                catch (Exception)
                {
                    errorOccured = true;
                }
            }

            // The reset runs after the lock is released.
            if (errorOccured)
            {
                errorOccured = false;
                ResetConnection();
            }
        }

        /// <summary>
        /// Any header type other than PacketType.User is reported through PacketSystemReceived.
        /// </summary>
        protected virtual void OnPacketReceived(Packet packet)
        {
            remoteChannel = packet.header.channel;

            if (packet.header.type == (byte)PacketType.User)
            {
                if (PacketUserReceived != null) PacketUserReceived(this, packet);
            }
            else
            {
                if (PacketSystemReceived != null) PacketSystemReceived(this, packet);
            }
        }

        /// <summary>
        /// Writing is queued on tw_send. After Close has cleared tw_send, the packet is dropped
        /// without notice.
        /// </summary>
        public void Send(Packet packet, bool setSocketInfo)
        {
            lock (this)
            {
                if (tw_send != null)
                {
                    tw_send.Call(() =>
                    {
                        InternalSend(packet, setSocketInfo);
                    });
                }
            }
        }

        private void InternalSend(Packet packet, bool setSocketInfo)
        {
            bool errorOccured = false;

            lock (this)
            {
                try
                {
                    if (tcpClient == null || tcpClient.Client == null)
                    {
                        return;
                    }

                    // When requested, the socket's local and remote addresses and ports are copied
                    // into the packet header before it is serialized.
                    if (setSocketInfo)
                    {
                        ((IPEndPoint)tcpClient.Client.LocalEndPoint).Address.GetAddressBytes().CopyTo(packet.header.localIP, 0);
                        packet.header.localPort = ((IPEndPoint)tcpClient.Client.LocalEndPoint).Port;
                        ((IPEndPoint)tcpClient.Client.RemoteEndPoint).Address.GetAddressBytes().CopyTo(packet.header.remoteIP, 0);
                        packet.header.remotePort = ((IPEndPoint)tcpClient.Client.RemoteEndPoint).Port;
                    }

                    byte[] buffer = null;
                    // Get packet buffer
                    int length = Packet.GetBufferFromPacket(packet, out buffer);
                    // The write blocks while the lock is held, so receive callbacks wait until it
                    // finishes.
                    tcpClient.GetStream().Write(buffer, 0, buffer.Length);

                    // The sent events fire only after the write returns without an exception, and
                    // they still run under the instance lock.
                    if (packet.header.type == (byte)PacketType.User)
                    {
                        if (PacketUserSent != null) PacketUserSent(this, packet);
                    }
                    else
                    {
                        if (PacketSystemSent != null) PacketSystemSent(this, packet);
                    }
                }
                catch (Exception)
                {
                    errorOccured = true;
                }
            }

            if (errorOccured)
            {
                errorOccured = false;
                ResetConnection();
            }
        }

        private void RaiseConnectionStatusEvent()
        {
            if (ConnectionStatus != null) ConnectionStatus(this, this.Connected);
        }

        /// <summary>
        /// Each call builds a new WatchDogPacket and queues it with socket info. The status event
        /// follows straight away with the current Connected value, before the queued send has run,
        /// so it does not reflect that send's outcome.
        /// </summary>
        private void tw_watchDog_OnIdle()
        {
            WatchDogPacket wdp;

            lock (this)
            {
                wdp = new WatchDogPacket();
                // Send locks this same object again; Monitor locks are re-entrant, so this nested
                // lock does not block.
                this.Send(wdp.Packet, true);
                RaiseConnectionStatusEvent();
            }
        }
    }
}
