/*
 * Accepts TCP clients, wraps each in a NetDriver and relays traffic between them and an optional
 * remote-server driver. User packets from a client are stamped with that client's Channel and
 * forwarded to the remote server. Packets from the remote server go back to the client whose
 * Channel matches header.channel, or to every client outside logDrivers when none matches. A
 * client that sends a Log packet becomes a log listener, and enabled listeners receive copies of
 * relayed traffic. A ServerStatus packet is answered with the endpoints of all clients and of the
 * remote server. Listen starts accepting and Close shuts everything down, with all state guarded
 * by lock(this).
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace NetDriverObjects
{
	public class NetServer : IDisposable
	{
		public delegate void OnAcceptNetDriverHandler(NetServer sender, NetDriver netDriver);
		public delegate void OnResetNetDriverHandler(NetServer sender, NetDriver netDriver, IPEndPoint ipEndPoint);
		public delegate void OnSendToClientHandler(NetServer sender, NetDriver netDriver, Packet packet);

		OnAcceptNetDriverHandler onAcceptNetDriver = null;
		OnResetNetDriverHandler onResetNetDriver = null;
		OnSendToClientHandler onSendToClient = null;

		TcpListener tcpListener = null;
		List<NetDriver> netDrivers = new List<NetDriver>();
		NetDriver remoteServer = null;

		/// <summary>
		/// Holds each client that sent a Log packet, with its Enable flag; an entry set to false
		/// gets no log copies but is still left out of broadcasts in SendToClient.
		/// </summary>
		Dictionary<NetDriver, bool> logDrivers = new Dictionary<NetDriver, bool>();

		bool listening = false;

		public NetServer(string ipLocalAddress, int localPort, NetDriver remoteServer)
		{
			tcpListener = new TcpListener(IPAddress.Parse(ipLocalAddress), localPort);
			tcpListener.Server.NoDelay = true;
			this.remoteServer = remoteServer;
			// The remote server's packets reach clients only through this subscription to
			// remoteServer_PacketUserReceived.
			if (this.remoteServer != null)
				this.remoteServer.PacketUserReceived += new NetDriver.PacketExchangedHandled(remoteServer_PacketUserReceived);
		}

		public bool Listening
		{
			get
			{
				return listening;
			}
		}

		public void Listen()
		{
			lock (this)
			{
				try
				{
					tcpListener.Start();
					listening = true;
					// Accepting is asynchronous, and each callback arms the next accept for as
					// long as listening stays true.
					tcpListener.BeginAcceptTcpClient(new AsyncCallback(AcceptTcpClientCallback), tcpListener);
				}
				catch (Exception e)
				{

					throw e;
				}
			}
		}
		public void Close()
		{
			lock (this)
			{
				try
				{
					// Each driver is unhooked and announced through OnResetNetDriver before it is
					// closed, so netDriver_ConnectionReset cannot remove entries from netDrivers
					// while this loop walks it.
					foreach (NetDriver nd in netDrivers)
					{
						CloseDriver(nd);						
						nd.Close();
					}
					netDrivers.Clear();
					tcpListener.Stop();
					tcpListener.Server.Close();
					listening = false;
				}
				catch (Exception) { }
			}
		}
		private void CloseDriver(NetDriver netDriver)
		{
			if (netDriver != null)
			{
				IPEndPoint ipEndPoint = null;
				// Under Mono a socket reset by the peer no longer gives its remote end point.
				try { ipEndPoint = new IPEndPoint(((IPEndPoint)netDriver.TcpClient.Client.RemoteEndPoint).Address, ((IPEndPoint)netDriver.TcpClient.Client.RemoteEndPoint).Port); }
				catch (SocketException) { }
				// ipEndPoint stays null if the endpoint could not be read, and OnResetNetDriver
				// subscribers then receive null; removing with new delegate instances works
				// because delegate equality compares target and method.
				netDriver.ConnectionReset -= new NetDriver.ConnectionResetHandler(netDriver_ConnectionReset);
				netDriver.PacketUserReceived -= new NetDriver.PacketExchangedHandled(netDriver_PacketUserReceived);
				netDriver.PacketSystemReceived -= new NetDriver.PacketExchangedHandled(netDriver_PacketSystemReceived);
				if (onResetNetDriver != null) onResetNetDriver(this, netDriver, ipEndPoint);
			}
		}
		private void AcceptTcpClientCallback(IAsyncResult ar)
		{
			lock (this)
			{
				try
				{ 
					
				TcpListener listener = (TcpListener)ar.AsyncState;
				// After Close has stopped the listener this call throws, and the catch swallows
				// it; Close sets listening to false under the same lock, so no new accept is armed
				// afterwards.
				TcpClient client = listener.EndAcceptTcpClient(ar);
				NetDriver netDriver = new NetDriver(client);
				netDrivers.Add(netDriver);
				netDriver.ConnectionReset += new NetDriver.ConnectionResetHandler(netDriver_ConnectionReset);
				netDriver.PacketUserReceived += new NetDriver.PacketExchangedHandled(netDriver_PacketUserReceived);
				netDriver.PacketSystemReceived += new NetDriver.PacketExchangedHandled(netDriver_PacketSystemReceived);
				if (onAcceptNetDriver != null) onAcceptNetDriver(this, netDriver);
				}
				catch (Exception) { }
				finally
				{
					// The next accept is armed even when this one failed, so one bad client does
					// not stop the server from accepting.
					if (listening)
					{
						try
						{
							tcpListener.BeginAcceptTcpClient(new AsyncCallback(AcceptTcpClientCallback), tcpListener);
						}
						catch (Exception) { }
					}
				}
			}
		}
	

		private void netDriver_ConnectionReset(NetDriver sender)
		{
			lock (this)
			{
				// A reset client is unhooked, announced, and dropped from both the client list and
				// the log listeners.
				CloseDriver(sender);
				netDrivers.Remove(sender);
				logDrivers.Remove(sender);
			}
		}

		private void netDriver_PacketSystemReceived(NetDriver sender, Packet packet)
		{
			lock (this)
			{
				// A Log packet only records or updates the sender's log flag and is not forwarded
				// anywhere.
				if (packet.header.type == (ushort)PacketType.Log)
				{
					LogPacket logPacket;
					logPacket = new LogPacket(packet);
					if (logDrivers.ContainsKey(sender)) logDrivers[sender] = logPacket.Enable;
					else logDrivers.Add(sender, logPacket.Enable);
				}
				// The reply lists each client as Input with its log flag, then the remote server
				// as Output with log false, and it is sent back only to the client that asked.
				if (packet.header.type == (ushort)PacketType.ServerStatus)
				{
					bool enableLog;
					ServerStatusPacket serverStatusPacket;
					ServerStatusPacket.DriverInfo driverInfo;
					serverStatusPacket = new ServerStatusPacket(packet);
					foreach (NetDriver netDriver in netDrivers)
					{
						enableLog = logDrivers.ContainsKey(netDriver) ? logDrivers[netDriver] : false;
						driverInfo = new ServerStatusPacket.DriverInfo(
							ServerStatusPacket.ServerSide.Input,
							((IPEndPoint)netDriver.TcpClient.Client.RemoteEndPoint).Address.GetAddressBytes(),
							((IPEndPoint)netDriver.TcpClient.Client.RemoteEndPoint).Port,
							enableLog);
						serverStatusPacket.AddDriverInfo(driverInfo);
					}
					if (remoteServer != null)
					{
						driverInfo = new ServerStatusPacket.DriverInfo(ServerStatusPacket.ServerSide.Output,
							((IPEndPoint)remoteServer.TcpClient.Client.RemoteEndPoint).Address.GetAddressBytes(),
							((IPEndPoint)remoteServer.TcpClient.Client.RemoteEndPoint).Port, false);
						serverStatusPacket.AddDriverInfo(driverInfo);
					}
					sender.Send(serverStatusPacket.Packet, true);
				}
			}
		}

		private void netDriver_PacketUserReceived(NetDriver sender, Packet packet)
		{
			lock (this)
			{
				// The header channel is overwritten with the client's Channel so that SendToClient
				// can route the remote server's answers back through FindClient.
				packet.header.channel = sender.Channel;
				SendToServer(packet);
			}
		}

		private NetDriver FindClient(ushort channel)
		{
			lock (this)
			{
				foreach (NetDriver netDriver in netDrivers)
				{
					if (netDriver.Channel == channel) return netDriver;
				}
				return null;
			}
		}

		private void remoteServer_PacketUserReceived(NetDriver sender, Packet packet)
		{
			lock (this)
			{
				SendLog(packet);
				SendToClient(packet);
			}
		}
		/// <summary>
		/// When a remote server exists, log listeners get the packet both before and after
		/// forwarding, so they see it twice.
		/// </summary>
		private void SendToServer(Packet packet)
		{
			lock (this)
			{
				SendLog(packet);
				if (remoteServer != null)
				{
					remoteServer.Send(packet, true);
					SendLog(packet);
				}
			}
		}
		/// <summary>
		/// Example: with header.channel 7 matching one client's Channel, only that client receives
		/// the packet, with the channel rewritten to its RemoteChannel. A channel with no match
		/// broadcasts to every client not in logDrivers, and the header ends up holding the last
		/// client's RemoteChannel.
		/// </summary>
		public void SendToClient(Packet packet)
		{
			lock (this)
			{
				NetDriver netDriver;
				netDriver = FindClient(packet.header.channel);
				if (netDriver == null)
				{
					foreach (NetDriver nd in netDrivers)
					{
						// A client that ever sent a Log packet is skipped here, even if its log
						// flag is false.
						if (logDrivers.ContainsKey(nd)) continue;
						packet.header.channel = nd.RemoteChannel;
						nd.Send(packet, true);
						SendLog(packet);
					}
				}
				else
				{
					packet.header.channel = netDriver.RemoteChannel;
					netDriver.Send(packet, true);
					SendLog(packet);
				}
				// In the broadcast case netDriver is null, so subscribers receive null as the
				// driver.
				if (onSendToClient != null) onSendToClient(this, netDriver, packet);
			}
		}

		/// <summary>
		/// Copies go only to listeners whose flag is true; relayed traffic uses Send(packet, true),
		/// while log copies use false.
		/// </summary>
		private void SendLog(Packet packet)
		{
			lock (this)
			{
				foreach (KeyValuePair<NetDriver, bool> kvp in logDrivers)
					if (kvp.Value) kvp.Key.Send(packet, false);
			}
		}

		public event OnAcceptNetDriverHandler OnAcceptNetDriver
		{
			// Synchronized accessors lock the instance, the same monitor used by lock(this), so
			// subscribing waits for any running handler to finish.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onAcceptNetDriver += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onAcceptNetDriver -= value;
			}
		}
		public event OnResetNetDriverHandler OnResetNetDriver
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onResetNetDriver += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onResetNetDriver -= value;
			}
		}
		public event OnSendToClientHandler OnSendToClient
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onSendToClient += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onSendToClient -= value;
			}
		}

		/// <summary>
		/// Disposing only calls Close, so a disposed server can be told apart from a closed one
		/// only by Listening being false.
		/// </summary>
		public void Dispose()
		{
			Close();
		}		
	}
}
