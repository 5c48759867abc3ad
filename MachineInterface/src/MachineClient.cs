/*
 * Runs the client side of a remote machine link. ProductionData holds production and part ids,
 * their statuses and an optional user object, and ManageProductionPacket writes it to or reads it
 * from a binary stream, carrying the user object as XML. MachineClient pings a host, opens a TCP
 * NetDriver and sends every received user packet to a MessageProvider. In that provider, monitor
 * messages turn production, status, message and operation-result packets into events or into
 * completion of pending operations. Connect must run before any request or query is sent, because
 * the driver field stays null until then.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using System.Threading;
using System.Runtime.CompilerServices;

using System.Windows.Forms;
using System.Diagnostics;

using NetDriverObjects;

namespace MachineInterface
{
    /// <summary>
    /// Production and part state that travels in a ManageProductionPacket; the constructors that
    /// take no part id set idPart to -1 and every constructor without a status argument sets both
    /// statuses to None.
    /// </summary>
    [Serializable]
    public class ProductionData
    {
        private long idProduction;
        private ProductionStatus productionStatus;

        private long idPart;
        private PartStatus partStatus;

		/// <summary>
		/// The user object must be XML-serializable by its runtime type, or
		/// ManageProductionPacket.GetStream throws when sending it.
		/// </summary>
		private object data;		// user production data

        /// <summary>
        /// Leaves every field at its type default; InitFromStream uses it and then sets each id and
        /// status from the stream.
        /// </summary>
        public ProductionData()
        {
        }
        /// <summary>
        /// Production id only, with no part and no user data; CancelProduction builds its data this
        /// way.
        /// </summary>
        public ProductionData(long idProduction)
        {
            this.idProduction = idProduction;
            this.data = null;

			this.idPart = -1;
			this.partStatus = PartStatus.None;

            this.productionStatus = ProductionStatus.None;
		}
        /// <summary>
        /// StartProduction builds its data this way, with both statuses None.
        /// </summary>
        public ProductionData(long idProduction, long idPart, object data)
        {
            this.idProduction = idProduction;
            this.data = data;

			this.idPart = idPart;
			this.partStatus = PartStatus.None;

			this.productionStatus = ProductionStatus.None;
		}

		/// <summary>
		/// The user data stays null, its field default, since this constructor does not set it.
		/// </summary>
		public ProductionData(long idProduction, ProductionStatus status)
		{
			this.idProduction = idProduction;
			this.productionStatus = status;

			this.idPart = -1;
			this.partStatus = PartStatus.None;
		}

		public ProductionData(long idProduction, long idPart, PartStatus status)
		{
			this.idProduction = idProduction;
			this.idPart = idPart;
			this.partStatus = status;

			this.productionStatus = ProductionStatus.None;
		}

		public ProductionData(long idProduction, long idPart, PartStatus status, object data)
		{
			this.idProduction = idProduction;
			this.idPart = idPart;
			this.partStatus = status;
			this.data = data;

			this.productionStatus = ProductionStatus.None;
		}

        ~ProductionData()
        {
        }
        public long IdProduction
        {
            get { return idProduction; }
            set { idProduction = value; }
        }
		public ProductionStatus ProductionStatus
		{
			get { return productionStatus; }
			set { productionStatus = value; }
		}
        public long IdPart
        {
            get { return idPart; }
            set { idPart = value; }
        }
		public PartStatus PartStatus
		{
			get { return partStatus; }
			set { partStatus = value; }
		}
        public object Data	// data is User Data
        {
            get { return data; }
            set { data = value; }
        }

		/// <summary>
		/// Data is left out of the text, so two instances that differ only in user data print the
		/// same.
		/// </summary>
		public override string ToString()
		{
			return string.Format("IdProd:{0}, ProdStatus:{1}, IdPart:{2}, PartStatus:{3}", idProduction, productionStatus, idPart, partStatus);
		}
    }

    /// <summary>
    /// Both constructors pass 6 to the base, the same value that ManageProductionMonitorMessage
    /// lists, which ties outgoing and incoming production packets to one code.
    /// </summary>
    public class ManageProductionPacket : MachineUserPacket
    {
        /// <summary>
        /// Written to the stream as an int, so member order sets the wire values; reordering or
        /// inserting members changes what the other side decodes.
        /// </summary>
        public enum PckType
        {
            ProdStart,
            ProdStop,
            ProdCancel,
            EventProd,
            EventPart,
        };

        private PckType packetType;
        private ProductionData data;		// Production Data

        public ManageProductionPacket() : base(MachineType.Machine, 6)
        {
        }
        public ManageProductionPacket(PckType packetType, ProductionData data) : base(MachineType.Machine, 6)
        {
            this.packetType = packetType;
            this.data = data;
        }

        public PckType PacketType
        {
            get { return packetType; }
            set { packetType = value; }
        }
        public ProductionData Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// After the base fields come an int32 packet type and a bool for data; when data is
        /// present, two int64 ids, two int32 statuses, a bool for user data and, if set, the type
        /// name, an int64 byte count and the XML bytes. InitFromStream reads back in this exact
        /// order.
        /// </summary>
        public override void GetStream(ref MemoryStream stream)
        {
            base.GetStream(ref stream);

            // The writer is flushed at the end but not disposed, so the caller's stream stays open
            // for further writes.
            BinaryWriter bw = new BinaryWriter(stream);
            bw.Write((int)packetType);

            if (null == data) bw.Write(false);
            else
            {
                bw.Write(true);
                bw.Write(data.IdProduction);
                bw.Write(data.IdPart);
                bw.Write((int)data.ProductionStatus);
                bw.Write((int)data.PartStatus);
                bool userData = (null != data.Data);

                bw.Write(userData);
                if (userData)
                {

                    MemoryStream dataStream = new MemoryStream();
                    try
                    {
                        // Any serializer exception is replaced by a plain Exception with a fixed
                        // message, so the inner cause is not passed on.
                        XmlSerializer oXmlSerializer = new XmlSerializer(data.Data.GetType());
                        oXmlSerializer.Serialize(dataStream, data.Data);
                    }
                    catch (Exception)
                    {
                        throw new System.Exception("Error serializing data !");
                    }

                    // The assembly-qualified name lets the reader pick the matching type to
                    // deserialize with.
                    bw.Write(data.Data.GetType().AssemblyQualifiedName);
                    bw.Write(dataStream.Length);

                    // GetBuffer returns the stream's internal array, which can be longer than the
                    // content; the explicit Length count writes only the serialized bytes.
                    bw.Write(dataStream.GetBuffer(), 0, (int)dataStream.Length);        // Production Data
                }
            }
            bw.Flush();
        }

        public override void InitFromStream(ref MemoryStream stream)
        {
            base.InitFromStream(ref stream);

            BinaryReader br = new BinaryReader(stream);

            packetType = (PckType)br.ReadInt32();
            bool haveData = br.ReadBoolean();
            if (haveData)
            {
                // A ProductionData is created only when the flag is true; otherwise the field
                // keeps its previous value, null for a newly built packet.
                data = new ProductionData();
                data.IdProduction = br.ReadInt64();
                data.IdPart = br.ReadInt64();
                data.ProductionStatus = (ProductionStatus)br.ReadInt32();
                data.PartStatus = (PartStatus)br.ReadInt32();
                bool userData = br.ReadBoolean();
                if (userData)
                {
                    // Any failure while resolving the type or deserializing is swallowed, so the
                    // packet still arrives with its ids and statuses but with Data left null.
                    try
                    {
                        string userDataType = br.ReadString();
                        Type type = GetUserDataType(userDataType);

                        // The int64 length written by GetStream is cast to int before ReadBytes
                        // takes that many bytes.
                        MemoryStream dataStream = new MemoryStream(br.ReadBytes((int)br.ReadInt64()));

                        XmlSerializer oXmlSerializer = new XmlSerializer(type);
                        data.Data = oXmlSerializer.Deserialize(dataStream);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }
    }

    /// <summary>
    /// Listens for incoming packets with code 6, the code ManageProductionPacket passes to its
    /// base.
    /// </summary>
    public class ManageProductionMonitorMessage : MyMonitorWithToggleAndAckMessage
    {
        public ManageProductionMonitorMessage(IUserPacketAssoc userPacketAssoc) : base(null, new ushort[] { 6 }, userPacketAssoc)
        {
        }
    }

    /// <summary>
    /// Sends a ManageProductionPacket as a command that expects an acknowledgement.
    /// </summary>
    public class ManageProductionMessage : BasicCommandWithAckAndDataMessage
    {
        public ManageProductionMessage(ManageProductionPacket packetToSend, IUserPacketAssoc userPacketAssoc) :
            base(packetToSend, new ushort[] { 0 }, userPacketAssoc)
        {
        }
    }

	public class MachineClient : IMachine
	{
		/// <summary>
		/// Created by the default constructor and shared by reference with copies; nothing else in
		/// this class signals or waits on it.
		/// </summary>
		public AutoResetEvent ExternalEndMethod = null;

		public MachineClient() : base()
		{
			ExternalEndMethod = new AutoResetEvent(false);
			pendingOperations = new Dictionary<long, NetOperationCall>();

			messageProvider = new MessageProvider();
			AddMonitorMessages();
		}
		/// <summary>
		/// Shares the pending-operation table, driver, timeout, event and provider by reference, so
		/// both instances complete the same operations. AddMonitorMessages then registers a second
		/// set of monitors on the shared provider, bound to this instance's events.
		/// </summary>
		public MachineClient(MachineClient client) : base()
		{
			this.pendingOperations = client.pendingOperations;
			this.client = client.client;
			this.timeout = client.timeout;

			this.ExternalEndMethod = client.ExternalEndMethod;

			this.messageProvider = client.messageProvider;
			AddMonitorMessages();
		}

		#region NetDriver and NetDriverObjects

		/// <summary>
		/// Pending server call messages
		/// </summary>
		private Dictionary<long, NetOperationCall> pendingOperations;
		protected NetDriver client;
		protected MessageProvider messageProvider;
		/// <summary>
		/// Starts at 15000 and is replaced by the value given to Connect; only CancelOperation and
		/// ExecuteOperation pass it to SendPacket, and the other sends use none.
		/// </summary>
		protected long timeout = 15000;

		public NetDriver NetDriver { get { return client; } }
		public bool Connected { get { return client.Connected; } }

		/// <summary>
		/// A failed ping throws MachineException before any socket is opened; the port is cast to
		/// int and the TcpClient constructor connects before the handlers are attached.
		/// </summary>
		public virtual void Connect(string ipAddress, long port, long timeout)
		{
			Ping(ipAddress, timeout);

			this.timeout = timeout;

			TcpClient tcpClient = new TcpClient(ipAddress, (int)port);
			client = new NetDriver(tcpClient);

			client.PacketUserReceived += new NetDriver.PacketExchangedHandled(client_Received);
			client.ConnectionStatus += new NetDriver.ConnectionStatusHandler(client_ConnectionStatus);
		}

		/// <summary>
		/// Can run when Connect never ran, because both this check and Close test the driver for
		/// null. Removal with a new delegate works since delegates compare equal by target and
		/// method.
		/// </summary>
		public void Disconnect()
		{
			if (client != null)
			{
				client.PacketUserReceived -= new NetDriver.PacketExchangedHandled(client_Received);
			}

			Close();
		}

		/// <summary>
		/// Every user packet is handed on without filtering; the provider decides which monitor or
		/// pending request handles it.
		/// </summary>
		private void client_Received(NetDriver sender, Packet packet)
		{
			messageProvider.ManageReceivedPacket(sender, packet);
		}

		private void client_ConnectionStatus(NetDriver sender, bool alive)
		{
		}

		#region monitor registrations

		/// <summary>
		/// Registers four monitors. Each typed container wraps one monitor message and passes
		/// matching packets to its BasePacketManager, while only the monitor message itself goes to
		/// AddNotifyManager.
		/// </summary>
		private void AddMonitorMessages()
		{
			// production 

			ManageProductionMonitorMessage manageProductionMonitorMessage = new ManageProductionMonitorMessage(new MachinePacketAssoc());
			BaseMessageDataTypedContainer<ManageProductionMonitorMessage, ManageProductionPacket> manageProductionMessageMessageData = new BaseMessageDataTypedContainer<ManageProductionMonitorMessage, ManageProductionPacket>(manageProductionMonitorMessage);
			manageProductionMessageMessageData.BasePacketManager = delegate(ManageProductionPacket manageProductionPacket)
			{
				ReceivedManageProductionPacket(manageProductionPacket);
			};
			messageProvider.AddNotifyManager(manageProductionMonitorMessage);


			// machine status

			MachineStatusMonitorMessage machineStatusMonitorMessage = new MachineStatusMonitorMessage(new MachinePacketAssoc());
			BaseMessageDataTypedContainer<MachineStatusMonitorMessage, MachineStatusPacket> machineStatusMessageMessageData = new BaseMessageDataTypedContainer<MachineStatusMonitorMessage, MachineStatusPacket>(machineStatusMonitorMessage);
			machineStatusMessageMessageData.BasePacketManager = delegate(MachineStatusPacket machineStatusPacket)
			{
                // Status packets whose id is not 0 are dropped here and raise no OnStatusChanged.
                if (machineStatusPacket.id == 0)
                    ReceivedMachineStatusPacket(machineStatusPacket);
			};
			messageProvider.AddNotifyManager(machineStatusMonitorMessage);


			// machine messages

			MachineMessageMonitorMessage machineMessageMonitorMessage = new MachineMessageMonitorMessage(new MachinePacketAssoc());
			BaseMessageDataTypedContainer<MachineMessageMonitorMessage, MachineMessagePacket> machineMessageMessageData = new BaseMessageDataTypedContainer<MachineMessageMonitorMessage, MachineMessagePacket>(machineMessageMonitorMessage);
			machineMessageMessageData.BasePacketManager = delegate(MachineMessagePacket machineMessagePacket)
			{
				ReceivedMachineMessagePacket(machineMessagePacket);
			};
			messageProvider.AddNotifyManager(machineMessageMonitorMessage);


			// data management operation result

			ResultOperationMonitorMessage resultOperationMonitorMessage = new ResultOperationMonitorMessage(new MachinePacketAssoc());
			BaseMessageDataTypedContainer<ResultOperationMonitorMessage, ResultOperationPacket> resultOperationMonitorMessageData = new BaseMessageDataTypedContainer<ResultOperationMonitorMessage, ResultOperationPacket>(resultOperationMonitorMessage);
			resultOperationMonitorMessageData.BasePacketManager = delegate(ResultOperationPacket resultOperationPacket)
			{
				// Operation results are matched to pending calls by operation code inside
				// OperationEnd.
				OperationEnd(resultOperationPacket.OperationCode, resultOperationPacket.Result);
			};
			messageProvider.AddNotifyManager(resultOperationMonitorMessage);
		}

		/// <summary>
		/// Only EventProd and EventPart raise events; a ProdCancel packet reaches neither branch
		/// and is ignored, and Data may be null when the packet carried none.
		/// </summary>
		private void ReceivedManageProductionPacket(ManageProductionPacket packet)
		{
            Debug.Assert(packet.PacketType != ManageProductionPacket.PckType.ProdStart  &&  packet.PacketType != ManageProductionPacket.PckType.ProdStop);

			if (packet.PacketType == ManageProductionPacket.PckType.EventProd)
			{
				if (null != OnProductionProgess)
					OnProductionProgess(packet.Data);
			}
			else if (packet.PacketType == ManageProductionPacket.PckType.EventPart)
			{
				if (null != OnPartProgess)
					OnPartProgess(packet.Data);
			}
		}

		private void ReceivedMachineStatusPacket(MachineStatusPacket machineStatusPacket)
		{
			if (null != OnStatusChanged)
				OnStatusChanged(machineStatusPacket.Status);
		}

		private void ReceivedMachineMessagePacket(MachineMessagePacket machineMessagePacket)
		{
			if (null != OnMessage)
				OnMessage(machineMessagePacket.Data);
		}

		#endregion

		private void Close()
		{
			messageProvider.ClearMessages();
			if (client != null)
			{
				client.Close();
				client = null;
			}
		}

		private void Ping(string ipAddress, long timeout)
		{
			PingReply reply;

			if (!NetDriver.Ping(ipAddress, timeout, out reply))
				throw new MachineException(string.Format("Ping failure ({0})", reply != null ? reply.Status.ToString() : ""));
		}

		/// <summary>
		/// The entry is removed under the lock, and the call is completed only after the lock is
		/// released. A code with no pending entry, such as a second result for the same operation,
		/// finds nothing and is ignored.
		/// </summary>
		private void OperationEnd(long operationCode, IOpResult result)
		{
			NetOperationCall call = null;
			lock (pendingOperations)
			{
				if (pendingOperations.TryGetValue(operationCode, out call))
					pendingOperations.Remove(operationCode);
			}
			if (null != call)
				call.OperationEnd(result);
		}

		/// <summary>
		/// Sends only the cancel request; the entry stays in pendingOperations until a result
		/// packet for that code reaches OperationEnd.
		/// </summary>
		public void CancelOperation(IOpCall operation)
		{
			System.Diagnostics.Debug.Assert(null != operation);

			ManageOperationPacket packet = new ManageOperationPacket(ManageOperationPacket.ManageAction.Cancel, operation.OperationCode);
			ManageOperationMessage message = new ManageOperationMessage(packet, new MachinePacketAssoc());
			messageProvider.SendPacket(client, message, timeout);
		}

		/// <summary>
		/// Sends the method name, target type and optional XML argument. The reply carries the
		/// operation code, and the delegate uses it to register a NetOperationCall. The returned
		/// call is null if that delegate has not run by the time SendPacket returns.
		/// </summary>
		protected IOpCall ExecuteOperation(MethodBase method, Type objType, object data)
		{
			// create and send packet 

			BeginOperationPacket beginPacket = null;
			if (null != data)
			{
				MemoryStream dataStream = new MemoryStream();
				try
				{
					XmlSerializer ser = new XmlSerializer(data.GetType());
					ser.Serialize(dataStream, data);
				}
				catch (System.Exception)
				{
					throw new Exception("Error serializing data !");
				}
				// The argument's runtime type goes into the packet, but ReceivedBeginOp
				// deserializes with the target method's first parameter type and checks this value
				// only for null.
				beginPacket = new BeginOperationPacket(method.Name, objType, data.GetType(), dataStream);
			}
			else beginPacket = new BeginOperationPacket(method.Name, objType);

			BeginOperationMessage beginMessage = new BeginOperationMessage(beginPacket, new MachinePacketAssoc());

			BaseMessageDataTypedContainer<BeginOperationMessage, ManageOperationPacket> beginMessageData = new BaseMessageDataTypedContainer<BeginOperationMessage, ManageOperationPacket>(beginMessage);
			NetOperationCall pendingCall = null;
			beginMessageData.BasePacketManager = delegate(ManageOperationPacket result)
			{
				// create and put on pending list NetOperationCall for receive server call result,
				// on the receive thread, before the result packet that follows is handled
				pendingCall = new NetOperationCall(result.OperationCode, this);
				lock (pendingOperations)
					pendingOperations[pendingCall.OperationCode] = pendingCall;
			};
			messageProvider.SendPacket(client, beginMessage, timeout);

			return pendingCall;
		}

		/// <summary>
		/// Runs an operation request against a local object. The packet's type must be assignable
		/// from the object's type, the method is found by name, and its return type must be
		/// assignable to IOpCall. Every failure, including those thrown inside the try, leaves as
		/// NotImplementedException.
		/// </summary>
		internal static IOpCall ReceivedBeginOp(object obj, BeginOperationPacket packet)
		{
			try
			{
				Type objType = packet.ObjType;
				if (!objType.IsAssignableFrom(obj.GetType()))
				{
					throw new NotImplementedException("Spedire indietro un pacchetto che informa del non accodamento");
				}

				// GetMethod returns null for a missing name and throws for an ambiguous overload;
				// either case ends in the catch below.
				MethodInfo mi = obj.GetType().GetMethod(packet.MethodName);
				if (!typeof(IOpCall).IsAssignableFrom(mi.ReturnType))
				{
					throw new NotImplementedException("Spedire indietro un pacchetto che informa del non accodamento");
				}
				object result = null;

				// Without data or a data type the method is invoked with no arguments; otherwise
				// the XML is deserialized as the first parameter's type and passed as the only
				// argument.
				if (packet.Data == null ||  null == packet.DataType)
				{
					result = mi.Invoke(obj, new object[] { });
				}
				else
				{
					XmlSerializer ser = new XmlSerializer(mi.GetParameters()[0].ParameterType);
					object objArg = ser.Deserialize(packet.Data);
					result = mi.Invoke(obj, new object[] { objArg });
				}

				return result as IOpCall;
			}
			catch (System.Exception)
			{
				throw new NotImplementedException("Spedire indietro un pacchetto che informa del non accodamento");
			}
		}

        /// <summary>
        /// Sends a status request without a timeout and returns what the delegate captured, or null
        /// if no reply was handled during SendPacket.
        /// </summary>
        MachineStatus GetMachineStatus()
		{
            MachineStatusMessage machineStatusMessage = new MachineStatusMessage(new MachineStatusPacket(), new MachinePacketAssoc());
			BaseMessageDataTypedContainer<MachineStatusMessage, MachineStatusPacket> machineStatusMessageMessageData = new BaseMessageDataTypedContainer<MachineStatusMessage, MachineStatusPacket>(machineStatusMessage);
			MachineStatus machineStatus = null;
            machineStatusMessageMessageData.BasePacketManager = delegate(MachineStatusPacket status)
            {
                machineStatus = status.Status;
            };
            messageProvider.SendPacket(client, machineStatusMessage);

			return machineStatus;
		}

		#endregion


		#region IMachine Members

		public void Dispose()
		{
			Disconnect();
		}

		/// <summary>
		/// Sends a fresh request on every read and returns the MI of the captured reply.
		/// </summary>
		public IMachineInfo Info
		{
			get 
			{ 
				MachineInfoMessage machinfoMessage = new MachineInfoMessage(new MachineInfoPacket(), new MachinePacketAssoc());
				BaseMessageDataTypedContainer<MachineInfoMessage, MachineInfoPacket> machineInfoMessageData = new BaseMessageDataTypedContainer<MachineInfoMessage, MachineInfoPacket>(machinfoMessage);
				MachineInfoPacket machineInfo = null;
				machineInfoMessageData.BasePacketManager = delegate(MachineInfoPacket info)
				{
					machineInfo = info;
				};
				messageProvider.SendPacket(client, machinfoMessage);

				return machineInfo.MI; 
			}
		}
		/// <summary>
		/// Each of these four properties sends its own status request, so reading all four means
		/// four round trips whose answers may come from different moments.
		/// </summary>
		public MachineMode Mode { get { return GetMachineStatus().Mode; } }
		public CycleMode Cycle { get { return GetMachineStatus().Cycle; } }
		public bool Zeroed { get { return GetMachineStatus().Zeroed; } }
		public bool Error { get { return GetMachineStatus().Error; } }

		/// <summary>
		/// Each event is raised from a monitor handler registered in AddMonitorMessages, and only
		/// when at least one subscriber is attached.
		/// </summary>
		public event StatusHandler OnStatusChanged;
		public event ProductionProgressHandler OnProductionProgess;
		public event ProductionProgressHandler OnPartProgess;
		public event MessageHandler OnMessage;

		/// <summary>
		/// Sends both statuses as None with the given ids and user data; the send passes no
		/// timeout.
		/// </summary>
		public void StartProduction(long idProduction, long idPart, object data)
		{
			ProductionData poductionData = new ProductionData(idProduction, idPart, data);
			ManageProductionPacket packet = new ManageProductionPacket(ManageProductionPacket.PckType.ProdStart, poductionData);
			
			ManageProductionMessage message = new ManageProductionMessage(packet, new MachinePacketAssoc());

			messageProvider.SendPacket(client, message);
		}
		public void CancelProduction(long idProduction)
		{
			ProductionData poductionData = new ProductionData(idProduction);
			ManageProductionPacket packet = new ManageProductionPacket(ManageProductionPacket.PckType.ProdCancel, poductionData);

			ManageProductionMessage message = new ManageProductionMessage(packet, new MachinePacketAssoc());

			messageProvider.SendPacket(client, message);
		}
		/// <summary>
		/// With null data, GetStream writes only the false data flag after the packet type.
		/// </summary>
		public void StopProduction()
		{
			ManageProductionPacket packet = new ManageProductionPacket(ManageProductionPacket.PckType.ProdStop, (ProductionData)null);

			ManageProductionMessage message = new ManageProductionMessage(packet, new MachinePacketAssoc());

			messageProvider.SendPacket(client, message);
		}

		#endregion
	}

	/// <summary>
	/// Builds an Error-severity message whose code is the enum's int value and whose text is empty.
	/// </summary>
	public class MachineError
	{
		public static MachineMessage Create(MachineErrorCodes error)
		{
			return new MachineMessage((int)error, "", MessageSeverity.Error);
		}
	}

}
