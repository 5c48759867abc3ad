/*
 * Sends a given status packet and waits, through its acknowledged base, for the status code and a
 * zero code.
 */
using NetDriverObjects;

namespace MachineInterface
{
	public class MachineStatusMessage : BasicCommandWithAckAndDataMessage
	{
		public MachineStatusMessage(MachineStatusPacket packetToSend, IUserPacketAssoc userPacketAssoc) :
			base(packetToSend, 
					new ushort[] 
					{
						(ushort)MsgCode.GetStatus,
						0
					}
				, userPacketAssoc)
		{
		}
	}
}
