using System;
using NetDriverObjects;

namespace MachineInterface
{
	public class MyMonitorWithToggleAndAckMessage : BasicCommandWithAckAndDataMessage
	{
		public MyMonitorWithToggleAndAckMessage(UserPacket packetToSend, ushort[] packetsToWait, IUserPacketAssoc userPacketAssoc) :
			base(packetToSend, packetsToWait, userPacketAssoc) 
		{
		}

		/// <summary>
		/// A packet matches when it is the ack or carries one of the codes in packetsToWait.
		/// </summary>
		public override bool IsWaiting ( NetDriver netDriver, Packet packet )
		{
			// This first result is not used; the ack case calls the base again below.
			bool ready = base.IsWaiting(netDriver, packet);

			// it there is not data then returns
			if (null == packet.data)
				return false;

			// reads the message code
			UserPacket ncPacket = UserPacket.GetUserPacketFromBuffer (packet.data, userPacketAssoc);
			if (null == ncPacket)
				return false;

			// if command ack then falls to parent class to perform actions
			if (ncPacket.code == userPacketAssoc.GetAckCode())
				return base.IsWaiting(netDriver, packet);

			// if code is in wait queue, continues
			return Array.Exists<ushort> (packetsToWait, delegate ( ushort code ) { return code == ncPacket.code; });
		}

		/// <summary>
		/// Method called when data is received from the Server,
		/// the data is forwarded to the data received manager
		/// </summary>
		/// <param name="ncPacket">Packet received with the data</param>
		/// <returns>always false</returns>
		public override bool OnDataReceived(NetDriver netDriver, UserPacket ncPacket)
		{
			if (null != DataReceivedManager)
				DataReceivedManager (ncPacket);

			// Returning false keeps the message listening, so every later matching packet reaches
			// DataReceivedManager.
			return false; // Continue waiting
		}

		// It never ends
		public override bool IsWorkFinished
		{
			get { return false;}
		}
	}
}
