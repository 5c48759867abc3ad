/*
 * Sends nothing itself and listens indefinitely for loader data packets, passing each one to the
 * data received handler.
 */
using NetDriverObjects;

namespace MachineInterface.Loader
{
	/// <summary>
	/// Summary description for LoaderMonitorMessage.
	/// </summary>
	public class LoaderMonitorMessage : MyMonitorWithToggleAndAckMessage
	{
		public LoaderMonitorMessage( IUserPacketAssoc userPacketAssoc ) : 
			base(null, 
				new ushort[] 
				{
					(ushort) MsgCode.GetLoaderData
				}, userPacketAssoc)
		{
		}
	}
}
