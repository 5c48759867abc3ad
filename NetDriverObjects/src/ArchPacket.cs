/*
 * Maps numeric packet codes to packet classes and converts user packets to and from bytes. Enum
 * members carry UserPacketCodeAttribute naming a packet class, and GetTypeFromEnumCodes turns a
 * code into that class. When decoding, GetUserPacketFromBuffer peeks the leading code and asks an
 * IUserPacketAssoc for the class. It creates that class with its parameterless constructor, then
 * lets the instance parse the whole buffer. GetPacket goes the other way and wraps a packet's
 * serialized bytes as the data of an NCPacket-typed Packet.
 */
using System;
using System.IO;

namespace NetDriverObjects
{
	/// <summary>
	/// Class UserPacketCode Attribute
	/// </summary>
	/// 
	[AttributeUsage( AttributeTargets.Field, AllowMultiple = false )]
	public class UserPacketCodeAttribute : Attribute
	{
		private System.Type packetType;

		#region properties
		public System.Type PacketType
		{
			get
			{
				return packetType;
			}
		}
		#endregion
		#region methods
		public UserPacketCodeAttribute( System.Type packetType )
		{
			this.packetType = packetType;
		}
		#endregion
	}
	/// <summary>
	/// Class UserPacketAssoc
	/// </summary>
	/// 
	public class UserPacketAssoc
	{
		#region methods
		/// <summary>
		/// Returns null when enumCodesType is not an enum or the matching member has no attribute.
		/// Example: a member with value 5 marked [UserPacketCode(typeof(P))] makes code 5 return
		/// typeof(P). Only the member's own attributes are read.
		/// </summary>
		protected static Type GetTypeFromEnumCodes( Type enumCodesType, ushort code )
		{
			if ( enumCodesType == null || enumCodesType.IsEnum == false )
				return null;

			// get the name of the enum member by int value
			string memberName = enumCodesType.GetEnumName( code );
			// get the UserPacketCodeAttribute from enum member
			object[] acAttrArray = enumCodesType.GetField( memberName ).
							GetCustomAttributes( typeof( UserPacketCodeAttribute ), false );
			
			if ( acAttrArray.Length < 1 )
				return null;

			System.Diagnostics.Debug.Assert( acAttrArray.Length == 1 );

			UserPacketCodeAttribute userPacketCodeAttribute =
							acAttrArray[0] as UserPacketCodeAttribute;
			
			if ( userPacketCodeAttribute == null )
				return null;
			
			return userPacketCodeAttribute.PacketType;
		}
		#endregion
	}

	/// <summary>
	/// Class UserPacket
	/// </summary>
	/// 
	public class UserPacket
	{
		#region fields
		/// <summary>
		/// Serialized first, so the first two bytes of every stream hold the code; GetCode reads
		/// only these to choose the class before full parsing.
		/// </summary>
		public ushort code;
		//Fields filled by Driver:
		public ulong id = 0;
		//Fields may be filled by Client:
		public bool acknowledgeNeed = false;
		#endregion

		#region constructors
		public UserPacket()
		{
		}
		public UserPacket( ushort code )
		{
			this.code = code;
		}
		#endregion
		#region methods
		// static methods -------------------------------------------------------
		private static int GetBuffer( UserPacket ncPacket, out byte[] buffer )
		{
			MemoryStream ms = new MemoryStream();
			ncPacket.GetStream( ref ms );
			buffer = ms.ToArray();
			return buffer.Length;
		}
		private static void InitFromBuffer( byte[] buffer, UserPacket ncPacket )
		{
			MemoryStream ms = new MemoryStream( buffer );
			ncPacket.InitFromStream( ref ms );
		}
		private static ushort GetCode( byte[] buffer )
		{
			ushort code;
			using ( MemoryStream ms = new MemoryStream( buffer ) )
			{
				BinaryReader br = new BinaryReader( ms );
				code = br.ReadUInt16();
			}
			return code;
		}
		private static UserPacket GetUserPacketFromCode( ushort code, IUserPacketAssoc userPacketAssoc )
		{
			if ( userPacketAssoc == null )
				return null;

			Type packetType = userPacketAssoc.GetTypeFromCode( code );
			System.Diagnostics.Debug.Assert( packetType != null );
			return Activator.CreateInstance( packetType ) as UserPacket;
		}
		public static UserPacket GetUserPacketFromBuffer( byte[] buffer, IUserPacketAssoc userPacketAssoc )
		{
			ushort code = GetCode( buffer );
			UserPacket ncPacket = GetUserPacketFromCode( code, userPacketAssoc );
			if ( ncPacket == null )
				return null;
			// The code is read again here because InitFromStream parses from offset 0, so the
			// buffer must start with the layout GetStream wrote.
			InitFromBuffer( buffer, ncPacket );
			return ncPacket;
		}
		public static Packet GetPacket( UserPacket ncPacket )
		{
			byte[] buffer;
			GetBuffer( ncPacket, out buffer );
			Packet packet = new Packet( (ushort)Packet.PacketType.NCPacket );
			packet.SetData( buffer );
			return packet;
		}
		// non static methods ---------------------------------------------------
		public virtual void GetStream( ref MemoryStream stream )
		{
			// Base layout is 11 little-endian bytes: code (2), id (8), acknowledgeNeed (1).
			// Overrides that add fields must read them in InitFromStream in the same order they
			// write them here.
			BinaryWriter bw = new BinaryWriter( stream );
			bw.Write( this.code );
			bw.Write( this.id );
			bw.Write( this.acknowledgeNeed );
			bw.Flush();
		}
		public virtual void InitFromStream( ref MemoryStream stream )
		{
			BinaryReader br = new BinaryReader( stream );
			code = br.ReadUInt16();
			id = br.ReadUInt64();
			acknowledgeNeed = br.ReadBoolean();
		}
		#endregion
	}
}
