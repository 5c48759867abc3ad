/*
 * Maps machine packet codes to packet classes through the MachinePacketCode enum, and reports 0 as
 * the acknowledge code.
 */
using System;
using NetDriverObjects;

namespace MachineInterface
{
    public class MachinePacketAssoc : UserPacketAssoc, IUserPacketAssoc
    {

        //
        // IUserPacketAssoc
        //

        public ushort GetAckCode()
        {
            return 0;
        }

        public Type GetTypeFromCode(ushort code)
        {
            return GetTypeFromEnumCodes(typeof(MachinePacketCode), code);
        }
    }
}
