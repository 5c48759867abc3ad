using System;
using NetDriverObjects;
using System.IO;

namespace MachineInterface.Loader
{
	/// <summary>
	/// Summary description for LoaderPacket.
	/// </summary>
	public class LoaderPacket : MachineUserPacket
	{
		 // Data
		LoaderData data;

		/// <summary>
		/// Empty packet used for decoding; data stays null until InitFromStream finds the presence
		/// flag set.
		/// </summary>
		public LoaderPacket() : base(MachineType.Machine, (ushort)MsgCode.GetLoaderData)
		{
		}

		public LoaderPacket(LoaderData data) : base(MachineType.Machine, (ushort)MsgCode.GetLoaderData)
		{
			this.data = data;
		}

		public LoaderData Data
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

			// A leading bool tells the reader whether loader fields follow; a null data writes
			// only that one byte.
			if (null == data)
				writerStream.Write(false);
			else
			{
				writerStream.Write(true);
				writerStream.Write(data.GlassPresence);
				// Packets on rack is written before sheets on pack; InitFromStream must read them
				// in this same order.
				writerStream.Write(data.PacketsAvailableOnRack);
				writerStream.Write(data.SheetAvailableOnPack);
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

			// When the flag is false, data keeps whatever it held before this call.
			if (ready)
			{
				data = new LoaderData();
				data.GlassPresence = readerStream.ReadBoolean();
				data.PacketsAvailableOnRack = readerStream.ReadInt32();
				data.SheetAvailableOnPack = readerStream.ReadInt32();
			}
		}
	}
}
