/*
 * Values of packet.header.type; NetServer handles Log and ServerStatus itself.
 */
namespace NetDriverObjects
{
	public enum PacketType
	{
		WatchDog = 0,
		Log = 1,
		ServerStatus = 2,
		User = 3
	}
}
