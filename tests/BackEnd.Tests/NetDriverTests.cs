using System.Net;
using System.Net.Sockets;
using System.Threading;
using MachineInterface;
using NetDriverObjects;
using Xunit;

namespace BackEnd.Tests
{
    public class NetDriverTests
    {
        internal static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // A connected pair of NetDrivers over loopback.
        static void Pair(out NetDriver near, out NetDriver far)
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            near = new NetDriver(new TcpClient("127.0.0.1", ((IPEndPoint)l.LocalEndpoint).Port));
            far = new NetDriver(l.AcceptTcpClient());
            l.Stop();
        }

        [Fact]
        public void NetServer_RelaysUserPacketsUpAndBack_AnswersServerStatus_AndCopiesToLogClients()
        {
            NetDriver toUpstream, upstream;
            Pair(out toUpstream, out upstream);
            int port = FreePort();
            NetServer server = new NetServer("127.0.0.1", port, toUpstream);
            server.Listen();
            NetDriver client = new NetDriver(new TcpClient("127.0.0.1", port));
            NetDriver logger = new NetDriver(new TcpClient("127.0.0.1", port));
            try
            {
                ServerStatusPacket.DriverInfo[] drivers = null;
                var statusArrived = new ManualResetEvent(false);
                var logCopy = new ManualResetEvent(false);
                logger.PacketSystemReceived += (s, p) =>
                {
                    if (p.header.type == (ushort)PacketType.ServerStatus) { drivers = new ServerStatusPacket(p).DriversInfo; statusArrived.Set(); }
                };
                logger.PacketUserReceived += (s, p) => { if (p.data != null && p.data.Length == 3) logCopy.Set(); };
                logger.Send(new LogPacket(true).Packet, true);
                logger.Send(new ServerStatusPacket().Packet, true);
                Assert.True(statusArrived.WaitOne(5000));
                int loggerPort = ((IPEndPoint)logger.TcpClient.Client.LocalEndPoint).Port;
                Assert.Contains(drivers, d => d.serverSide == ServerStatusPacket.ServerSide.Input && d.port == loggerPort && d.logging);
                Assert.Contains(drivers, d => d.serverSide == ServerStatusPacket.ServerSide.Output);

                // the upstream echoes each user packet back on its channel
                upstream.PacketUserReceived += (s, p) =>
                {
                    Packet answer = new Packet((ushort)PacketType.User, p.header.channel);
                    answer.SetData(new byte[] { 9, 9 });
                    upstream.Send(answer, true);
                };
                var answered = new ManualResetEvent(false);
                client.PacketUserReceived += (s, p) => { if (p.data != null && p.data.Length == 2) answered.Set(); };
                Packet request = new Packet((ushort)PacketType.User);
                request.SetData(new byte[] { 1, 2, 3 });
                client.Send(request, true);
                Assert.True(answered.WaitOne(5000));
                Assert.True(logCopy.WaitOne(5000));
            }
            finally
            {
                client.Close(); logger.Close(); server.Close(); toUpstream.Close(); upstream.Close();
            }
        }

        [Fact]
        public void NetServer_KeepsAccepting_AfterTheAcceptHandlerThrowsForOneClient()
        {
            int port = FreePort();
            NetServer server = new NetServer("127.0.0.1", port, null);
            int accepted = 0;
            var second = new ManualResetEvent(false);
            server.OnAcceptNetDriver += (s, d) => { if (++accepted == 1) throw new System.InvalidOperationException(); second.Set(); };
            server.Listen();
            NetDriver first = new NetDriver(new TcpClient("127.0.0.1", port));
            NetDriver next = new NetDriver(new TcpClient("127.0.0.1", port));
            try { Assert.True(second.WaitOne(5000)); }
            finally { first.Close(); next.Close(); server.Close(); }
        }

        // The peer answers each request with an ack (or nack) and, when asked, the data packet.
        static void Answer(NetDriver peer, bool ack, bool data)
        {
            peer.PacketUserReceived += (s, p) =>
            {
                UserPacket request = UserPacket.GetUserPacketFromBuffer(p.data, new MachinePacketAssoc());
                AckPacket a = new AckPacket(ack);
                a.id = request.id;
                peer.Send(UserPacket.GetPacket(a), true);
                if (!data) return;
                MachineStatusPacket status = new MachineStatusPacket(new MachineStatus(MachineMode.Manual, CycleMode.Stop, true, false));
                status.id = request.id;
                peer.Send(UserPacket.GetPacket(status), true);
            };
        }

        static MachineStatus AskStatus(NetDriver client, long timeout)
        {
            MessageProvider provider = new MessageProvider();
            client.PacketUserReceived += (s, p) => provider.ManageReceivedPacket(s, p);
            MachineStatusMessage message = new MachineStatusMessage(new MachineStatusPacket(), new MachinePacketAssoc());
            MachineStatus status = null;
            new BaseMessageDataTypedContainer<MachineStatusMessage, MachineStatusPacket>(message).BasePacketManager = p => status = p.Status;
            provider.SendPacket(client, message, timeout);
            return status;
        }

        [Fact]
        public void MessageProvider_SendPacket_WaitsForAckAndData_AndAnOversizePacketClosesTheConnection()
        {
            NetDriver client, peer;
            Pair(out client, out peer);
            Answer(peer, true, true);
            try
            {
                MachineStatus status = AskStatus(client, 5000);
                Assert.Equal(MachineMode.Manual, status.Mode);
                Assert.Equal(CycleMode.Stop, status.Cycle);
                var reset = new ManualResetEvent(false);
                client.ConnectionReset += d => reset.Set();
                Packet big = new Packet((ushort)PacketType.User);
                big.SetData(new byte[NetDriver.MaxDataLength + 1]);
                peer.Send(big, true);
                Assert.True(reset.WaitOne(5000));
            }
            finally { client.Close(); peer.Close(); }
        }

        [Theory]
        [InlineData(false, NetDriverExceptionType.Nack)]
        [InlineData(true, NetDriverExceptionType.Timeout)]
        [InlineData(null, NetDriverExceptionType.AckNotReceived)]
        public void MessageProvider_SendPacket_ThrowsOnNackMissingDataOrSilence(bool? ack, NetDriverExceptionType expected)
        {
            NetDriver client, peer;
            Pair(out client, out peer);
            if (ack.HasValue) Answer(peer, ack.Value, false);
            try
            {
                NetDriverException e = Assert.Throws<NetDriverException>(() => AskStatus(client, 500));
                Assert.Equal(expected, e.ExceptionType);
            }
            finally { client.Close(); peer.Close(); }
        }
    }
}
