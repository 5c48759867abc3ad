using System;
using NetDriverObjects;
using System.IO;

namespace MachineInterface
{
	/// <summary>
	/// Represents packet send to speficy a machine status
	/// </summary>
	public class MachineStatusPacket : MachineUserPacket
	{
		// Data
		MachineStatus status;

		public MachineStatusPacket() : base(MachineType.Machine, (ushort)MsgCode.GetStatus)
		{
		}

		public MachineStatusPacket(MachineStatus status) : base(MachineType.Machine, (ushort)MsgCode.GetStatus)
		{
			this.status = status;
		}

		public MachineStatus Status
		{
			get { return status; }
			set { status = value; }
		}

		/// <summary>
		/// Abstract methd that convert User Packet to byte stream to
		/// be send from Neg Center.
		/// </summary>
		/// <returns>Memory Stream</returns>
		public override void GetStream(ref MemoryStream stream)
		{
			base.GetStream (ref stream);

			BinaryWriter writerStream = new BinaryWriter(stream);

			// A leading bool tells the reader whether status fields follow; a null status writes
			// only that one byte.
			if (null == status)
				writerStream.Write(false);
			else
			{
				writerStream.Write(true);
				// Enums go as 32-bit ints; changing enum values changes what the other end
				// decodes.
				writerStream.Write((Int32)status.Mode);
				writerStream.Write((Int32)status.Cycle);
				writerStream.Write(status.Zeroed);
				writerStream.Write(status.Error);
			}
			writerStream.Flush();
		}

		/// <summary>
		/// Abstract method that create User Packet from the byte stream received
		/// in Board
		/// </summary>
		/// <param name="stream">byte stream to decode</param>
		public override void InitFromStream(ref MemoryStream stream)
		{
			base.InitFromStream (ref stream);

			BinaryReader readerStream = new BinaryReader(stream);
			bool ready = readerStream.ReadBoolean();

			// Unknown integers are still cast to the enums, with no range check.
			if (ready)
			{
				status = new MachineStatus();
				status.Mode = (MachineMode)readerStream.ReadInt32();
				status.Cycle = (CycleMode)readerStream.ReadInt32();
				status.Zeroed = readerStream.ReadBoolean();
				status.Error = readerStream.ReadBoolean();
			}
		}
	}
}
