using System;
using NetDriverObjects;
using System.IO;
using System.Reflection;

namespace MachineInterface
{
	/// <summary>
	/// Summary description for MachineUserPacket.
	/// </summary>
	public class MachineUserPacket : UserPacket
	{
		public MachineUserPacket()
		{
		}

		/// <summary>
		/// The machine argument is accepted but not used; only the code reaches the base packet.
		/// </summary>
		public MachineUserPacket(MachineType machine, ushort code) : base(code)
		{

		}

		/// <summary>
		/// Abstract methd that convert User Packet to byte stream to
		/// be send from Neg Center.
		/// </summary>
		/// <returns>Memory Stream</returns>
		public override void GetStream(ref MemoryStream stream)
		{
			// Writes the base header first; subclasses append their own fields after this, so the
			// base must stay first on both ends.
			base.GetStream (ref stream);
			BinaryWriter writerStream = new BinaryWriter(stream);
			writerStream.Flush();
		}

		/// <summary>
		/// Abstract method that create User Packet from the byte stream received
		/// in Board
		/// </summary>
		/// <param name="stream">byte stream to decode</param>
		public override void InitFromStream(ref MemoryStream stream)
		{
			// Reads the base header; subclasses read their fields right after, in the same order
			// they were written.
			base.InitFromStream (ref stream);
			BinaryReader readerStream = new BinaryReader(stream);
		}

		/// <summary>
		/// Resolves the type of user data named in a received packet. Only the types of this library
		/// and of the assemblies built on it are taken; any other name gives null, so that no other
		/// type is deserialized.
		/// </summary>
		protected static Type GetUserDataType(string typeName)
		{
			Type type = Type.GetType(typeName);
			if (null == type || type.Assembly == typeof(MachineUserPacket).Assembly) return type;
			foreach (AssemblyName reference in type.Assembly.GetReferencedAssemblies())
				if (reference.Name == typeof(MachineUserPacket).Assembly.GetName().Name) return type;
			return null;
		}
	}
}
