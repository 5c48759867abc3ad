/*
 * Attaches a client class and a packet-code enum to a MachineType member and reads them back by
 * reflection. Both getters go through GetMachineTypeAttribute, which finds the enum field by the
 * value's name and returns the single attribute AllowMultiple permits. When the member has none,
 * it returns null, and each getter passes that on as a null Type.
 */
using System;

namespace MachineInterface
{
    [AttributeUsage(AttributeTargets.Field,AllowMultiple=false)]
    public class MachineTypeAttribute:System.Attribute
    {
        private Type clientType;
        private Type packetCodeType;
        public Type ClientType { get { return clientType; } }
        public Type PacketCodeType { get { return packetCodeType; } }

        public MachineTypeAttribute(Type clientType, Type packetCodeType)
        {
            this.clientType = clientType;
            this.packetCodeType = packetCodeType;
        }
        public static Type GetClientFromMachineType(MachineType machineType)
        {
            MachineTypeAttribute type = GetMachineTypeAttribute(machineType);
            if (null == type) return null;
            return type.ClientType;
        }
        public static Type GetPacketCodeTypeFromMachineType(MachineType machineType)
        {
            MachineTypeAttribute type = GetMachineTypeAttribute(machineType);
            if (null == type) return null;
            return type.PacketCodeType;
        }
        private static MachineTypeAttribute GetMachineTypeAttribute(MachineType machineType)
        {
            // The value must be a named member, because an unnamed one such as (MachineType)42
            // formats as "42", for which GetField returns null.
            string typeString = machineType.ToString();
            object[] attributes = typeof(MachineType).GetField(typeString).GetCustomAttributes(typeof(MachineTypeAttribute), false);
            if (attributes.Length < 1) return null;
            return attributes[0]  as MachineTypeAttribute; 
        }
    }
}
