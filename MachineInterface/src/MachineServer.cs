/*
 * Exposes one machine over TCP. Initialize hooks the machine's status, production, part and
 * message events and starts a NetServer; after that, the packets received on each accepted
 * connection are decoded, acknowledged when asked and dispatched by code. Machine events are
 * forwarded to clients as packets, and replies to requests go out on the request's channel with
 * its id. Operations started by BeginOperation that have no result yet are kept in
 * executingOperation with their channel until OperationEnds sends the result and removes them.
 * Every outgoing packet passes through SendToClient, which sends under the server's lock.
 */
using GlassSheet;
using NetDriverObjects;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;

namespace MachineInterface
{	
	//
	// Define a machine server.
	//
	public class MachineServer : IDisposable
	{	
		//
		// Description d'une opération non terminée.
		//
		public class ServerOperations
		{
			/// <summary>
			/// Channel of the BeginOperation request, reused later for the result packet.
			/// </summary>
			public ushort Channel;
			public IOpCall Operation;

			public ServerOperations(ushort channel, IOpCall operation)
			{
				this.Channel = channel;
				this.Operation = operation;
			}
		}
		
		//
		// Operations en cours d'exécution.
		//
		private Dictionary<long, ServerOperations> executingOperation;
		/// <summary>
		/// Hands out the live dictionary; the server guards each access by locking this same
		/// object.
		/// </summary>
		public Dictionary<long, ServerOperations> ExecutingOperation
		{
			get { return executingOperation; }
		}
		protected IMachine machine = null; // Actual machine.
		protected NetServer netServer = null;	// Serveur TCP/IP pour contrôler les machines.
		/// <summary>
		/// Created at the end of Initialize and released in Uninitialize; the MachineInfo, Cancel,
		/// MachineStatus and ManageProduction handlers pass their work to tw.Call.
		/// </summary>
		protected ThreadWork tw = null;

		//
		// Constructor.
		//
		public MachineServer()
		{
			executingOperation = new Dictionary<long, ServerOperations>();
		}

		//
		// Initialize/uninitialize.
		//
		public virtual void Initialize(IMachine machine)
		{
			// Initialize must run before Uninitialize or Dispose, because those dereference
			// machine, tw and netServer.
			System.Diagnostics.Debug.Assert(!(null == machine));
			this.machine = machine;

			// Hook machine status.
			this.machine.OnStatusChanged += new StatusHandler(machine_OnStatusChanged);
			this.machine.OnProductionProgess += new ProductionProgressHandler(machine_OnProductionProgess);
			this.machine.OnPartProgess += new ProductionProgressHandler(machine_OnPartProgess);
			this.machine.OnMessage += new MessageHandler(machine_OnMessage);

			// Create and configure server TCP/IP.
			NetDriver netDriver = null;
			// The listen address and port come from machine.Info.ServerAddress, and the driver
			// argument is passed as null.
			this.netServer = new NetServer(machine.Info.ServerAddress.Address.ToString(), machine.Info.ServerAddress.Port, netDriver);
			this.netServer.OnAcceptNetDriver += new NetServer.OnAcceptNetDriverHandler(netServer_OnAcceptNetDriver);
			this.netServer.OnResetNetDriver += new NetServer.OnResetNetDriverHandler(netServer_OnResetNetDriver);
			// Run server.
			this.netServer.Listen();
			tw = new ThreadWork("Receive_thread");
		}
		public virtual void Uninitialize()
		{
			// Removing a new delegate built from the same method and target removes the one added
			// in Initialize, since delegates compare equal by target and method.
			this.machine.OnStatusChanged -= new StatusHandler(machine_OnStatusChanged);
			this.machine.OnProductionProgess -= new ProductionProgressHandler(machine_OnProductionProgess);
			this.machine.OnPartProgess -= new ProductionProgressHandler(machine_OnPartProgess);
			this.machine.OnMessage -= new MessageHandler(machine_OnMessage);
			// After this, a second Uninitialize or Dispose fails on the null machine, so call it
			// once per Initialize.
			this.machine = null;
			tw.Release();
			// Destroy server TCP/IP.
			this.netServer.Close();
			this.netServer.OnAcceptNetDriver -= new NetServer.OnAcceptNetDriverHandler(netServer_OnAcceptNetDriver);
			this.netServer.OnResetNetDriver -= new NetServer.OnResetNetDriverHandler(netServer_OnResetNetDriver);
		}

        //
        // Subscription to machine status change.
        //
        private void machine_OnStatusChanged(MachineStatus args)
        {
            System.Diagnostics.Debug.Assert(!(null == args));
            // Send to clients.
            MachineStatusPacket statPkt = new MachineStatusPacket(args);
            NetDriverObjects.Packet packet = NetDriverObjects.UserPacket.GetPacket(statPkt);
            this.SendToClient(packet);
        }

