using System;
using NetDriverObjects;
using System.IO;

namespace MachineInterface
{
	/// <summary>
	/// Represents packet send to speficy a machine message
	/// </summary>
	public class MachineMessagePacket : MachineUserPacket
	{
		// Data
		MachineMessage data;

		public MachineMessagePacket() : base(MachineType.Machine, (ushort)MsgCode.GetMachineMessage)
		{
		}

		public MachineMessagePacket(MachineMessage data) : base(MachineType.Machine, (ushort)MsgCode.GetMachineMessage)
		{
			this.data = data;
		}

		public MachineMessage Data
		{
			get { return data; }
			set { data = value; }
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

			// Unlike the other packets there is no presence flag, so data must not be null when
			// sending.
			writerStream.Write(data.Id);
			writerStream.Write(data.Code);
			writerStream.Write((int)data.Severity);
			// ToBinary keeps the DateTime kind, so FromBinary restores local or UTC time as it was
			// sent.
			writerStream.Write(data.Time.ToBinary());
			// The string is written with a length prefix; a null message throws here.
			writerStream.Write(data.Message);
			writerStream.Flush();
		}

		/// <summary>
		/// Abstract method that create User Packet from the byte stream received
		/// in Board
		/// </summary>
		/// <param name="stream">byte stream to decode</param>
		public override void InitFromStream(ref MemoryStream stream)
		{
			// Fields must be read in exactly the order GetStream writes them.
			base.InitFromStream (ref stream);

			BinaryReader readerStream = new BinaryReader(stream);

			data = new MachineMessage();
			data.Id = readerStream.ReadInt64();
			data.Code = readerStream.ReadInt64();
			data.Severity = (MessageSeverity)readerStream.ReadInt32();
			data.Time = DateTime.FromBinary(readerStream.ReadInt64());
			data.Message = readerStream.ReadString();
		}
	}
}
