/*
 * Packet that names an operation by its 64-bit code and says what to do with it: the server sends
 * Info to report the code after BeginOperation, and a client's Cancel makes the server cancel the
 * stored operation. The action is written as a 32-bit integer after the base fields, followed by
 * the code, and both are read back in that order.
 */
using System;
using NetDriverObjects;
using System.IO;
using System.Windows.Forms;
using GlassSheet;
using System.Xml.Serialization;

namespace MachineInterface
{
	public class ManageOperationPacket : MachineUserPacket
	{
		/// <summary>
		/// Values travel as Int32, so Info is 0 and Cancel is 1 on the wire; reordering them
		/// changes the protocol.
		/// </summary>
		public enum ManageAction
		{
			Info=0,
			Cancel
		}

		private ManageAction action;
		private long operationCode;

        //
        // Constructors.
        //
        public ManageOperationPacket()
            : base(MachineType.Machine, (ushort)MachinePacketCode.ManageOperation) { }

        public ManageOperationPacket(ManageAction action, long operationCode)
            : base(MachineType.Machine, (ushort)MachinePacketCode.ManageOperation)
		{
			this.action = action;
			this.operationCode = operationCode;
		}

		public ManageAction Action
		{
			get
			{
				return action;
			}
			set
			{
				action = value;
			}
		}

		public long OperationCode
		{
			get
			{
				return operationCode;
			}
			set
			{
				operationCode = value;
			}
		}

		//
		// Get packet informations.
		//
		public override void GetStream(ref MemoryStream stream)
		{
			base.GetStream(ref stream);
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write((Int32)action);
			writer.Write(operationCode);
			writer.Flush();
		}

		//
		// Stream contains the current packet.
		//
		public override void InitFromStream(ref MemoryStream stream)
		{
			base.InitFromStream(ref stream);
			BinaryReader reader = new BinaryReader(stream);
			action = (ManageAction)reader.ReadInt32();
			operationCode = reader.ReadInt64();
		}
	}

    public class ManageOperationMessage : NetDriverObjects.BasicCommandWithAckAndDataMessage
    {
        /// <summary>
        /// Lists only the Ack code as the expected reply.
        /// </summary>
        public ManageOperationMessage(ManageOperationPacket packetToSend, IUserPacketAssoc userPacketAssoc)
            : base(packetToSend, new ushort[] { (ushort)MachinePacketCode.Ack }, userPacketAssoc) { }
    }
}
