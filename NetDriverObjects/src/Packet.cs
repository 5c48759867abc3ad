/*
 * Defines the framed packet used on the wire and a few typed wrappers around it. A Packet is a
 * fixed-size PacketHeader followed by dataLength payload bytes, and GetBufferFromPacket writes
 * that frame. A reader first calls GetPacketHeaderFromBuffer on the received bytes, then
 * GetPacketFromBuffer with that header to copy out the payload. SetData keeps header.dataLength
 * equal to the payload length. WatchDogPacket, LogPacket and ServerStatusPacket each pick a
 * PacketType and lay out their own payload inside the same frame.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;

namespace NetDriverObjects
{
	/// <summary>
	/// Class Packet
	/// </summary>
	/// 
	public partial class Packet
	{
		#region fields
		public byte[] data;
		/// <summary>
		/// EmptyHeader builds a new header on every read, so each Packet owns its own header object
		/// and the constructors' writes affect no other packet.
		/// </summary>
		public PacketHeader header = EmptyHeader;
		#endregion
		#region constructors
		public Packet( ushort type )
		{
			header.type = type;
			header.channel = 0;
			header.localPort = 0;
			header.remotePort = 0;
			header.dataLength = 0;
		}
		public Packet( ushort type, ushort channel )
		{
			header.type = type;
			header.channel = channel;
			header.localPort = 0;
			header.remotePort = 0;
			header.dataLength = 0;
		}
		#endregion

		#region properties
		public static PacketHeader EmptyHeader
		{
			get
			{
				PacketHeader header = new PacketHeader( (ushort)PacketType.EmptyPacket );
				return header;
			}
		}
		public static Packet EmptyPacket
		{
			get
			{
				Packet packet = new Packet( (ushort)PacketType.EmptyPacket );
				return packet;
			}
		}
		#endregion
		#region methods
		// static methods -------------------------------------------------------
		public static int GetPacketHeaderSize()
		{
			try
			{
				return PacketHeader.PacketHeaderSize;
			}
			catch ( Exception )
			{
				Debug.Assert( false );
			}
			return 0;
		}
		/// <summary>
		/// Example: with the 24-byte header and dataLength 10, the frame is 34 bytes.
		/// </summary>
		public static int GetTotalPacketSize( PacketHeader header )
		{
			try
			{
				return header.Size + header.dataLength;
			}
			catch ( Exception )
			{
				Debug.Assert( false );
			}
			return 0;
		}
		public static int GetBufferFromPacketHeader( PacketHeader header, out byte[] buffer )
		{
			try
			{
				buffer = header.GetBuffer();
				return buffer.Length;
			}
			catch ( Exception )
			{
				Debug.Assert( false );
			}
			buffer = null;
			return 0;
		}
		/// <summary>
		/// bufferSize is the count of valid bytes, which may be less than buffer.Length. header is
		/// set to a fresh empty header first, so the out value is defined even on a false return.
		/// Only the header size is checked here, not whether the payload has arrived.
		/// </summary>
		public static bool GetPacketHeaderFromBuffer( byte[] buffer, int bufferSize, out PacketHeader header )
		{
			header = EmptyHeader;
			if ( bufferSize > buffer.Length )
				return false;
			try
			{
				int headerSize = header.Size;
				Debug.Assert( headerSize > 0 );
				if ( bufferSize < headerSize )
					return false;
				header.InitFromBuffer( buffer );
				return true;
			}
			catch ( Exception )
			{
				Debug.Assert( false );
			}
			return false;
		}
		public static bool GetPacketFromBuffer( byte[] buffer, int bufferSize, PacketHeader header, out Packet packet )
		{
			if ( bufferSize > buffer.Length )
			{
				packet = EmptyPacket;
				return false;
			}

			int headerSize = header.Size;
			Debug.Assert( headerSize > 0 );
			// Example: with a 24-byte header and bufferSize 30, dataLength 6 passes and 7 fails;
			// the payload is taken from just after the header.
			if ( header.dataLength < 0 || bufferSize < headerSize || header.dataLength > bufferSize - headerSize )
			{
				packet = EmptyPacket;
				return false;
			}
			Byte[] dataBuffer = new byte[header.dataLength];
			Array.ConstrainedCopy( buffer, headerSize, dataBuffer, 0, header.dataLength );
			// The new packet keeps only type and channel from the header; its IP and port fields
			// stay at their defaults.
			packet = new Packet( header.type, header.channel );
			packet.SetData( dataBuffer );
			return true;
		}
		public static int GetBufferFromPacket( Packet packet, out byte[] buffer )
		{
			byte[] headerBuffer;
			GetBufferFromPacketHeader( packet.header, out headerBuffer );
			// The header is serialized before the data, and its dataLength comes from SetData, so
			// the frame length matches what GetPacketFromBuffer expects.
			buffer = new byte[headerBuffer.Length + packet.header.dataLength];
			headerBuffer.CopyTo( buffer, 0 );
			if ( packet.data != null )
				packet.data.CopyTo( buffer, headerBuffer.Length );
			return buffer.Length;
		}
		// non static methods ---------------------------------------------------
		public void SetData( byte[] data )
		{
			// Null data yields length 0; the array itself is stored, not copied.
			header.dataLength = ( data != null ? data.Length : 0 );
			this.data = data;
		}
		public void SetData( MemoryStream ms )
		{
			byte[] data = ( ms != null ? ms.ToArray() : null );
			SetData( data );
		}
		#endregion

		#region subclasses
		/// <summary>
		/// Class PacketHeader
		/// </summary>
		/// 
		public class PacketHeader
		{
			#region fields
			public ushort type;
			public ushort channel;
			public byte[] localIP = new byte[4];
			public int localPort;
			public byte[] remoteIP = new byte[4];
			public int remotePort;
			public int dataLength;
			/// <summary>
			/// Zero means not yet measured; PacketHeaderSize fills it on first use.
			/// </summary>
			private static int packetHeaderSize = 0;
			#endregion
			#region properties
			public static int PacketHeaderSize
			{
				get
				{
					if ( packetHeaderSize <= 0 )
					{
						PacketHeader packetHeader = new PacketHeader( (ushort)Packet.PacketType.EmptyPacket );
						// Measured by serializing a header: 2+2+4+4+4+4+4 = 24 bytes, since
						// BinaryWriter writes the 4-byte IP arrays raw with no length prefix.
						packetHeaderSize = packetHeader.GetBuffer().Length;
					}
					return packetHeaderSize;
				}
			}
			#endregion
			#region constructors
			public PacketHeader( ushort type )
			{
				this.type = type;
				channel = 0;
				localPort = 0;
				remotePort = 0;
				dataLength = 0;
			}
			public PacketHeader( ushort type, ushort channel )
			{
				this.type = type;
				this.channel = channel;
				localPort = 0;
				remotePort = 0;
				dataLength = 0;
			}
			#endregion

			#region properties
			public int Size
			{
				get
				{
					return PacketHeaderSize;
				}
			}
			#endregion

			#region methods
			/// <summary>
			/// Field order here must match InitFromBuffer, and localIP and remoteIP must stay 4
			/// bytes each, or the header no longer matches the cached size.
			/// </summary>
			public byte[] GetBuffer()
			{
				byte[] buffer = null;
				using ( MemoryStream ms = new MemoryStream() )
				{
					BinaryWriter bw = new BinaryWriter( ms );
					bw.Write( type );
					bw.Write( channel );
					bw.Write( localIP );
					bw.Write( localPort );
					bw.Write( remoteIP );
					bw.Write( remotePort );
					bw.Write( dataLength );
					bw.Flush();
					buffer = ms.ToArray();
				}
				return buffer;
			}
			/// <summary>
			/// Reads from the start of buffer, so the caller passes bytes beginning at a frame
			/// boundary; bytes after the 24-byte header are ignored.
			/// </summary>
			public void InitFromBuffer( byte[] buffer )
			{
				using ( MemoryStream ms = new MemoryStream( buffer ) )
				{
					BinaryReader br = new BinaryReader( ms );
					type = br.ReadUInt16();
					channel = br.ReadUInt16();
					localIP = br.ReadBytes( 4 );
					localPort = br.ReadInt32();
					remoteIP = br.ReadBytes( 4 );
					remotePort = br.ReadInt32();
					dataLength = br.ReadInt32();
				}
			}
			#endregion
		}
		#endregion
	}
	/// <summary>
	/// Class WatchDogPacket
	/// </summary>
	/// 
	public class WatchDogPacket
	{
		#region fields
		private Packet packet;
		#endregion
		#region properties
		public Packet Packet
		{
			get
			{
				return packet;
			}
		}
		#endregion
		#region constructors
		public WatchDogPacket()
		{
			// Watchdog frames carry no payload, so only the header is sent.
			packet = new Packet( (UInt16)Packet.PacketType.WatchDog );
		}
		#endregion
	}
	/// <summary>
	/// Class LogPacket
	/// </summary>
	/// 
	public class LogPacket
	{
		#region fields
		private Packet packet;
		#endregion
		#region properties
		public Packet Packet
		{
			get
			{
				return packet;
			}
		}
		#endregion
		#region constructors
		/// <summary>
		/// The payload is one byte holding the enable flag, which Enable reads back.
		/// </summary>
		public LogPacket( bool enable )
		{
			packet = new Packet( (UInt16)Packet.PacketType.LogRequest );
			MemoryStream ms = new MemoryStream();
			BinaryWriter bw = new BinaryWriter( ms );
			bw.Write( enable );
			bw.Flush();
			packet.SetData( ms );
		}
		/// <summary>
		/// Wraps a received packet without checks; Enable then assumes its data begins with the
		/// flag written by the other constructor.
		/// </summary>
		public LogPacket( Packet packet )
		{
			this.packet = packet;
		}
		#endregion

		#region properties
		public bool Enable
		{
			get
			{
				Debug.Assert( packet.data != null );
				MemoryStream ms = new MemoryStream( packet.data );
				BinaryReader br = new BinaryReader( ms );
				return br.ReadBoolean();
			}
		}
		#endregion
	}
	/// <summary>
	/// Class ServerStatusPacket
	/// </summary>
	/// 
	public class ServerStatusPacket
	{
		#region structures
		/// <summary>
		/// Marshalled as a fixed-size block: SizeConst = 4 makes ipAddress an inline 4-byte array,
		/// so every record has the same Marshal.SizeOf length. This lets records sit back to back
		/// in the payload.
		/// </summary>
		public struct DriverInfo
		{
			public ServerSide serverSide;
			[MarshalAsAttribute( System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4 )]
			public byte[] ipAddress;
			public long port;
			public bool logging;

			public DriverInfo( ServerSide serverSide, byte[] ipAddress, long port, bool logging )
			{
				Debug.Assert( ipAddress.Length == 4 );
				this.serverSide = serverSide;
				this.ipAddress = ipAddress;
				this.port = port;
				this.logging = logging;
			}
		}
		#endregion
		#region enums
		public enum ServerSide
		{
			Input,
			Output,
		}
		#endregion
		#region fields
		private Packet packet;
		#endregion

		#region properties
		public Packet Packet
		{
			get
			{
				return packet;
			}
		}
		#endregion

		#region methods
		public static int GetBufferFromDriverInfo( DriverInfo driverInfo, out byte[] buffer )
		{
			try
			{
				// Copies the struct through unmanaged memory to get its marshalled byte image;
				// only OutOfMemoryException is caught, giving a null buffer and size 0.
				int size = Marshal.SizeOf( driverInfo );
				buffer = new byte[size];
				IntPtr piDriverInfo = Marshal.AllocCoTaskMem( size );
				Marshal.StructureToPtr( driverInfo, piDriverInfo, false );
				Marshal.Copy( piDriverInfo, buffer, 0, size );
				Marshal.FreeCoTaskMem( piDriverInfo );
				return size;
			}
			catch ( OutOfMemoryException )
			{
			}
			buffer = null;
			return 0;
		}
		public static bool GetDriverInfoFromBuffer( byte[] buffer, out DriverInfo driverInfo )
		{
			driverInfo = new DriverInfo();
			try
			{
				int size = Marshal.SizeOf( typeof( DriverInfo ) );
				// Only a buffer of exactly one record's size is decoded; anything else returns
				// false with a default DriverInfo.
				if ( buffer.Length != size )
					return false;
				IntPtr piDriverInfo = Marshal.AllocCoTaskMem( size );
				Marshal.Copy( buffer, 0, piDriverInfo, size );
				driverInfo = (DriverInfo)Marshal.PtrToStructure( piDriverInfo, typeof( DriverInfo ) );
				Marshal.FreeCoTaskMem( piDriverInfo );
				return true;
			}
			catch ( OutOfMemoryException )
			{
			}
			return false;
		}
		#endregion
		#region constructors
		public ServerStatusPacket()
		{
			packet = new Packet( (UInt16)Packet.PacketType.ServerStatus );
			// Starts with no data, so dataLength is 0 until AddDriverInfo appends records.
			packet.SetData( (byte[])null );
		}
		public ServerStatusPacket( Packet packet )
		{
			this.packet = packet;
		}
		public void AddDriverInfo( DriverInfo driverInfo )
		{
			byte[] driverInfoBuffer;
			GetBufferFromDriverInfo( driverInfo, out driverInfoBuffer );
			MemoryStream ms = new MemoryStream();
			
			// Existing records are copied into a new stream and the new record is appended after
			// them, then SetData replaces the payload and updates dataLength. For example, adding
			// a third record makes the payload three record sizes long.
			if ( packet.data != null )
			{
				MemoryStream msCurr = new MemoryStream( packet.data );
				msCurr.WriteTo( ms );
			}
			
			ms.Seek( 0, SeekOrigin.End );
			BinaryWriter bw = new BinaryWriter( ms );
			bw.Write( driverInfoBuffer );
			bw.Flush();
			packet.SetData( ms );
		}

		public DriverInfo[] DriversInfo
		{
			get
			{
				Debug.Assert( packet.data != null );
				MemoryStream ms = new MemoryStream( packet.data );
				BinaryReader br = new BinaryReader( ms );
				List<DriverInfo> driversInfo = new List<DriverInfo>();

				// Splits the payload into consecutive record-sized chunks in the order
				// AddDriverInfo wrote them.
				while ( br.BaseStream.Position < br.BaseStream.Length )
				{
					int size = Marshal.SizeOf( typeof( DriverInfo ) );
					byte[] driverInfoBuffer = br.ReadBytes( size );
					DriverInfo driverInfo;
					GetDriverInfoFromBuffer( driverInfoBuffer, out driverInfo );
					driversInfo.Add( driverInfo );
				}

				return driversInfo.ToArray();
			}
		}
		#endregion
	}
}
