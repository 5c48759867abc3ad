/*
 * Listens indefinitely, sending nothing, for machine status packets and hands each one to the data
 * received handler.
 */
using NetDriverObjects ;

namespace MachineInterface
{
	/// <summary>
	/// Summary description for MachineStatusMonitorMessage.
	/// </summary>
	public class MachineStatusMonitorMessage : MyMonitorWithToggleAndAckMessage
	{
		public MachineStatusMonitorMessage (IUserPacketAssoc userPacketAssoc) : 
			base(null, 
			new ushort[] 
				{
					(ushort) MsgCode.GetStatus
				}
			, userPacketAssoc)
		{
		}
	}
}