        //
        // Subscription to machine messages.
        //
        private void machine_OnMessage(MachineMessage args)
        {
            System.Diagnostics.Debug.Assert(!(null == args));
            // Send to clients.
            MachineMessagePacket statPkt = new MachineMessagePacket(args);
            NetDriverObjects.Packet packet = NetDriverObjects.UserPacket.GetPacket(statPkt);
            this.SendToClient(packet);
        }

		//
		// Subscription to production progress machine.
		//
		private void machine_OnProductionProgess(ProductionData args)
		{
			System.Diagnostics.Debug.Assert(!(null == args));
			// Send to clients.
			ManageProductionPacket mpp = new ManageProductionPacket(ManageProductionPacket.PckType.EventProd, args);
			NetDriverObjects.Packet packet = NetDriverObjects.UserPacket.GetPacket(mpp);
			this.SendToClient(packet);
		}
		private void machine_OnPartProgess(ProductionData args)
		{
			System.Diagnostics.Debug.Assert(!(null == args));
			// Send to clients.
			ManageProductionPacket mpp = new ManageProductionPacket(ManageProductionPacket.PckType.EventPart, args);
			NetDriverObjects.Packet packet = NetDriverObjects.UserPacket.GetPacket(mpp);
			this.SendToClient(packet);
		}

		//
		// TCP/IP NetServer.
		//
		private void netServer_OnAcceptNetDriver(NetServer sender, NetDriver netDriver)
		{
			// Every accepted connection feeds the same handler; the reset event detaches it so
			// that driver no longer reaches the server.
			netDriver.PacketUserReceived += new NetDriver.PacketExchangedHandled(client_PacketUserReceived);
		}
		private void netServer_OnResetNetDriver(NetServer sender, NetDriver netDriver, IPEndPoint ipEndPoint)
		{
			netDriver.PacketUserReceived -= new NetDriver.PacketExchangedHandled(client_PacketUserReceived);
		}

		//
		// Packet received from the client.
		//
		private void client_PacketUserReceived(NetDriver sender, Packet packet)
		{
			// Locks the server so that decoding, acknowledging and dispatching one packet don't
			// interleave with another; SendToClient locks the same object again, which a monitor
			// allows on the same thread.
			lock(this)
			{
				// Interprète le type de paquet reçu.
				UserPacket pckt = UserPacket.GetUserPacketFromBuffer(packet.data, new MachinePacketAssoc());
				MachineUserPacket machinePacket = pckt as MachineUserPacket;
				System.Diagnostics.Debug.Assert(!(null == machinePacket));
				// The ack reuses the incoming packet's id and channel, and it is sent before the
				// packet is handled.
				if (machinePacket.acknowledgeNeed)
					SendAck(true, packet.header.channel, machinePacket.id);
				this.MachineUserPacketReceived(sender,packet,machinePacket);
			}
		}

