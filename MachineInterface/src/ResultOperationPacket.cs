/*
 * Sends the outcome of a machine operation, made of an operation code and an OpResult holding a
 * code, a message and an optional data object, after the base packet's fields. GetStream writes
 * these fields, then either a length, the data's assembly-qualified type name and its XML bytes,
 * or a zero length. InitFromStream reads them back in the same order.
 */
using System;
using NetDriverObjects;
using System.IO;
using System.Windows.Forms;
using GlassSheet;
using System.Xml.Serialization;
using System.Xml;

namespace MachineInterface
{
    public class ResultOperationPacket : MachineUserPacket
    {
        private long operationCode;
        private OpResult result;

        //
        // Constructor.
        //
        public ResultOperationPacket()
            : base(MachineType.Machine, (ushort)MachinePacketCode.ResultOperation) { }

        public ResultOperationPacket(IOpCall call)
            : base(MachineType.Machine, (ushort)MachinePacketCode.ResultOperation)
        {
            this.result = new OpResult(call.Result);
            this.operationCode = call.OperationCode;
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

        public OpResult Result
        {
            get
            {
                return this.result;
            }
        }

        //
        // Get packet informations.
        //
        public override void GetStream(ref MemoryStream stream)
        {
            base.GetStream(ref stream);
            BinaryWriter writer = new BinaryWriter(stream);
			// Fields are written in the order InitFromStream reads them, so both methods must
			// change together.
			writer.Write(operationCode);
			// Result.
			writer.Write((Int32)result.Code);
			writer.Write(result.Message);
			if (null != result.Data)
			{
				MemoryStream memInfoMachine = new MemoryStream();
				try
				{
					XmlSerializer serializerIM = new XmlSerializer(result.Data.GetType());
					serializerIM.Serialize(memInfoMachine, result.Data);
				}
				catch (Exception)
				{
					// The operation code, result code and message are already written when this is
					// thrown, but no data bytes are.
					throw new Exception("Error serializing data !");
				}
				// A zero length marks absent data, so the reader checks it before reading the type
				// name.
				writer.Write(memInfoMachine.Length);
				string typeStr = result.Data.GetType().AssemblyQualifiedName;
				writer.Write(typeStr);
				// GetBuffer can return more capacity than was filled, so only Length bytes are
				// copied.
				writer.Write(memInfoMachine.GetBuffer(), 0, (int)memInfoMachine.Length);
			}
			else
				writer.Write(0L);
            writer.Flush();
        }

        //
        // Stream contains the current packet.
        //
        public override void InitFromStream(ref MemoryStream stream)
        {
            base.InitFromStream(ref stream);
            BinaryReader reader = new BinaryReader(stream);

            this.operationCode = reader.ReadInt64();
			OpResultCode code = (OpResultCode)reader.ReadInt32();
			string msg = reader.ReadString();
			// Data starts null and is set only if a payload follows.
			this.result = new OpResult(null, code, msg);
			long length = reader.ReadInt64();
			if (0 != length)
			{
				// Errors while resolving the type or deserializing are ignored, so Data stays null
				// while the code and message remain set.
				try
				{
					string typeStr = reader.ReadString();
					Type dataType = GetUserDataType(typeStr);
					MemoryStream buffer = new MemoryStream(reader.ReadBytes((int)length));
					XmlSerializer serializerIM = new XmlSerializer(dataType);
					XmlReaderSettings settings = new XmlReaderSettings();
					settings.DtdProcessing = DtdProcessing.Prohibit;
					settings.XmlResolver = null;
					result.Data = serializerIM.Deserialize(XmlReader.Create(buffer, settings));
				}
				catch (Exception)
				{
				}
			}
        }
    }

    public class ResultOperationMonitorMessage : MyMonitorWithToggleAndAckMessage
    {
        public ResultOperationMonitorMessage(IUserPacketAssoc userPacketAssoc)
            : base((UserPacket)null, new ushort[] { (ushort)MachinePacketCode.ResultOperation }, userPacketAssoc) { }
    }
}
