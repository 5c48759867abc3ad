/*
 * Describes a remote call as a packet: a method name, the type that owns it and optionally a
 * typed, pre-serialized argument stream. GetStream writes the base fields, the method name, the
 * owner type's assembly-qualified name and a has-data flag. When data exists, it follows with the
 * data type's GUID, its type name, a 64-bit length and the raw bytes, and InitFromStream reads the
 * same sequence back. BeginOperationMessage sends such a packet and lists ManageOperation and Ack
 * as reply codes, which matches the server's ManageOperation Info reply.
 */
using System;
using NetDriverObjects;
using System.IO;
using System.Windows.Forms;
using GlassSheet;
using System.Xml.Serialization;

namespace MachineInterface
{
    public class BeginOperationPacket : MachineUserPacket
    {
        string methodName;
        Type dataType;
        Type objType;
        MemoryStream data = null;

        public BeginOperationPacket()
            : base(MachineType.Machine,(ushort)MachinePacketCode.BeginOperation)
        {
            this.methodName = null;
            this.dataType = null;
            this.data = null;
        }
        public BeginOperationPacket(string methodName, Type objType) : base(MachineType.Machine, (ushort)MachinePacketCode.BeginOperation)
		{
			// An empty or null name throws ArgumentException; objType is not checked.
			if (string.IsNullOrEmpty(methodName))
				throw new ArgumentException();
			this.methodName = methodName;
			this.objType = objType;
			this.dataType = null;
			this.data = null;
		}
        public BeginOperationPacket(string methodName, Type objType, Type dataType, MemoryStream data)
            : base(MachineType.Machine, (ushort)MachinePacketCode.BeginOperation)
        {
			// Data must come with its type here; if either is missing, or the name is empty,
			// ArgumentException is thrown.
			if (string.IsNullOrEmpty(methodName) || null == dataType || null == data)
				throw new ArgumentException();
			this.methodName = methodName;
			this.objType = objType;
            this.dataType = dataType;
            this.data = data;
        }

		//
		// Properties
		//
		public string MethodName
		{
			get
			{
				return this.methodName;
			}
		}

        public Type DataType
        {
            get
            {
                return this.dataType;
            }
        }

        public Type ObjType
        {
            get
            {
                return this.objType;
            }
        }

        public MemoryStream Data
        {
            get
            {
                return this.data;
            }
        }

        public override void GetStream(ref MemoryStream stream)
        {
            base.GetStream(ref stream);
            BinaryWriter writer = new BinaryWriter(stream);
			writer.Write(this.methodName);
			writer.Write(this.objType.AssemblyQualifiedName);
			// The flag tells the reader whether the data section follows; without data nothing
			// further is written.
			bool hasData = !(null == this.data);
            writer.Write(hasData);
            if (hasData)
            {
                byte[] guid = this.dataType.GUID.ToByteArray();
                writer.Write(guid.Length);
                writer.Write(guid);

				writer.Write(this.dataType.AssemblyQualifiedName);
				writer.Write(this.data.Length);
                // GetBuffer combined with Length copies only the bytes written, not the stream's
                // spare capacity. For example, 5 data bytes produce the flag, a 4-byte length of
                // 16, 16 GUID bytes, the type name, an 8-byte length of 5 and then the 5 bytes.
                writer.Write(this.data.GetBuffer(), 0, (int)this.data.Length);
            }
            writer.Flush();
        }

        public override void InitFromStream(ref MemoryStream stream)
        {
            base.InitFromStream(ref stream);
            BinaryReader reader = new BinaryReader(stream);
            this.methodName = reader.ReadString();
            string typeStr = reader.ReadString();
            // Type.GetType yields null when the name can't be resolved in this process.
            this.objType = Type.GetType(typeStr);
            bool hasData = reader.ReadBoolean();
            if (hasData)
            {
                int length = reader.ReadInt32();
                byte[] guidBytes = reader.ReadBytes(length);
                Guid guid = new Guid(guidBytes);
                try
                {
                    typeStr = reader.ReadString();
                    this.dataType = Type.GetType(typeStr);
                    // The length was written as a 64-bit value and is narrowed to int for
                    // ReadBytes.
                    length = (int)reader.ReadInt64();
                    byte[] buffer = reader.ReadBytes(length);
                    this.data = new MemoryStream(buffer);
                }
                catch (Exception)
                {
                }
            }
        }
    }

    public class BeginOperationMessage : NetDriverObjects.BasicCommandWithAckAndDataMessage
    {
        public BeginOperationMessage(BeginOperationPacket packetToSend, IUserPacketAssoc userPacketAssoc)
            : base(packetToSend, new ushort[] { (ushort)MachinePacketCode.ManageOperation, (ushort)MachinePacketCode.Ack }, userPacketAssoc)
        { }
    }
}
