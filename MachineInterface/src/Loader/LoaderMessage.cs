/*
 * Sends a given loader packet and waits, through its acknowledged-command base, for the loader
 * data code and a zero code.
 */
using NetDriverObjects;

namespace MachineInterface.Loader
{
	/// <summary>
	/// Summary description for LoaderMessage.
	/// </summary>
	public class LoaderMessage : BasicCommandWithAckAndDataMessage
	{

		public LoaderMessage(LoaderPacket packetToSend, IUserPacketAssoc userPacketAssoc) :
			base(packetToSend, 
				new ushort[] 
					{
						(ushort) MsgCode.GetLoaderData,
						0
					}, userPacketAssoc)
		{
		}
	}
}
