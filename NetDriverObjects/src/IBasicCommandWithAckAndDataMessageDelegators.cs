/*
 * Exposes the three handler slots of BasicCommandWithAckAndDataMessage as settable properties:
 * data received, acknowledgement received and driver exception.
 */
using NetDriverObjects;

namespace NetDriverObjects
{
	public interface IBasicCommandWithAckAndDataMessageDelegators
	{
		BasicCommandWithAckAndDataMessage.UserPacketManageHandler DataReceivedManager { get; set; }
		BasicCommandWithAckAndDataMessage.UserPacketManageHandler AcknowledgeReceivedManager { get; set; }
		BasicCommandWithAckAndDataMessage.NetDriverExceptionManageHandler NetDriverExceptionManager { get; set; }
	}
}
