/*
 * Listens indefinitely, without sending a packet, for machine message packets and passes each one
 * to the data received handler.
 */
using NetDriverObjects ;

namespace MachineInterface
{
	/// <summary>
	/// Summary description for MachineMessageMonitorMessage.
	/// </summary>
	public class MachineMessageMonitorMessage : MyMonitorWithToggleAndAckMessage
	{
		public MachineMessageMonitorMessage(IUserPacketAssoc userPacketAssoc) : 
			base(null, 
			new ushort[] 
				{
					(ushort)MsgCode.GetMachineMessage
				}
			, userPacketAssoc)
		{
		}
	}
}