		public virtual void MachineUserPacketReceived(NetDriver sender, Packet packet, MachineUserPacket machineUserPacket)
		{
			// Codes not listed are ignored. BeginOperation is handled on the receiving thread,
			// while the other requests that act here pass their work to tw.Call.
			switch((MachinePacketCode)(machineUserPacket.code))
			{
				case (MachinePacketCode.MachineInfo):
					MachineInfoPacket machineInfoPacket = machineUserPacket as MachineInfoPacket;
					this.tw.Call(() =>
						{
							// Send machine info.
							MachineInfoPacket packetToSend = new MachineInfoPacket(this.machine.Info);
							// Copying the request id and channel lets the client match this reply
							// to its request.
							packetToSend.id = machineUserPacket.id;
							Packet newPacket = NetDriverObjects.UserPacket.GetPacket(packetToSend);
							newPacket.header.channel = packet.header.channel;
							this.SendToClient(newPacket);
						});
				break;

				case (MachinePacketCode.BeginOperation):
					BeginOperationPacket beginOpPacket = machineUserPacket as BeginOperationPacket;
					System.Diagnostics.Debug.Assert(!(null == beginOpPacket));
					// The call object comes from MachineClient.ReceivedBeginOp. The client first
					// gets an Info packet with its operation code under the request id, and that
					// code is what a later Cancel looks up.
					IOpCall opCall = MachineClient.ReceivedBeginOp(this, beginOpPacket);
					System.Diagnostics.Debug.Assert(!(null == opCall));
					ManageOperationPacket manageOpPacket = new ManageOperationPacket(ManageOperationPacket.ManageAction.Info, opCall.OperationCode);
					manageOpPacket.id = machineUserPacket.id;
					Packet newPacket2 = NetDriverObjects.UserPacket.GetPacket(manageOpPacket);
					newPacket2.header.channel = packet.header.channel;
					this.SendToClient(newPacket2);
					// A null Result marks an unfinished operation, which is stored with its
					// channel for OperationEnds; otherwise the result is sent at once and nothing
					// is stored.
					if (null == opCall.Result) 
					{
						ServerOperations so = new ServerOperations(packet.header.channel, opCall);
						lock(this.executingOperation)
						{
							// The indexer overwrites any entry with the same operation code
							// instead of throwing.
							executingOperation[opCall.OperationCode] = so;
						}
					}
					else
					{
						ResultOperationPacket resPacket = new ResultOperationPacket(opCall);
						Packet newPacket3 = NetDriverObjects.UserPacket.GetPacket(resPacket);
						newPacket3.header.channel = packet.header.channel;
						this.SendToClient(newPacket3);
					}
				break;

				case (MachinePacketCode.ResultOperation):
					// Server received, nothing to do.
				break;

				case (MachinePacketCode.ManageOperation):
					ManageOperationPacket managePacket = machineUserPacket as ManageOperationPacket;
					System.Diagnostics.Debug.Assert(!(null == managePacket));
					// Only Cancel is acted on. An operation code that isn't in the dictionary, for
					// example one already ended, is silently ignored.
					if (managePacket.Action == ManageOperationPacket.ManageAction.Cancel)
					{
						this.tw.Call(() =>
							{
								ServerOperations so;
								bool found;
								lock(this.executingOperation)
								{
									found = this.executingOperation.TryGetValue(managePacket.OperationCode, out so);
								}
								if (found)
								{
									so.Operation.Cancel();
								}
							});
					}
				break;

				case (MachinePacketCode.MachineStatus):
					MachineStatusPacket mspckt = machineUserPacket as MachineStatusPacket;
					System.Diagnostics.Debug.Assert(!(null == mspckt));
					this.tw.Call(() =>
					{
						// Send machine status.
						MachineStatus stat = new MachineStatus(this.machine.Mode, this.machine.Cycle, this.machine.Zeroed, this.machine.Error);
                        MachineStatusPacket packetToSend = new MachineStatusPacket(stat);
						packetToSend.id = machineUserPacket.id;
						Packet newPacket = NetDriverObjects.UserPacket.GetPacket(packetToSend);
						newPacket.header.channel = packet.header.channel;
						this.SendToClient(newPacket);
					});
				break;

				case (MachinePacketCode.ManageProduction):
					ManageProductionPacket manageProductionPacket = machineUserPacket as ManageProductionPacket;
					System.Diagnostics.Debug.Assert(!(null == manageProductionPacket));
					this.tw.Call(() =>
					{
						// Other packet types, including the Event kinds, do nothing here.
						if (manageProductionPacket.PacketType == ManageProductionPacket.PckType.ProdStart)
							this.machine.StartProduction(manageProductionPacket.Data.IdProduction, manageProductionPacket.Data.IdPart, manageProductionPacket.Data.Data);
						else if (manageProductionPacket.PacketType == ManageProductionPacket.PckType.ProdStop)
							this.machine.StopProduction();
						else if (manageProductionPacket.PacketType == ManageProductionPacket.PckType.ProdCancel)
							this.machine.CancelProduction(manageProductionPacket.Data.IdProduction);
					});
				break;
			}
		}

		//
		// Toutes les sorties des paquets vers les clients s'effectuent par
		// cette méthode. On protège ainsi le fonctionnement multitâche.
		//
		protected void SendToClient(Packet packet)
		{
			// Shares its lock with client_PacketUserReceived, so within this class no two packets
			// are written to netServer at once.
			lock(this)
			{
				// Send packet to client.
				netServer.SendToClient(packet);
			}
		}

		//
		// Send acknowledge.
		//
		private void SendAck(bool ack, ushort channel, ulong id)
		{
			AckPacket ackPacket = new AckPacket(ack);
			ackPacket.id = id;
			Packet packet = NetDriverObjects.UserPacket.GetPacket(ackPacket);
			packet.header.channel = channel;
			this.SendToClient(packet);
		}

		//
		// End of operation.
		//
		protected void OperationEnds(IOpCall opCall)
		{
			// Send result operation
			ResultOperationPacket resPacket = new ResultOperationPacket(opCall);
			// The entry must exist, because the channel comes only from what BeginOperation
			// stored. For example, operation 7 stored with channel 3 gets its result sent on
			// channel 3 and is removed.
			Packet packet = NetDriverObjects.UserPacket.GetPacket(resPacket);
			// Find the operation.
			lock(this.executingOperation)
			{
				System.Diagnostics.Debug.Assert(executingOperation.ContainsKey(opCall.OperationCode));
				packet.header.channel = executingOperation[opCall.OperationCode].Channel;
				// Remove operation.
				executingOperation.Remove(opCall.OperationCode);
			}
			this.SendToClient(packet);
		}

		#region IDisposable Membres

		public void Dispose()
		{
			// Only calls Uninitialize, so the same once-per-Initialize rule applies.
			this.Uninitialize();
		}

		#endregion
	} // MachineServer
} // MachineInterface
